using System;
using System.Collections.Generic;
using AlneDex.ProcurementProcedureProfile.Math.ModelRetrievers;
using AlneDex.ProcurementProcedureProfile.Math.ModelStorage;

namespace AlneDex.ProcurementProcedureProfile.Math.Engine
{
    /// <summary>
    /// Runs queued action items first in, first out, and keeps the models they read by key.
    /// </summary>
    public abstract class MathEngine
    {
        private Queue<ActionItem> items = new Queue<ActionItem>();
        private ModelStorageEngine storage;

        public ModelRetriever Retriever { get; set; }

        protected MathEngine()
        {
            storage = CreateModelStorage();
        }

        protected abstract ModelStorageEngine CreateModelStorage();

        public void EnqueueItem(ActionItem item)
        {
            items.Enqueue(item);
        }

        /// <summary>
        /// Runs until the queue is empty, including the items that running items queue.
        /// </summary>
        public void Execute()
        {
            while (items.Count > 0)
            {
                items.Dequeue().Run(this);
            }
        }

        /// <summary>
        /// Answers from the model storage; on a miss the Retriever gets the model, which is stored.
        /// </summary>
        public T GetModel<T>(string modelType, string modelKey)
        {
            var model = storage.GetModel(modelKey);

            if (model == null)
            {
                model = Retriever.RetrieveModel(modelType, modelKey);
                storage.StoreModel(modelKey, model);
            }

            return (T)model;
        }
    }
}
