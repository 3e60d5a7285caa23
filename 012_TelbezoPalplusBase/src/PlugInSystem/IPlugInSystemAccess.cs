/*
 * Plug-in service access: Begin starts a call and returns an IAsyncResult, which End takes to
 * yield the result object; resets target a single module or the whole system.
 */
using System;

namespace Telbezo.Palplus.Base.PlugInSystem
{
    public interface IPlugInSystemAccess
    {
        IAsyncResult BeginCallPluginServiceFunction(object context, string emsServicePath, string functionName, Guid targetModuleObjectId, params object[] paramaters);
        void CallPluginReset(string service, Guid targetModuleObjectId);
        void ResetSystem();
        bool IsAttached { get; }
        object EndCallPluginServiceFunction(IAsyncResult asyncResult);
    }
}
