/*
 * Engine work item for a Grade; only Var_Final has an update action, and Var_Test has none. The
 * action recomputes Final from the three test slots. If the grade has a student, it then enqueues
 * a StudentExecutionItem carrying this grade and the same action type. That item starts the chain
 * that recalculates the student's average and the best-student values.
 */
using System;
using AlneDex.ProcurementProcedureProfile.Math.Engine;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesEngine
{
    public class GradeExecutionItem : ActionItem<Grade>
    {
        public const string Var_Final = "Grade_Final";
        public const string Var_Test = "Grade_Test";
        public const string Exec_ChangedGrade = "Grade_ChangedGrade";

        public override string EngineModelType => "Grade";

        protected override EngineAction<Grade> GetUpdateAction(string modelVariable)
        {
            EngineAction<Grade> action;

            switch (modelVariable)
            {
                case Var_Final:
                    action = UpdateFinalGrade;
                    break;
                default:
                    action = null;
                    break;
            }

            return action;
        }

        /// <summary>
        /// The grade is attached under Exec_ChangedGrade because the student item reads its
        /// SubjectId to pick the subject to re-rank.
        /// </summary>
        private void UpdateFinalGrade(Grade model, MathEngine engine)
        {
            model.Final = CalcFinalGrade(model);

            if (model.StudentId != null)
            {
                var gradeChangedItem = new StudentExecutionItem();
                gradeChangedItem.Action = this.Action;
                gradeChangedItem.ModelKey = StudentExecutionItem.ModelKeyFactory(model.StudentId.Value);
                gradeChangedItem.ModelVariable = StudentExecutionItem.Var_AverageGrade;
                gradeChangedItem.AddValue(Exec_ChangedGrade, model);

                engine.EnqueueItem(gradeChangedItem);
            }
        }

        /// <summary>
        /// Empty slots count as zero and the divisor is always 3, so the result is never null.
        /// Example: tests 9, empty, 6 give 15 / 3 = 5.
        /// </summary>
        private static decimal? CalcFinalGrade(Grade model)
        {
            decimal? final;

            decimal total = 0;

            total += model.TestGrades[0] ?? 0;
            total += model.TestGrades[1] ?? 0;
            total += model.TestGrades[2] ?? 0;

            final = total / 3;

            return final;
        }

        /// <summary>
        /// Produces keys like "Grade@4"; the id is the grade's own Id, the key used in
        /// School.Grades.
        /// </summary>
        public static string ModelKeyFactory(long gradeId)
        {
            return string.Format("{0}@{1}", "Grade", gradeId);
        }
    }
}
