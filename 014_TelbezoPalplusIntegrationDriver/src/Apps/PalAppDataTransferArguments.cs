/*
 * Abstract base for PalApp arguments that carry data of type T; a derived class supplies the
 * receiver that takes that data from a running app.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Apps;
using Telbezo.Palplus.Integration.Driver.DataTransfer;
using Telbezo.Palplus.Integration.Driver.Helper;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;

namespace Telbezo.Palplus.Integration.Driver.Apps
{
    /// <summary>
    /// Klasse um das laden aus dem PalApp zu übernehmen.
    /// </summary>
    public abstract class PalAppDataTransferArguments<T> : PalAppArguments
    {
        /// <summary>
        /// Derived classes return the receiver that handles data of type T for the given running
        /// app.
        /// </summary>
        public abstract IPalDataReceiver<T> GetDataReceiver(IPalApp runningApp);

        protected PalAppDataTransferArguments() : base()
        {
        }
    }
}
