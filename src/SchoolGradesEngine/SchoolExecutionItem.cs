/*
 * Engine work item for the School, the last step of the best-student chain. Var_BestStudent
 * recomputes the school's best student with the same rule courses use. It enqueues nothing
 * further.
 */
using System;
using AlneDex.ProcurementProcedureProfile.Math.Engine;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesEngine
{
    public class SchoolExecutionItem : ActionItem<School>
    {
        public const string Var_BestStudent = "School_BestStudent";

        public override string EngineModelType => "School";

        protected override EngineAction<School> GetUpdateAction(string modelVariable)
        {
            EngineAction<School> action = null;

            if (modelVariable == Var_BestStudent)
            {
                action = UpdateBestStudent;
            }

            return action;
        }

        /// <summary>
        /// Uses the course rule: the carried student replaces the current best only with a strictly
        /// higher average. The school id is updated only when the result differs.
        /// </summary>
        private void UpdateBestStudent(School model, MathEngine engine)
        {
            var changedStudent = GetValue<Student>(StudentExecutionItem.Exec_ChangedStudent);

            var oldBestStudentId = model.BestStudent;
            var bestStudentId = CourseExecutionItem.CalcBestCourseStudent(model.BestStudent, changedStudent, engine);

            if (oldBestStudentId != bestStudentId)
            {
                if (bestStudentId != null)
                {
                    model.BestStudent = bestStudentId;
                }
            }
        }

        /// <summary>
        /// Produces keys like "School@0". GetSchool ignores the id, so any school key reaches the
        /// single school instance.
        /// </summary>
        public static string ModelKeyFactory(long schoolId)
        {
            return string.Format("{0}@{1}", "School", schoolId);
        }
    }
}
