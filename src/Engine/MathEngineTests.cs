/*
 * Tests how SchoolEngine runs its queue of execution items. A small school is built through
 * School's entity methods, and work items are put on the engine's queue. The assertions then read
 * the grades the items touched.
 */
using System;
using NUnit.Framework;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesEngine;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.Engine
{
    [TestFixture]
    public class MathEngineTests
    {
        #region Setup/TearDown
        [SetUp]
        public void TestSetUp()
        {
        }

        [TearDown]
        public void TestTearDown()
        {
        }

        [TestFixtureSetUp]
        public void FixtureSetUp()
        {
        }

        [TestFixtureTearDown]
        public void FixtureTearDown()
        {
        }
        #endregion

        /// <summary>
        /// A Var_Test item has no update action: its grade is left alone, and the item queued
        /// after it still runs.
        /// </summary>
        [Test]
        public void MathEngine_Execute_PassesOverItemWithoutUpdateAction()
        {
            School school = new School();
            school.AddCourse(1, "Course", 2020);
            school.AddSubject(1, "Subject 1");
            school.AddSubject(2, "Subject 2");
            // Subjects must be assigned before EnrollStudent, because enrolling creates a grade
            // only for the subjects the course already holds.
            school.AssignSubject(1, 1);
            school.AssignSubject(1, 2);
            school.AddStudent(1, "Student");
            school.EnrollStudent(1, 1);
            // Grade ids come from a static counter shared by every Subject, so the test uses the
            // ids returned here instead of fixed numbers.
            long passedOverId = school.UpdateStudentGrade(1, 1, 0, 9M);
            long updatedId = school.UpdateStudentGrade(1, 2, 0, 9M);
            SchoolEngine engine = SchoolEngine.Factory(school);

            // Var_Test maps to no update action in GradeExecutionItem, so this item should change
            // nothing.
            var testUpdated = new GradeExecutionItem();
            testUpdated.ModelKey = GradeExecutionItem.ModelKeyFactory(passedOverId);
            testUpdated.ModelVariable = GradeExecutionItem.Var_Test;
            engine.EnqueueItem(testUpdated);
            engine.TestGradeUpdated(updatedId);
            engine.Execute();

            Assert.IsNull(school.Grades[passedOverId].Final);
            // Only test slot 0 holds a value, and CalcFinalGrade counts empty slots as zero and
            // always divides by three: (9 + 0 + 0) / 3 = 3.
            Assert.AreEqual(3M, school.Grades[updatedId].Final);
        }
    }
}
