using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Modules;

namespace Telbezo.Palplus.Integration.Driver.Gantry
{
    /// <summary>
    /// The <see cref="DoorStateChangedEventArgs"/> class represents the event data passed with a door state changed notification.
    /// </summary>
    public class DoorStateChangedEventArgs : EventArgs
    {
        internal DoorStateChangedEventArgs(DoorState doorStatus)
        {
            // Instances are created only inside this assembly, so every state shown to subscribers
            // comes from the driver.
            DoorStatus = doorStatus;
        }

        /// <summary>
        /// Gets the gantry door state that was reported by the hardware.
        /// </summary>
        public DoorState DoorStatus { get; }
    }

    /// <summary>
    /// The <see cref="FanStateChangedEventArgs"/> class represents the event data passed with a fan state changed notification.
    /// </summary>
    public class FanStateChangedEventArgs : EventArgs
    {
        internal FanStateChangedEventArgs(FanResource fan, FanState fanState)
        {
            // The constructor takes the fan first and the state second; the properties are
            // assigned in the opposite order, which has no effect on the result.
            FanState = fanState;
            Fan = fan;
        }

        /// <summary>
        /// Gets the fan state that was reported by the hardware.
        /// </summary>
        public FanState FanState { get; }

        /// <summary>
        /// Gets the fan resource that has changed speeds.
        /// </summary>
        public FanResource Fan { get; }
    }

    /// <summary>
    /// The <see cref="TemperatureChangedEventArgs"/> class represents the event data passed with a temperature changed notification.
    /// </summary>
    public class TemperatureChangedEventArgs : EventArgs
    {
        internal TemperatureChangedEventArgs(Quantity actualTemperature)
        {
            // The temperature is kept as a Quantity, so its unit travels with the value rather
            // than being assumed.
            ActualTemperature = actualTemperature;
        }

        /// <summary>
        /// Gets the actual temperature that was reported by the hardware.
        /// </summary>
        public Quantity ActualTemperature { get; }
    }

    /// <summary>
    /// Convenience extension to <see cref="IServiceLocator" /> that obtains an instance of the <see cref="IPalPlusGantryConfigurationService" />.
    /// </summary>
    public static class PalPlusGantryConfigurationServiceLocatorExtension
    {
        /// <summary>
        /// Gets the <see cref="IPalPlusGantryConfigurationService" />.
        /// </summary>
        /// <param name="locator">The service locator.</param>
        /// <returns>The <see cref="IPalPlusGantryConfigurationService" />.</returns>
        public static IPalPlusGantryConfigurationService GetGantryConfigurationService(this IServiceLocator locator)
        {
            return locator.GetService<IPalPlusGantryConfigurationService>();
        }
    }
}
