/*
 * An in-memory school that keeps courses, students, subjects and grades in dictionaries keyed by
 * id. The Add methods create entities and ignore ids already present. AssignSubject links a course
 * and a subject both ways. EnrollStudent then creates one grade per assigned subject and registers
 * it in Grades. Callers therefore add a course and its subjects, assign them, and add the student
 * before enrolling. UpdateStudentGrade only writes a test slot; Final is recomputed by the engine
 * items.
 */
using System;
using System.Collections.Generic;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData
{
    public class School
    {
        public long Id { get; set; }
        public string Code { get; set; }

        public long? BestStudent { get; set; }

        public Dictionary<long, Course> Courses { get; private set; }
        public Dictionary<long, Student> Students { get; private set; }
        public Dictionary<long, Subject> Subjects { get; private set; }
        public Dictionary<long, Grade> Grades { get; private set; }

        public School()
        {
            Courses = new Dictionary<long, Course>();
            Grades = new Dictionary<long, Grade>();
            Students = new Dictionary<long, Student>();
            Subjects = new Dictionary<long, Subject>();
        }

        #region  Entity management
        /// <summary>
        /// A repeated id leaves the existing course untouched and raises no error, and the same
        /// holds for AddSubject and AddStudent.
        /// </summary>
        public void AddCourse(long id, string name, int year)
        {
            if (!Courses.ContainsKey(id))
            {
                var course = new Course();
                course.Id = id;
                course.Name = name;
                course.Year = year;
                // Copies the school's Id at this moment, so Id should be set before courses are
                // added; otherwise the course records the default 0.
                course.School = this.Id;

                this.Courses.Add(id, course);
            }
        }

        public void AddSubject(long id, string name)
        {
            if (!Subjects.ContainsKey(id))
            {
                var subject = new Subject();
                subject.Id = id;
                subject.Name = name;
                this.Subjects.Add(id, subject);
            }
        }

        public void AddStudent(long id, string name)
        {
            if (!Students.ContainsKey(id))
            {
                var student = new Student();
                student.Id = id;
                student.Name = name;

                this.Students.Add(id, student);
            }
        }

        /// <summary>
        /// Both ids must exist, or the dictionary indexers throw KeyNotFoundException. Both sides
        /// are HashSets, so assigning the same pair twice changes nothing.
        /// </summary>
        public void AssignSubject(long courseId, long subjectId)
        {
            var course = this.Courses[courseId];
            var subject = this.Subjects[subjectId];

            course.CourseSubjects.Add(subjectId);
            subject.Courses.Add(courseId);
        }

        public void EnrollStudent(long studentId, long courseId)
        {
            var course = this.Courses[courseId];
            var student = this.Students[studentId];

            // A student may belong to only one course; a second enrollment throws.
            if (!student.Course.HasValue)
            {
                student.Course = courseId;
                // Only subjects assigned at this point get a grade; assigning a subject to the
                // course later creates no grades for students already enrolled.
                foreach (var subjectId in course.CourseSubjects)
                {
                    var subject = this.Subjects[subjectId];
                    var grade = subject.EnrollStudent(studentId);
                    student.AddGrade(subjectId, grade);
                    Grades.Add(grade.Id, grade);
                }
            }
            else
            {
                throw new Exception("Student already enrolled in a course");
            }
        }

        /// <summary>
        /// The student must already have a grade for subjectId, or AllGrades throws
        /// KeyNotFoundException, and test must be 0 to 2. The returned grade id is what Grades and
        /// GradeExecutionItem.ModelKeyFactory expect.
        /// </summary>
        public long UpdateStudentGrade(long studentId, long subjectId, int test, decimal? testGrade)
        {
            var student = this.Students[studentId];
            Grade grade = student.AllGrades[subjectId];

            grade.TestGrades[test] = testGrade;

            return grade.Id;
        }
        #endregion
    }
}
