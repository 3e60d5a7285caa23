/*
 * Internal, disposable contract for the basic driver layer. It checks, opens and closes
 * connections to a host and port in a role. It recovers a previous client id, reports busy and
 * processing state, and grants maintenance access.
 */
using System;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Driver
{
    internal interface IBaseApiLayerInternal : IDisposable
    {
        #region Basic layer
        Implementation.PalPlusDriver Driver { get; }
        void CheckConnect(string host, int port, string role);
        void Connect(string host, int port, string role);
        void Disconnect();
        void Recover(Guid previousClientId);
        void UpdateBusyState(bool fireDriverStatusChanged);
        bool IsBusy { get; }
        bool IsProcessing { get; }
        bool AllowMaintenanceAccess(bool verifyLock);
        #endregion
    }
}
