namespace Telbezo.Palplus.SampleLibrary
{
    using System;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    /// <summary>
    /// Access of the scheduler to the machine.
    /// </summary>
    public interface IMachineLayerAccess
    {
        IActivitySession BeginActivitySession(Guid clientId, RobotResources resource, string scopeName);
    }
}
