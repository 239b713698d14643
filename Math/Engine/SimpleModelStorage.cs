/*
 * Keeps the engine's models in memory in a dictionary by key; storing under a key already in use
 * replaces the earlier model.
 */
using System;
using System.Collections.Generic;
using AlneDex.ProcurementProcedureProfile.Math.ModelStorage;

namespace AlneDex.ProcurementProcedureProfile.Math.Engine
{
    /// <summary>
    /// In-memory model storage, models kept by key.
    /// </summary>
    public class SimpleModelStorage : ModelStorageEngine
    {
        private Dictionary<string, object> models = new Dictionary<string, object>();

        public override object GetModel(string modelKey)
        {
            object model;
            // On a miss TryGetValue leaves model null, which MathEngine.GetModel takes as the cue
            // to call the Retriever.
            models.TryGetValue(modelKey, out model);

            return model;
        }

        public override void StoreModel(string modelKey, object model)
        {
            models[modelKey] = model;
        }
    }
}
