/*
 * MathEngine for the school model. It uses SimpleModelStorage to hold models once fetched. A
 * SchoolModelRetriever loads them from a School instance. The CMT constants name the model types,
 * match each item's EngineModelType, and key the retriever's loaders.
 */
using System;
using AlneDex.ProcurementProcedureProfile.Math.Engine;
using AlneDex.ProcurementProcedureProfile.Math.ModelStorage;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesEngine
{
    public class SchoolEngine : MathEngine
    {
        public const string CMT_School = "School";
        public const string CMT_Course = "Course";
        public const string CMT_Subject = "Subject";
        public const string CMT_Student = "Student";
        public const string CMT_Grade = "Grade";

        protected override ModelStorageEngine CreateModelStorage()
        {
            return new SimpleModelStorage();
        }

        /// <summary>
        /// Only enqueues a ModelReloaded item that recomputes Final for the grade; nothing runs
        /// until the caller calls Execute.
        /// </summary>
        public void TestGradeUpdated(long gradeId)
        {
            var gradeUpdated = new GradeExecutionItem();

            gradeUpdated.Action = EngineActionType.ModelReloaded;
            gradeUpdated.ModelKey = GradeExecutionItem.ModelKeyFactory(gradeId);
            gradeUpdated.ModelVariable = GradeExecutionItem.Var_Final;

            EnqueueItem(gradeUpdated);
        }

        /// <summary>
        /// Creating the engine through this method sets its Retriever; an engine made with the
        /// constructor alone has none.
        /// </summary>
        public static SchoolEngine Factory(School model)
        {
            var engine = new SchoolEngine();

            engine.Retriever = new SchoolModelRetriever
            {
                SchoolInstance = model
            };

            return engine;
        }
    }
}
