using System;

namespace AlneDex.ProcurementProcedureProfile.Math.Engine
{
    /// <summary>
    /// Why an action item was queued; items pass it on to the items they queue.
    /// </summary>
    public enum EngineActionType
    {
        ModelReloaded
    }
}
