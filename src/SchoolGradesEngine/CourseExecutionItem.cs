/*
 * Engine work item for a Course; Var_BestStudent is the only variable with an update action. The
 * action compares the student carried by the item with the course's current best, judging by
 * average grade. On a change it stores the new id and enqueues a SchoolExecutionItem. That new
 * item carries the same student and action type, so the recalculation spreads upward to the
 * school.
 */
using System;
using AlneDex.ProcurementProcedureProfile.Math.Engine;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesEngine
{
    public class CourseExecutionItem : ActionItem<Course>
    {
        public const string Var_BestStudent = "Course_BestStudent";

        public override string EngineModelType => "Course";

        /// <summary>
        /// Any variable other than Var_BestStudent yields null, meaning this item has no update to
        /// perform.
        /// </summary>
        protected override EngineAction<Course> GetUpdateAction(string modelVariable)
        {
            EngineAction<Course> action = null;

            if (modelVariable == Var_BestStudent)
            {
                action = UpdateBestStudent;
            }

            return action;
        }

        private void UpdateBestStudent(Course model, MathEngine engine)
        {
            // The student was attached under this name by the SubjectExecutionItem that enqueued
            // this item.
            var changedStudent = GetValue<Student>(StudentExecutionItem.Exec_ChangedStudent);

            var oldBestStudentId = model.BestStudent;
            var bestStudentId = CalcBestCourseStudent(model.BestStudent, changedStudent, engine);

            if (oldBestStudentId != bestStudentId)
            {
                if (bestStudentId != null)
                {
                    model.BestStudent = bestStudentId;
                    // School is set from School.Id in AddCourse, so it is null only on a Course
                    // built by other means.
                    if (model.School != null)
                    {
                        var bestStudentChanged = new SchoolExecutionItem();

                        bestStudentChanged.Action = this.Action;
                        bestStudentChanged.ModelKey = SchoolExecutionItem.ModelKeyFactory(model.School.Value);
                        bestStudentChanged.ModelVariable = SchoolExecutionItem.Var_BestStudent;
                        bestStudentChanged.AddValue(StudentExecutionItem.Exec_ChangedStudent, changedStudent);

                        engine.EnqueueItem(bestStudentChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Produces keys like "Course@3", which SchoolModelRetriever turns back into the id through
        /// ModelStorageEngine.ModelKeyExtractor.
        /// </summary>
        public static string ModelKeyFactory(long courseId)
        {
            return string.Format("{0}@{1}", "Course", courseId);
        }

        /// <summary>
        /// Shared with SchoolExecutionItem. The challenger wins only with a strictly higher
        /// average, and a null average counts as 0. Example: best 5 has average 6 and student 7 has
        /// 8, so 7 is returned; with equal averages 5 stays. With no current best, the student wins
        /// outright. If the student already is the best, the id is kept even if their average
        /// dropped. The current best is fetched through engine.GetModel, so it comes from the
        /// engine's storage.
        /// </summary>
        internal static long? CalcBestCourseStudent(long? bestStudentId, Student student, MathEngine engine)
        {
            long? bestStudent = bestStudentId;

            if (bestStudentId != null)
            {
                if (bestStudentId != student.Id)
                {
                    var modelKey = StudentExecutionItem.ModelKeyFactory(bestStudentId.Value);
                    Student currentBestStudent = engine.GetModel<Student>(SchoolEngine.CMT_Student, modelKey);

                    if((student.AverageGrade ?? 0) > (currentBestStudent.AverageGrade ?? 0))
                    {
                        bestStudent = student.Id;
                    }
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
