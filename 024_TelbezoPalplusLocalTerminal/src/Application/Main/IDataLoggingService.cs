/*
 * Callback contracts for screens that watch logged parameter values and machine object changes; a
 * module observer extends the data observer, so it must handle data changes too.
 */
using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.LocalTerminal.Application.Main
{    
    public interface IDataLoggerObservingScreen
    {
        bool ExpectsUIThreadSynchronisation { get; }

        void OnDataChanged(Guid objectId, string parameterName, object value, 
                           SubscriptionTopics subscriptionTopic);
    }


    public interface IModuleChangesObservingScreen : IDataLoggerObservingScreen
    {
        void OnMachineObjectChanged(IMachineObjectData machineObject, MachineObjectChangedType changeType);
    }
}
