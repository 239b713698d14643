using System;
using System.Collections.Generic;

namespace AlneDex.ProcurementProcedureProfile.Math.Engine
{
    /// <summary>
    /// Queued unit of work on one model, whatever its type, with the values handed on to it.
    /// </summary>
    public abstract class ActionItem
    {
        private Dictionary<string, object> values = new Dictionary<string, object>();

        public EngineActionType Action { get; set; }
        public string ModelKey { get; set; }
        public string ModelVariable { get; set; }

        public abstract string EngineModelType { get; }

        public void AddValue(string name, object value)
        {
            values[name] = value;
        }

        public TValue GetValue<TValue>(string name)
        {
            return (TValue)values[name];
        }

        internal abstract void Run(MathEngine engine);
    }

    /// <summary>
    /// Action item on a model of type T; a model variable without an update action is passed over.
    /// </summary>
    public abstract class ActionItem<T> : ActionItem
    {
        protected abstract EngineAction<T> GetUpdateAction(string modelVariable);

        internal override void Run(MathEngine engine)
        {
            var action = GetUpdateAction(ModelVariable);

            if (action != null)
            {
                action(engine.GetModel<T>(EngineModelType, ModelKey), engine);
            }
        }
    }
}
