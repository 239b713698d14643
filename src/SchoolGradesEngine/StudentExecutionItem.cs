/*
 * Engine work item for a Student; Var_AverageGrade is the only variable with an update action. The
 * action recomputes the average of the student's final grades. It then reads the grade carried by
 * the item and enqueues a SubjectExecutionItem for that grade's subject, carrying this student, to
 * re-rank the subject's best student.
 */
using System;
using AlneDex.ProcurementProcedureProfile.Math.Engine;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesEngine
{
    public class StudentExecutionItem : ActionItem<Student>
    {
        public const string Exec_ChangedStudent = "Student_ChangedStudent";
        public const string Var_AverageGrade = "Student_AverageGrade";

        public override string EngineModelType => "Student";

        protected override EngineAction<Student> GetUpdateAction(string modelVariable)
        {
            EngineAction<Student> action = null;

            if(modelVariable == Var_AverageGrade)
            {
                action = UpdateAverageGrade;
            }

            return action;
        }

        /// <summary>
        /// The average is stored before the subject item is queued, so the later ranking steps see
        /// the new value.
        /// </summary>
        private void UpdateAverageGrade(Student model, MathEngine engine)
        {
            decimal? newAverage = CalcAverageGrade(model);
            model.AverageGrade = newAverage;

            #region Related execution items
            // The grade was attached by GradeExecutionItem.UpdateFinalGrade under this name.
            var gradeChanged = GetValue<Grade>(GradeExecutionItem.Exec_ChangedGrade);
            if (gradeChanged.SubjectId != null)
            {
                var bestStudentInSubject = new SubjectExecutionItem();

                bestStudentInSubject.Action = this.Action;
                bestStudentInSubject.ModelKey = SubjectExecutionItem.ModelKeyFactory(gradeChanged.SubjectId.Value);
                bestStudentInSubject.ModelVariable = SubjectExecutionItem.Var_BestStudent;
                bestStudentInSubject.AddValue(Exec_ChangedStudent, model);

                engine.EnqueueItem(bestStudentInSubject);
            }
            #endregion
        }

        /// <summary>
        /// Produces keys like "Student@2", the id under which School.Students holds the student.
        /// </summary>
        public static string ModelKeyFactory(long studentId)
        {
            return string.Format("{0}@{1}", "Student", studentId);
        }

        /// <summary>
        /// Every grade counts, and an empty Final counts as 0. Example: finals 3 and empty give (3
        /// + 0) / 2 = 1.5. A student with no grades gets null instead of dividing by zero.
        /// </summary>
        private static decimal? CalcAverageGrade(Student model)
        {
            decimal? averageGrade = default(decimal?);
            decimal total = 0;
            var grades = model.AllGrades.Values;
            if(grades != null)
            {
                if(grades.Count > 0)
                {
                    foreach(var grade in grades)
                    {
                        total += grade.Final ?? 0;
                    }

                    averageGrade = total / grades.Count;
                }
            }

            return averageGrade;
        }
    }
}
