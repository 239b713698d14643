using System;
using NUnit.Framework;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesTests
{
    /// <summary>
    /// Rules of the school data that the engine's results rest on.
    /// </summary>
    [TestFixture]
    public class SchoolTests
    {
        /// <summary>
        /// Enrolling gives one grade per subject assigned to the course, and only once.
        /// </summary>
        [Test]
        public void School_EnrollStudent_OneGradePerCourseSubjectOnce()
        {
            School school = new School();
            school.AddCourse(1, "Course", 2020);
            school.AddSubject(1, "Subject 1");
            school.AddSubject(2, "Subject 2");
            school.AddSubject(3, "Subject 3");
            school.AssignSubject(1, 1);
            school.AssignSubject(1, 2);
            school.AddStudent(1, "Student");

            school.EnrollStudent(1, 1);

            CollectionAssert.AreEquivalent(new long[] { 1, 2 }, school.Students[1].AllGrades.Keys);
            Assert.AreEqual(2, school.Grades.Count);
            var error = Assert.Throws<Exception>(() => school.EnrollStudent(1, 1));
            Assert.AreEqual("Student already enrolled in a course", error.Message);
        }
    }
}
