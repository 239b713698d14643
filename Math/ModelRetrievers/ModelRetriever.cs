using System;
using System.Collections.Generic;

namespace AlneDex.ProcurementProcedureProfile.Math.ModelRetrievers
{
    /// <summary>
    /// Gets models from their source, with one function per model type, each taking a model key.
    /// </summary>
    public abstract class ModelRetriever
    {
        protected Dictionary<string, Func<string, object>> ModelRetrievers { get; private set; }

        protected ModelRetriever()
        {
            ModelRetrievers = new Dictionary<string, Func<string, object>>();
            InitializeModelRetrievers();
        }

        protected abstract void InitializeModelRetrievers();

        public object RetrieveModel(string modelType, string modelKey)
        {
            return ModelRetrievers[modelType](modelKey);
        }
    }
}
