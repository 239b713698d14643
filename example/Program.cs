/*
 * Builds a school with two courses, three subjects and four enrolled students, then records three
 * test grades for each student in each of their course's subjects. Every grade id is handed to the
 * engine as it is recorded. The averages and best students are printed only after engine.Execute
 * has run.
 */
using System;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesEngine;

namespace AlneDex.ProcurementProcedureProfile.Math.Example
{
    /// <summary>
    /// Builds a small school, records its test grades and lets the engine work out the averages
    /// and the best students.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            var school = new School();
            school.Id = 1;
            school.Code = "Example School";

            school.AddCourse(1, "Computing", 2026);
            school.AddCourse(2, "Electronics", 2026);
            school.AddSubject(1, "Maths");
            school.AddSubject(2, "Programming");
            school.AddSubject(3, "Circuits");
            school.AssignSubject(1, 1);
            school.AssignSubject(1, 2);
            school.AssignSubject(2, 1);
            school.AssignSubject(2, 3);

            school.AddStudent(1, "Ana");
            school.AddStudent(2, "Bruno");
            school.AddStudent(3, "Carla");
            school.AddStudent(4, "Duarte");
            school.EnrollStudent(1, 1);
            school.EnrollStudent(2, 1);
            school.EnrollStudent(3, 2);
            // Enrolling creates one grade per subject already assigned to the course, so the
            // subjects are assigned first. Enrolling the same student twice throws.
            school.EnrollStudent(4, 2);

            // Each row: student, subject, then the three test grades.
            decimal[,] tests =
            {
                { 1, 1, 12, 14, 16 },
                { 1, 2, 18, 17, 19 },
                { 2, 1, 15, 15, 18 },
                { 2, 2, 10, 12, 14 },
                { 3, 1, 17, 17, 17 },
                { 3, 3, 13, 14, 15 },
                { 4, 1, 9, 10, 11 },
                { 4, 3, 16, 18, 20 }
            };

            var engine = SchoolEngine.Factory(school);
            // The rows pair each student only with their own course's subjects: students 1 and 2
            // with subjects 1 and 2, and students 3 and 4 with subjects 1 and 3.
            for (int row = 0; row < tests.GetLength(0); row++)
            {
                for (int test = 0; test < 3; test++)
                {
                    // Columns 2 to 4 hold the grades, so test index 0 to 2 reads column test + 2.
                    // For example, row 0 with test 1 gives grade 14 for student 1 in subject 1.
                    var gradeId = school.UpdateStudentGrade((long)tests[row, 0], (long)tests[row, 1], test, tests[row, test + 2]);
                    engine.TestGradeUpdated(gradeId);
                }
            }
            engine.Execute();

            foreach (var student in school.Students.Values)
            {
                Console.WriteLine("{0}: average {1:0.00}", student.Name, student.AverageGrade);
            }
            foreach (var subject in school.Subjects.Values)
            {
                Console.WriteLine("Best in {0}: {1}", subject.Name, StudentName(school, subject.BestStudent));
            }
            foreach (var course in school.Courses.Values)
            {
                Console.WriteLine("Best in {0}: {1}", course.Name, StudentName(school, course.BestStudent));
            }
            Console.WriteLine("Best in {0}: {1}", school.Code, StudentName(school, school.BestStudent));
        }

        private static string StudentName(School school, long? studentId)
        {
            // A null id prints as none. Any other id is looked up in Students.
            return studentId == null ? "none" : school.Students[studentId.Value].Name;
        }
    }
}
