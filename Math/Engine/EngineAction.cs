using System;

namespace AlneDex.ProcurementProcedureProfile.Math.Engine
{
    /// <summary>
    /// Update method that an action item runs on its model.
    /// </summary>
    public delegate void EngineAction<T>(T model, MathEngine engine);
}
