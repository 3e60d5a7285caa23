using System;
using System.Drawing;
using Telbezo.Palplus.Integration.Driver.Entities;

namespace Telbezo.Palplus.Integration.Driver.Gantry
{
    /// <summary>
    /// The fans of the gantry.
    /// </summary>
    public enum FanResource
    {
        /// <summary>
        /// Fan, which is located in the right area on one side wall.
        /// </summary>
        Fan1,

        /// <summary>
        /// Fan, which is located in the middle area on one side wall.
        /// </summary>
        Fan2
    }

    /// <summary>
    /// Reported state of a fan.
    /// </summary>
    public enum FanState
    {
        /// <summary>
        /// The fan is switched off.
        /// </summary>
        Off,
        /// <summary>
        /// The fan is turning.
        /// </summary>
        Running,
        /// <summary>
        /// The fan is switched on but does not turn; SetFanSpeed tries to start it again.
        /// </summary>
        Blocked
    }
    
    /// <summary>
    /// Defines the operating mode of LED light.
    /// </summary>
    public enum LightOperatingMode
    {
        /// <summary>
        /// LED light is off.
        /// </summary>
        Off,
        /// <summary>
        /// LED light color is first color.
        /// </summary>
        FirstColor,
        /// <summary>
        /// LED light color is second color.
        /// </summary>
        SecondColor,
        /// <summary>
        /// LED light color is toggled between first and second color.
        /// </summary>
        Toggle
    }


    /// <summary>
    /// Whether the gantry door is open.
    /// </summary>
    public enum DoorState
    {
        /// <summary>
        /// The door is open.
        /// </summary>
        Open,
        /// <summary>
        /// The door is closed.
        /// </summary>
        Closed
    }

    /// <summary>
    /// Config service for managing and controlling the gantry hardware
    /// </summary>
    public interface IPalPlusGantryConfigurationService
    {
        /// <summary>
        /// Reads the initial status of the light provided by Gantry Module and registers for events updating current status.
        /// This method needs to be called before using any method or property to have the module initialized and available.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Initializes the service using the given gantry module.
        /// </summary>
        /// <param name="gantryModule">The gantry module.</param>
        void Initialize(IModule gantryModule);

        /// <summary>
        /// Returns the current Fan state.
        /// </summary>
        /// <param name="fan">The fan to get the state for</param>
        /// <returns></returns>
        FanState GetFanState(FanResource fan);

        /// <summary>
        /// Switches the fan.
        /// </summary>
        /// <param name="fan">The fan which should be switched on or off.</param>
        /// <param name="value">if set to <c>true</c> the fan will be turned on. <c>false</c> results in fan
        /// turned off.</param>
        void SwitchFan(FanResource fan, bool value);

        
        /// <summary>
        /// Sets the fan speed of a certain fan.
        /// If the fan blocks, then this method will try to make it run again.
        /// If the fan has been switched off, it will be started.
        /// </summary>
        /// <param name="fan">The fan which should be controlled.</param>
        /// <param name="setPoint">The setpoint of the fan speed in value range from 0.00 to 1.00</param>
        void SetFanSpeed(FanResource fan, double setPoint);

        /// <summary>
        /// Switches the light of the illumination unit on or off.
        /// </summary>
        /// <param name="value">if set to <c>true</c> the light will be turned on. <c>false</c> results in light
        /// turned off.</param>
        void SwitchLight(bool value);

        /// <summary>
        /// Dims the light to a certain value. It also turns on the light if this should be necessary.
        /// </summary>
        /// <param name="setPoint">The setpoint for the light intensity to be set in value range from 0.00 to 1.00</param>
        void DimLight(double setPoint);

        /// <summary>
        /// Sets the RGB values of first color for LED-Light
        /// </summary>
        void SetFirstLightRgb(byte red, byte green, byte blue);

        /// <summary>
        /// Sets the first light color.
        /// </summary>
        /// <param name="color">The color.</param>
        void SetFirstLightColor(Color color);

        /// <summary>
        /// Sets the RGB values of second color for LED-Light
        /// </summary>
        void SetSecondLightRgb(byte red, byte green, byte blue);

        /// <summary>
        /// Sets the second light color.
        /// </summary>
        /// <param name="color">The second color</param>
        void SetSecondLightColor(Color color);

        /// <summary>
        /// Sets the time how long each color in toggle mode shall be active
        /// </summary>
        void SetLightToggleInterval(double toggleIntervalInS);

        /// <summary>
        /// Sets the operation mode of the LED light.
        /// </summary>
        /// <param name="operatingMode">The mode.</param>
        void SetLightOperatingMode(LightOperatingMode operatingMode);

        /// <summary>
        /// Determines whether the door is locked or not.
        /// </summary>
        /// <param name="value">lock or unlock</param>
        void LockDoor(bool value);

        /// <summary>
        /// Gets the door status of the gantry module.
        /// </summary>
        DoorState DoorStatus { get; }

        /// <summary>
        /// Gets the actual setpoint of light intensity.
        /// </summary>
        double ActualValueDimLight { get; }

        /// <summary>
        /// Gets the first light color.
        /// </summary>
        Color FirstLightColor { get; }

        /// <summary>
        /// Gets the second light color.
        /// </summary>
        Color SecondLightColor { get; }

        /// <summary>
        /// Gets the toggle interval in seconds.
        /// </summary>
        double ToggleIntervalInS { get; }

        /// <summary>
        /// Gets the actual temperature value inside the gantry cabinet.
        /// </summary>
        Quantity ActualTemperatureInside { get; }

        /// <summary>
        /// Gets the mode of the LED Light.
        /// </summary>
        LightOperatingMode LightOperatingMode { get; }

        /// <summary>
        /// Event handler be notified about current fan status.
        /// <code>
        /// instance.FanStateChanged
        /// +=new EventHandler&lt;FanStateChangedEventArgs&gt;(delegate (
        /// 		gantry = ((IGantryModule)((EventDrivenTimerMeasurementProcessingSample)(gantry)));
        /// 		gc.KeyValueRepository["FanResourceStatus"] = (object)e.State;
        /// 	};));
        /// </code>
        /// </summary>
        event EventHandler<FanStateChangedEventArgs> FanStateChanged;

        /// <summary>
        /// Event handler be notified about state of the door.
        /// <code>
        /// instance.DoorStateChanged
        /// +=new EventHandler&lt;DoorStateChangedEventArgs&gt;(delegate (
        /// 		gantry = ((IGantryModule)((EventDrivenTimerMeasurementProcessingSample)(gantry)));
        /// 			gc.KeyValueRepository["DoorStatus"] = (object)e.State;
        /// 	};));
        /// </code>
        /// </summary>
        event EventHandler<DoorStateChangedEventArgs> DoorStateChanged;

        /// <summary>
        /// Event handler be notified about temperature in gantry housing.
        /// <code>
        /// instance.TemperatureInsideChanged
        /// +=new EventHandler&lt;TemperatureChangedEventArgs&gt;(delegate (
        /// 		gantry = ((IGantryModule)((EventDrivenTimerMeasurementProcessingSample)(gantry)));
        /// 			gc.KeyValueRepository["TemperatureInside"] = (object)e.ActualQuantity;
        /// 	};));
        /// </code>
        /// </summary>
        event EventHandler<TemperatureChangedEventArgs> TemperatureInsideChanged;
    }
}
