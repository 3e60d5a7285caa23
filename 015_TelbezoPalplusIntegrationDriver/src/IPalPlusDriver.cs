using Telbezo.Palplus.Integration.Driver.Settings;
using System;
using System.Linq;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Provides the interface for all interaction with the PAL robot gui.
    /// </summary>
    public interface IPalPlusDriver : IDisposable
    {
        /// <summary>
        /// Gets the driver status.
        /// </summary>
        PalPlusDriverState DriverStatus { get; }


        /// <summary>
        /// An event raised whenever the driver status changed.
        /// </summary>
        event EventHandler<DriverStatusEventArgs> DriverStatusChanged;

        /// <summary>
        /// Occurs when a notification message is sent from a module.
        /// </summary>
        event EventHandler<NotificationEventArgs> NotificationReceived;

        /// <summary>
        /// Occurs when the driver status message changed.
        /// </summary>
        event EventHandler<StatusMessageEventArgs> StatusMessageChanged;
        
        /// <summary>
        /// Gets the status message.
        /// </summary>
        string StatusMessageText { get; }

        /// <summary>
        /// Sends the status message for Gui status bar.
        /// </summary>
        /// <param name="message"></param>
        void SendStatusMessageText(string message);
        
        /// <summary>
        /// service lookup mechanism
        /// </summary>
        IServiceLocator Services { get; }

        /// <summary>
        /// Access to the remote network feature.
        /// </summary>
        IRemoteService Remote { get; }

        /// <summary>
        /// Access to pal plus routing service.
        /// </summary>
        IPalPlusRoutingService Routing { get; }

        /// <summary>
        /// Gets the driver settings
        /// </summary>
        IPalPlusDriverSettings Settings { get; }
        
        /// <summary>
        /// Gets a value indicating whether the driver status is offline or not.
        /// </summary>
        bool IsOffline { get; }

        /// <summary>
        /// Gets a value indicating whether the driver is running in simulation mode or not.
        /// </summary>
        bool IsSimulation { get; }

        /// <summary>
        /// Gets a value indicating whether the driver is running in client mode or not.
        /// </summary>
        bool IsClientMode { get; }

        /// <summary>
        ///  Gets a value indicating whether the driver is running in server mode or not.
        /// </summary>
        bool IsServerMode { get; }
    }
}
