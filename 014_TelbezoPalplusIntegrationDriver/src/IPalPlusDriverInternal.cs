/*
 * Assembly-internal view of the driver that adds connection handling, client identity and access
 * to API layers and services on top of the public IPalPlusDriver. It exposes the client id and
 * connection state, and raises events when the driver connects or disconnects. It also gives
 * access to the direct and script API layers, the routing and information-center objects, a
 * service locator and a generic service lookup. Client ids can be stored, recovered and removed by
 * instance name, and Recover takes a previous client id.
 */
#region Includes

using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.NamedPipe;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.Tcp;
using Telbezo.Palplus.Integration.Driver.Implementation.Direct;
using Telbezo.Palplus.Integration.Driver.Implementation.InformationCenter;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Apps;
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.Integration.Driver.ClientServer;

#endregion

// ReSharper disable once CheckNamespace
namespace Telbezo.Palplus.Integration.Driver
{
    #region Classes

    internal interface IPalPlusDriverInternal : IPalPlusDriver, IDisposable
    {
        bool AllowMaintenanceAccess(bool verifyLock);

        IEnumerable<IBaseApiLayerInternal> APIs { get; }

        Guid ClientId { get; }

        ConnectionState ConnectionState { get; }

        string Description { get; }

        DirectApiLayer DirectApi { get; set; }

        event EventHandler<DriverConnectionEventArgs> DisconnectDriver;

        event EventHandler<DriverConnectionEventArgs> ConnectDriver;

        PalPlusApi.IProtocolFeatures Features { get; }

        bool IsConnected { get; }

        [Obsolete("DO NOT USE THIS,To properly Connect use the IRemoteService.Connect()!!")]
        void FinalizeConnect();

        /// <summary>
        /// Generic lookup that is constrained to reference types, so a failed lookup can yield a
        /// null of T.
        /// </summary>
        T GetPalPlusService<T>() where T : class;

        void HandleStatusMessageChanged(StatusMessage message);

        [Obsolete("DO NOT USE THIS,To properly Disconnect use the IRemoteService.Disconnect()!!")]
        void InitDisconnectFromDriver();

        /// <summary>
        /// The flag is passed through to the connect notification as given.
        /// </summary>
        void NotifyDriverConnected(bool preConnectionRun);

        PalPlusApi.IServiceFactory PalPlusServices { get; }

        void Recover(Guid previousClientId);

        /// <summary>
        /// StoreClientId, RecoverClientId and RemoveClientId all take the same instance name.
        /// </summary>
        Guid RecoverClientId(string instanceName);

        void RemoveClientId(string instanceName);

        RobotInformationCenter RobotInformationCenter { get; }

        PalPlusRoutingService RoutingInternal { get; }

        IScriptApiLayerInternal ScriptApi { get; set; }

        ServiceLocator ServiceLocator { get; }

        void StoreClientId(string instanceName);

        /// <summary>
        /// Typed as the DriverApiType flags enum, so it can hold combined modes, e.g. DirectApi |
        /// Simulation = 1 | 4 = 5.
        /// </summary>
        DriverApiType TypeAndMode { get; }

        /// <summary>
        ///     The object that processes all incoming signals.
        /// </summary>
        ISignalProcessor SignalProcessor { get; }
    }

    #endregion
}
