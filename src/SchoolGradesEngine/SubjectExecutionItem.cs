/*
 * Engine work item for a Subject; Var_BestStudent is the only variable with an update action. The
 * action ranks the carried student against the subject's current best by final grade in this
 * subject. On a change it stores the new id. If the student belongs to a course, it enqueues a
 * CourseExecutionItem carrying the same student.
 */
using System;
using AlneDex.ProcurementProcedureProfile.Math.Engine;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesEngine
{
    public class SubjectExecutionItem : ActionItem<Subject>
    {
        public const string Var_BestStudent = "Subject_BestStudent";

        public override string EngineModelType => "Subject";

        protected override EngineAction<Subject> GetUpdateAction(string modelVariable)
        {
            EngineAction<Subject> action = null;

            if (modelVariable == Var_BestStudent)
            {
                action = UpdateBestStudent;
            }

            return action;
        }

        private void UpdateBestStudent(Subject model, MathEngine engine)
        {
            var changedStudent = GetValue<Student>(StudentExecutionItem.Exec_ChangedStudent);

            var oldBestStudentId = model.BestStudent;
            var bestStudentId = CalcBestStudent(model, changedStudent);

            // CalcBestStudent returns null to mean keep the current best, so both checks are
            // needed before anything is written or queued.
            if (oldBestStudentId != bestStudentId)
            {
                if (bestStudentId != null)
                {
                    model.BestStudent = bestStudentId;
                    // A student not enrolled in a course has no course to update, so the chain
                    // stops here.
                    if (changedStudent.Course != null)
                    {
                        var bestStudentChanged = new CourseExecutionItem();

                        bestStudentChanged.Action = this.Action;
                        bestStudentChanged.ModelKey = CourseExecutionItem.ModelKeyFactory(changedStudent.Course.Value);
                        bestStudentChanged.ModelVariable = CourseExecutionItem.Var_BestStudent;
                        bestStudentChanged.AddValue(StudentExecutionItem.Exec_ChangedStudent, changedStudent);

                        engine.EnqueueItem(bestStudentChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Produces keys like "Subject@1", the id under which School.Subjects holds the subject.
        /// </summary>
        public static string ModelKeyFactory(long subjectId)
        {
            return string.Format("{0}@{1}", "Subject", subjectId);
        }

        /// <summary>
        /// Compares finals in this subject only, counting an empty Final as 0, and requires a
        /// strictly higher value. Example: best has 6 and challenger has 7, so the challenger's id
        /// is returned; at 6 against 6, null is returned. Both students must hold a grade here, or
        /// the dictionary lookup throws KeyNotFoundException. With no current best, the student
        /// wins outright.
        /// </summary>
        private static long? CalcBestStudent(Subject model, Student student)
        {
            long? bestStudent;

            if(model.BestStudent != null)
            {
                var currentBestGrade = model.Grades[model.BestStudent.Value];
                var newBestGrade = model.Grades[student.Id];

                if((newBestGrade.Final ?? 0) > (currentBestGrade.Final ?? 0))
                {
                    bestStudent = student.Id;
                }
                else
                {
                    bestStudent = default(long?);
                }
            }
            else
            {
                bestStudent = student.Id;
            }

            return bestStudent;
        }
    }
}
