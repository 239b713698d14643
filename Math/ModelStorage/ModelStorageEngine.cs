using System;

namespace AlneDex.ProcurementProcedureProfile.Math.ModelStorage
{
    /// <summary>
    /// Keeps the engine's models by key; keys take the form Type@id.
    /// </summary>
    public abstract class ModelStorageEngine
    {
        /// <summary>
        /// Returns null when no model is kept under the key.
        /// </summary>
        public abstract object GetModel(string modelKey);

        public abstract void StoreModel(string modelKey, object model);

        /// <summary>
        /// Returns the id after '@' in a Type@id key.
        /// </summary>
        public static long ModelKeyExtractor(string modelKey)
        {
            return long.Parse(modelKey.Substring(modelKey.IndexOf('@') + 1));
        }
    }
}
