using System;
using NUnit.Framework;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesEngine;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesTests
{
    [TestFixture]
    public class SchoolMathExecutorTests
    {
        [SetUp]
        public void TestSetUp()
        {

        }

        [TearDown]
        public void TestTearDown()
        {

        }

        /// <summary>
        /// Create a school test/mock using an surrealistic example of enrollments.
        /// 
        /// Note:
        /// Students 1 to 4 are enrolled to course 1 and students 5 to 7 to course 2.
        /// Some students are enrolled only in part of the subjects assigned to their course.
        /// </summary>
        private School CreateSchoolMock()
        {
            // School
            School xptoSchool = new School();
            xptoSchool.Id = 1;
            xptoSchool.Code = "XPTO School";

            // Courses
            xptoSchool.AddCourse(1, "Eng. Inf.", 2005);
            xptoSchool.AddCourse(2, "Eng. Electro", 2005);

            // Subjects
            xptoSchool.AddSubject(1, "AM 1");
            xptoSchool.AddSubject(2, "Prog 1");
            xptoSchool.AddSubject(3, "ADA");

            // Subject assignments
            xptoSchool.AssignSubject(1, 1); // AM 1
            xptoSchool.AssignSubject(1, 2); // Prog 1
            xptoSchool.AssignSubject(1, 3); // ADA
            xptoSchool.AssignSubject(2, 1); // AM 1
            xptoSchool.AssignSubject(2, 2); // Prog 1

            // Students and enrollments
            xptoSchool.AddStudent(1, "Pablo Escobar");
            xptoSchool.EnrollStudent(1, 1);
            // Subjects is indexed by subject id, not by position, so Subjects[1] is subject "AM
            // 1".
            xptoSchool.Subjects[1].EnrollStudent(1);
            xptoSchool.Subjects[2].EnrollStudent(1);
            xptoSchool.Subjects[3].EnrollStudent(1);

            xptoSchool.AddStudent(2, "Maria Example");
            xptoSchool.EnrollStudent(2, 1);
            xptoSchool.Subjects[1].EnrollStudent(2);
            xptoSchool.Subjects[2].EnrollStudent(2);
            xptoSchool.Subjects[3].EnrollStudent(2);

            xptoSchool.AddStudent(3, "Rick Ross");
            xptoSchool.EnrollStudent(3, 1);
            xptoSchool.Subjects[1].EnrollStudent(3);
            xptoSchool.Subjects[2].EnrollStudent(3);
            xptoSchool.Subjects[3].EnrollStudent(3);

            xptoSchool.AddStudent(4, "Ramon Arellano Felix");
            xptoSchool.EnrollStudent(4, 1);
            xptoSchool.Subjects[1].EnrollStudent(4);
            xptoSchool.Subjects[2].EnrollStudent(4);

            xptoSchool.AddStudent(5, "Frank Lucas");
            xptoSchool.EnrollStudent(5, 2);
            xptoSchool.Subjects[1].EnrollStudent(5);
            xptoSchool.Subjects[2].EnrollStudent(5);

            xptoSchool.AddStudent(6, "Christopher 'Dudus' Coke");
            xptoSchool.EnrollStudent(6, 2);
            xptoSchool.Subjects[2].EnrollStudent(6);

            xptoSchool.AddStudent(7, "Demetrius 'Big Meech' Flenory");
            xptoSchool.EnrollStudent(7, 2);
            xptoSchool.Subjects[1].EnrollStudent(7);

            return xptoSchool;
        }

        /// <summary>
        /// Executes the tests defined for <c>SchoolMathExecutor</c>.
        /// </summary>
        [Test]
        public void SchoolMathExecutor_Execute_Sucess()
        {
            long gradeId;
            // Create a test school with some commom scenarios.
            School school = this.CreateSchoolMock();
            // The engine is built once and reused across all three rounds. Each Execute must build
            // on the grade updates from earlier rounds, not only on the latest ones.
            SchoolEngine engine = SchoolEngine.Factory(school);

            // Computes grade points by set grades id
            gradeId = school.UpdateStudentGrade(1, 1, 0, 15M);
            // Test grade updated id received
            engine.TestGradeUpdated(gradeId);

            // Each grade change is reported to the engine by the id that UpdateStudentGrade
            // returns, before Execute runs.
            gradeId = school.UpdateStudentGrade(1, 2, 0, 18M);
            engine.TestGradeUpdated(gradeId);

            gradeId = school.UpdateStudentGrade(1, 3, 0, 7M);
            engine.TestGradeUpdated(gradeId);

            // Execute engine
            Assert.DoesNotThrow(() => engine.Execute());
            // After one round only student 1 has grades, so student 1 leads the school, course 1
            // and every subject. Course 2 has no graded students yet, so its best student must
            // stay null.
            this.Assert_SchoolBestStudent(school, 1);
            this.Assert_CourseBestStudent(school, 1, 1);
            this.Assert_CourseBestStudent(school, 2, null);
            this.Assert_SubjectBestStudent(school, 1, 1);
            this.Assert_SubjectBestStudent(school, 2, 1);
            this.Assert_SubjectBestStudent(school, 3, 1);

            // Computes grade points by set grades id
            gradeId = school.UpdateStudentGrade(2, 1, 0, 13M);
            engine.TestGradeUpdated(gradeId);

            gradeId = school.UpdateStudentGrade(2, 2, 0, 18M);
            engine.TestGradeUpdated(gradeId);

            gradeId = school.UpdateStudentGrade(2, 3, 0, 15M);
            engine.TestGradeUpdated(gradeId);

            // Execute engine
            Assert.DoesNotThrow(() => engine.Execute());
            // Student 2 now beats student 1 overall: the totals are 13+18+15 = 46 against 15+18+7
            // = 40, and the averages over three subjects are 15.33 against 13.33.
            this.Assert_SchoolBestStudent(school, 2);
            this.Assert_CourseBestStudent(school, 1, 2);
            // Course 2 stays null in every round because students 5 to 7 are never graded.
            this.Assert_CourseBestStudent(school, 2, null);
            this.Assert_SubjectBestStudent(school, 1, 1);
            // Subject 2 is a tie at 18. Student 1 must stay best, so a tie must not replace the
            // student who already holds the place.
            this.Assert_SubjectBestStudent(school, 2, 1);
            // Subject 3 moves to student 2 because 15 beats 7.
            this.Assert_SubjectBestStudent(school, 3, 2);

            // Computes grade points by set grades id
            gradeId = school.UpdateStudentGrade(4, 1, 0, 20M);
            engine.TestGradeUpdated(gradeId);

            gradeId = school.UpdateStudentGrade(4, 2, 0, 20M);
            engine.TestGradeUpdated(gradeId);

            // The third grade is null. Student 4 is not enrolled in subject 3 in CreateSchoolMock,
            // so this checks that an empty grade for that pair goes through the engine without an
            // exception.
            gradeId = school.UpdateStudentGrade(4, 3, 0, null);
            engine.TestGradeUpdated(gradeId);

            // Execute engine
            Assert.DoesNotThrow(() => engine.Execute());
            // Student 4 has 20 in both graded subjects but must not become the school's best
            // student. Summing gives 40 against 46, and so does an average that counts the null
            // grade as zero (13.33 against 15.33). Only an average over the graded subjects alone
            // (20) would make student 4 win.
            this.Assert_SchoolBestStudent(school, 2);
            this.Assert_CourseBestStudent(school, 1, 2);
            this.Assert_CourseBestStudent(school, 2, null);
            // Subjects 1 and 2 are judged on their own grades, so student 4's 20 takes both of
            // them. Subject 3 keeps student 2 because student 4 has no grade there.
            this.Assert_SubjectBestStudent(school, 1, 4);
            this.Assert_SubjectBestStudent(school, 2, 4);
            this.Assert_SubjectBestStudent(school, 3, 2);
        }

        /// <summary>
        /// Checks whether a school has a <b>best student</b> or not.
        /// </summary>
        /// <param name="school">Object reference to a school.</param>
        /// <param name="studentId">
        /// Student's identification reference. If it not has value (<c><b>null</b></c>), asserts pass if
        /// school best student is an empty reference.
        /// </param>
        private void Assert_SchoolBestStudent(School school, long? studentId)
        {
            // A null expected id means the assert checks that no best student is set. It does not
            // check that the best student's value is zero.
            if (studentId == null)
            {
                Assert.IsNull(school.BestStudent);
            }
            else
            {
                Assert.IsNotNull(school.BestStudent);
                // BestStudent holds the student id itself, so it is compared with the id given to
                // AddStudent.
                Assert.AreEqual(studentId.Value, school.BestStudent.Value);
            }
        }

        /// <summary>
        /// Checks whether a course has a <b>best student</b> or not.
        /// </summary>
        /// <param name="school">Object reference to a school.</param>
        /// <param name="courseId">Course's identification reference</param>
        /// <param name="studentId">
        /// Student's identification reference. If it not has value (<c><b>null</b></c>), asserts pass if
        /// course best student is an empty reference.
        /// </param>
        private void Assert_CourseBestStudent(School school, long courseId, long? studentId)
        {
            Course course = school.Courses[courseId];

            if (studentId == null)
            {
                Assert.IsNull(course.BestStudent);
            }
            else
            {
                Assert.IsNotNull(course.BestStudent);
                Assert.AreEqual(studentId.Value, course.BestStudent.Value);
            }
        }

        /// <summary>
        /// Checks whether a subject has a <b>best student</b> or not.
        /// </summary>
        /// <param name="school">Object reference to a school.</param>
        /// <param name="subjectId">Subject's identification reference</param>
        /// <param name="studentId">
        /// Student's identification reference. If it not has value (<c><b>null</b></c>), asserts pass if
        /// subject best student is an empty reference.
        /// </param>
        private void Assert_SubjectBestStudent(School school, long subjectId, long? studentId)
        {
            Subject subject = school.Subjects[subjectId];

            if (studentId == null)
            {
                Assert.IsNull(subject.BestStudent);
            }
            else
            {
                Assert.IsNotNull(subject.BestStudent);
                Assert.AreEqual(studentId.Value, subject.BestStudent.Value);
            }
        }
    }
}
