/*
 * Tests the model storage that SchoolEngine creates. A course is fetched through the engine, then
 * swapped out in the school's dictionary, to show that later requests are answered from storage.
 */
using System;
using NUnit.Framework;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesEngine;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.Engine
{
    [TestFixture]
    public class SimpleModelStorageTests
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
        /// A model got once is kept: later calls are answered from the storage, not the school.
        /// </summary>
        [Test]
        public void SimpleModelStorage_GetModel_KeepsFirstModel()
        {
            School school = new School();
            school.AddCourse(1, "Course", 2020);
            SchoolEngine engine = SchoolEngine.Factory(school);
            // Builds the key "Course@1", the same form SchoolModelRetriever parses back to the
            // course id.
            string modelKey = CourseExecutionItem.ModelKeyFactory(1);

            Course course = engine.GetModel<Course>(SchoolEngine.CMT_Course, modelKey);
            // Puts a different instance under the same id, so a fresh retrieval would return this
            // new object instead of the first one.
            school.Courses[1] = new Course();

            Assert.AreSame(course, engine.GetModel<Course>(SchoolEngine.CMT_Course, modelKey));
        }
    }
}
