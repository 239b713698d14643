/*
 * Course entity: its id, name and year, the id of its best student, and the owning school's id.
 * CourseSubjects exposes the live set of subject ids, so School.AssignSubject can add to it
 * directly.
 */
using System;
using System.Collections.Generic;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData
{
    public class Course
    {
        private HashSet<long> subjects;
        private HashSet<long> students;

        public long Id { get; set; }

        public string Name { get; set; }

        public int Year { get; set; }

        public long? BestStudent { get; set; }

        public ICollection<long> CourseSubjects => subjects;

        public long? School { get; set; }

        public Course()
        {
            subjects = new HashSet<long>();
            students = new HashSet<long>();
        }
    }
}
