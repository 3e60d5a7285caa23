using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Controls;
using Telbezo.Palplus.PalPlusApi.Remote;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    // Base functionality of main driver api layer. This provides all functionality that is needed by
    // a host to check for busy state etc. Application level routines that manipulate
    // (drop off/pick up) labware are not in this base, as in a hosted scenario there will
    // always be an agent between the layer and the Api.

    internal abstract class BaseApiLayer
        : IBaseApiLayerInternal, IDisposable
    {
        /// <summary>
        /// The driver is fixed at construction, and the layer keeps it for its whole lifetime.
        /// </summary>
        protected BaseApiLayer(PalPlusDriver driver)
        {
            Driver = driver;
        }

        public PalPlusDriver Driver { get; private set; }

        public abstract bool IsBusy { get; }
        /// <summary>
        /// The flag controls whether a change of busy state also raises a driver status change.
        /// </summary>
        public abstract void UpdateBusyState(bool fireDriverStatusChanged);
        public abstract bool IsProcessing { get; }

        public abstract bool AllowMaintenanceAccess(bool verifyLock);
        /// <summary>
        /// The previous client id lets a new session take over from a client that timed out.
        /// </summary>
        public abstract void Recover(Guid previousClientId);

        /// <summary>
        /// Verifies that a connection to host, port and role could be made. Connect below actually
        /// establishes it.
        /// </summary>
        public abstract void CheckConnect(String host, int port, String role);
        public abstract void Connect(String host, int port, String role);

        public abstract void Disconnect();

        public abstract void Dispose();
    }
}
