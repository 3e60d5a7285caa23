using Telbezo.Palplus.PalPlusApi;
using System.Linq;

namespace Telbezo.Palplus.Integration.Controls
{
    /// <summary>
    /// <see cref="IControlDataSource"/> is a convenience class to communicate with the Driver
    /// Provides methos to connect and disconnect from the Driver
    /// </summary>
    public interface IControlDataSource
    {
        /// <summary>
        /// Gives access to the necessary services to configure the data provider
        /// </summary>
        /// <returns></returns>
        IServiceFactory GetServices();

        /// <summary>
        /// Connect to the Driver
        /// </summary>
        void Connect();

        /// <summary>
        /// Disconnects from the Driver
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Indicates the connection state of the data source to the Driver
        /// </summary>
        bool IsConnected { get; }
    }
}
