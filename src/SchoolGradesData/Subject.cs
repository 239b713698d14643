/*
 * Subject entity holding the ids of its courses and one grade per enrolled student, keyed by
 * student id. EnrollStudent creates those grades and numbers them from a static counter.
 */
using System;
using System.Collections.Generic;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData
{
    public class Subject
    {
        /// <summary>
        /// Static, so every Subject instance draws from one counter. Grade ids are unique across
        /// subjects and schools in the process, start at 0, and keep rising between tests.
        /// </summary>
        private static long GRADE_ID_SEED = 0;

        private HashSet<long> courses;
        private Dictionary<long,Grade> students;


        public long Id { get; set; }
        public string Name { get; set; }
        public long? BestStudent { get; set; }

        public IDictionary<long, Grade> Grades => students;
        public ICollection<long> Courses => courses;

        public Subject()
        {
            courses = new HashSet<long>();
            students = new Dictionary<long, Grade>();
        }

        #region Entity management
        /// <summary>
        /// Returns null when this student already has a grade here, so callers get a grade only on
        /// the first enrollment.
        /// </summary>
        public Grade EnrollStudent(long studentId)
        {
            Grade studentGrade = null;
            if (!this.students.ContainsKey(studentId))
            {
                studentGrade = new Grade();
                studentGrade.Id = GRADE_ID_SEED++;
                studentGrade.SubjectId = this.Id;
                studentGrade.StudentId = studentId;

                this.students.Add(studentId,studentGrade);
            }

            return studentGrade;
        }
        #endregion

    }
}
