/*
 * Grade entity linking one student to one subject. TestGrades is a fixed three-slot array, so only
 * indexes 0 to 2 are valid and it cannot grow. Final holds the computed result.
 */
using System;
using System.Collections.Generic;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData
{
    public class Grade
    {
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        public long? StudentId { get; set; }
        public long? SubjectId { get; set; }


        public IList<decimal?> TestGrades { get; private set; }
        public decimal? Final { get; set; }

        public Grade()
        {
            this.TestGrades = new decimal?[3];
        }
    }
}
