/*
 * Student entity with its single course id, its computed average, and a dictionary of grades keyed
 * by subject id. AllGrades returns that dictionary itself, not a copy.
 */
using System;
using System.Collections.Generic;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData
{
    public class Student
    {
        private Dictionary<long, Grade> grades;
        public long Id { get; set; }
        public string Name { get; set; }

        public long? Course { get; set; }

        public decimal? AverageGrade { get; set; }

        public IDictionary<long, Grade> AllGrades
        {
            get
            {
                return grades;
            }
        }

        public Student()
        {
            this.grades = new Dictionary<long, Grade>();
        }

        #region Entity management
        /// <summary>
        /// The first grade added for a subject is kept, and later grades for the same subject are
        /// ignored without error.
        /// </summary>
        public void AddGrade(long subjectId, Grade subjectGrade)
        {
            if (!this.grades.ContainsKey(subjectId))
            {
                this.grades.Add(subjectId, subjectGrade);
            }
        }

        #endregion

    }
}
