using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Gantry;
using Telbezo.Palplus.Integration.Driver.Helpers;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using System.Drawing;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Gantry
{
    /// <summary>
    /// Service class for gantry environment which does I/O conversion work.
    /// </summary>
    internal sealed class IoExtensionPalPlusGantryConfigurationService : IPalPlusGantryConfigurationService, IDisposable
    {
        /// <summary>
        /// Inside temperature is read from this sensor child. Change events are raised only for
        /// sensor updates whose object name matches it exactly.
        /// </summary>
        private const string TEMPERATURE_INSIDE_READ = "TempIn1";

        private const string LOCK_DOOR_WRITE = "AnalogOut3";

        private const string SWITCH_FAN_WRITE1 = "AnalogOut1";
        private const string SWITCH_FAN_READ1 = "AnalogIn1";

        private const string SWITCH_FAN_WRITE2 = "AnalogOut2";
        private const string SWITCH_FAN_READ2 = "AnalogIn2";

        private const string LOCK_DOOR_READ = "TTLIn1";

        /// <summary>
        /// Last fan state reported per fan. It is seeded in _BaseInit, so the first data-log event
        /// is compared against the real starting state.
        /// </summary>
        private readonly Dictionary<FanResource, FanState> _oldFanState;
        private DoorState _oldDoorStatus;

        private readonly IMachineDataService _machineDataService;
        private readonly IMachineControlService _machineControlService;
        private readonly IDataLogsToEventsMediator _dataLogsToEventsMediator;

        private IOExtensionModule _ioExtensionModule;
        private LightStrip _lightStripModule;

        /// <summary>
        /// Fan speed is scaled linearly between these voltages, so a speed of 0 still drives 5 V
        /// rather than 0 V.
        /// </summary>
        private readonly Quantity FAN_VOLTAGE_MAX = new Quantity(12, "V"); // in V
        private readonly Quantity FAN_VOLTAGE_MIN = new Quantity(5, "V"); // in V

        /// <summary>
        /// A feedback voltage strictly between the low and high thresholds means the fan is
        /// running. Values exactly on a threshold count as blocked.
        /// </summary>
        private readonly Quantity IS_FAN_ON_VOLTAGE_THRESHOLD_HIGH = new Quantity(3.5, "V"); // in V
        private readonly Quantity IS_FAN_ON_VOLTAGE_THRESHOLD_LOW = new Quantity(1.5, "V"); // in V

        private readonly Dictionary<FanResource, string> _fanToOutput = new Dictionary<FanResource, string> { { FanResource.Fan1, SWITCH_FAN_WRITE1 }, { FanResource.Fan2, SWITCH_FAN_WRITE2 } };
        private readonly Dictionary<FanResource, string> _fanToInput = new Dictionary<FanResource, string> { { FanResource.Fan1, SWITCH_FAN_READ1 }, { FanResource.Fan2, SWITCH_FAN_READ2 } };

        /// <summary>
        /// Default (and obvious) constructor.
        /// No validity checks are done.
        /// </summary>
        /// <param name="machineDataService">The <see cref="IMachineDataService"/> instance, either a local data controller in the Driver process, or a networking service.</param>
        /// <param name="machineControlService">The <see cref="IMachineControlService"/> instance, always accessible</param>
        /// <param name="dataLogsToEventsMediator">For online information</param>
        public IoExtensionPalPlusGantryConfigurationService(
            IMachineDataService machineDataService,
            IMachineControlService machineControlService,
            IDataLogsToEventsMediator dataLogsToEventsMediator)
        {
            _machineControlService = machineControlService;
            _machineDataService = machineDataService;
            _dataLogsToEventsMediator = dataLogsToEventsMediator;
            _oldFanState = new Dictionary<FanResource, FanState>();
        }

        /// <summary>
        /// Searches/Fetches the Gantry I/O Extension Module.
        /// </summary>
        public void Initialize() {

            // fetch the module
            try {
                // First() throws when the data service returns no such module. The catch turns
                // that into a PalInvalidResourceException.
                var moduleData = _machineDataService.GetMachineObjects(MachineObjectReference.FromDescription("IOExtensionModuleDescription")).First();
                _ioExtensionModule = moduleData.ToModelObject<IOExtensionModule>();
            } catch (Exception e) {
                // hide the exception
                throw new PalInvalidResourceException($"No Module for Gantry Configuration available.");
            }

            try {
                var lightStripModule = _machineDataService.GetMachineObjects(MachineObjectReference.FromDescription("LightStripDescription")).First();
                _lightStripModule = lightStripModule.ToModelObject<LightStrip>();
            } catch (Exception e) {
                // hide the exception
                throw new PalInvalidResourceException($"No light strip module available.");
            }

            // The module fields must be assigned before this call, because _BaseInit reads door
            // and fan state through them.
            _BaseInit();
        }

        /// <summary>
        /// For sake of completeness. The service can also be initialized by directly handing over the <see cref="IModule"/> object.
        /// </summary>
        /// <param name="gantryModule"></param>
        public void Initialize(IModule gantryModule) {
            // Only the I/O extension module type is accepted. The light strip is still fetched
            // from the data service.
            if (gantryModule.ModuleTypeName != "IOExtensionModuleDescription")
            {
                throw new PalInvalidResourceException($"Invalid Module for Gantry Configuration specified: {gantryModule}");
            }

            // No fetching necessary
            _ioExtensionModule = Module.GetDataObject(gantryModule).ToModelObject<IOExtensionModule>();

            try
            {
                var lightStripModule = _machineDataService.GetMachineObjects(MachineObjectReference.FromDescription("LightStripDescription")).First();
                _lightStripModule = lightStripModule.ToModelObject<LightStrip>();
            }
            catch (Exception e)
            {
                // hide the exception
                throw new PalInvalidResourceException($"No light strip module available.");
            }
            _BaseInit();
        }
        /// <summary>
        /// Switches on or off the direction fan.
        /// </summary>
        /// <param name="fan"></param>
        /// <param name="value"> <c>true</c> for switching on, <c>false</c> for switching off </param>
        public void SwitchFan(FanResource fan, bool value) {
            // An unknown fan value throws KeyNotFoundException from the dictionary lookup.
            var outputName = _fanToOutput[fan];
            var mdo = _GetChild<VoltageOutputEvent>(outputName).CreateUpdateObject();
            mdo.SignalOn.Value = value;
            _machineDataService.SaveMachineObject(mdo);
        }

        /// <summary>
        /// This method sets the speed of the fan in percent (0-1).
        /// </summary>
        /// <param name="fan"></param>
        /// <param name="setPoint"></param>
        /// <returns></returns>
        public void SetFanSpeed(FanResource fan, double setPoint) {
            var outputName = _fanToOutput[fan];
            var mdo = _GetChild<VoltageOutputEvent>(outputName).CreateUpdateObject();

            // Example: a setPoint of 0.5 gives (12 V - 5 V) * 0.5 + 5 V = 8.5 V. Values outside
            // 0..1 are passed through without clamping, so 1.5 gives 15.5 V.
            mdo.OutputVoltage.QuantityValue = _PercentToQuantity(setPoint, FAN_VOLTAGE_MAX, FAN_VOLTAGE_MIN).QuantityObject;
            _machineDataService.SaveMachineObject(mdo);
        }

        /// <summary>
        /// Switches the Light on or off.
        /// </summary>
        /// <param name="value"></param>
        public void SwitchLight(bool value) {
            var lightStripNewData = _lightStripModule.CreateUpdateObject();
            // Brightness uses the same 0..1 scale as DimLight, so "on" means full brightness.
            lightStripNewData.Brightness.Value = value ? 1 : 0;
            _machineDataService.SaveMachineObject(lightStripNewData);
        }

        /// <summary>
        /// Set a value to the light.
        /// </summary>
        /// <param name="setPoint">in percent (0-1)</param>
        public void DimLight(double setPoint) {
            var lightStripNewData = _lightStripModule.CreateUpdateObject();
            lightStripNewData.Brightness.Value = setPoint;
            _machineDataService.SaveMachineObject(lightStripNewData);
        }

        public void SetLightOperatingMode(LightOperatingMode operatingMode) {
            var lightStripNewData = _lightStripModule.CreateUpdateObject();
            // The enum is stored as its integer value. The LightOperatingMode getter casts it
            // back.
            lightStripNewData.OperatingMode.Value = (int)operatingMode;
            _machineDataService.SaveMachineObject(lightStripNewData);
        }

        public void SetLightToggleInterval(double toggleIntervalInS) {
            var lightStripNewData = _lightStripModule.CreateUpdateObject();
            lightStripNewData.ToggleInterval.Value = toggleIntervalInS;
            _machineDataService.SaveMachineObject(lightStripNewData);
        }

        /// <summary>
        /// Sets the color of the first LED
        /// </summary>
        /// <param name="red">Red value, 0-255</param>
        /// <param name="green">Green value, 0-255</param>
        /// <param name="blue">Blue value, 0-255</param>
        public void SetFirstLightRgb(byte red, byte green, byte blue) {
            var lightStripNewData = _lightStripModule.CreateUpdateObject();
            // The white channel is always written as 0.
            var hexColor = ToHexStringRepresentation(red, green, blue, 0);
            lightStripNewData.FirstColor.Value = hexColor;
            _machineDataService.SaveMachineObject(lightStripNewData);
        }

        public void SetFirstLightColor(Color color) {
            var lightStripNewData = _lightStripModule.CreateUpdateObject();
            // The alpha channel of the colour is ignored.
            var hexColor = ToHexStringRepresentation(color.R, color.G, color.B, 0);
            lightStripNewData.FirstColor.Value = hexColor;
            _machineDataService.SaveMachineObject(lightStripNewData);
        }
        /// <summary>
        /// Sets the color of the second LED
        /// </summary>
        /// <param name="red">Red value, 0-255</param>
        /// <param name="green">Green value, 0-255</param>
        /// <param name="blue">Blue value, 0-255</param>
        public void SetSecondLightRgb(byte red, byte green, byte blue) {
            var lightStripNewData = _lightStripModule.CreateUpdateObject();
            var hexColor = ToHexStringRepresentation(red, green, blue, 0);
            lightStripNewData.SecondColor.Value = hexColor;
            _machineDataService.SaveMachineObject(lightStripNewData);
        }

        public void SetSecondLightColor(Color color) {
            var lightStripNewData = _lightStripModule.CreateUpdateObject();
            var hexColor = ToHexStringRepresentation(color.R, color.G, color.B, 0);
            lightStripNewData.SecondColor.Value = hexColor;
            _machineDataService.SaveMachineObject(lightStripNewData);
        }

        /// <summary>
        /// Sets the door lock SET-Signal (incl. I/O conversion).
        /// Lets the calling party not bother with logical values.
        /// </summary>
        /// <param name="value"></param>
        public void LockDoor(bool value) {
            var mdo = _GetChild<VoltageOutputEvent>(LOCK_DOOR_WRITE).CreateUpdateObject();
            mdo.SignalOn.Value = value;
            _machineDataService.SaveMachineObject(mdo);
        }

        /// <summary>
        /// Gets the Fan state, i.e. running or blocked.
        /// </summary>
        public FanState GetFanState(FanResource fan) {

            var inputName = _fanToInput[fan];
            var outputName = _fanToOutput[fan];

            var input = _GetChild<ADCVoltageInputEvent>(inputName);
            var output = _GetChild<VoltageOutputEvent>(outputName);

            // A switched-off output reports Off whatever the feedback voltage is, so a blocked fan
            // cannot be detected while it is off.
            if (!output.SignalOn.Value)
                return FanState.Off;

            // The feedback voltage is only trusted while the output is on. Outside the running
            // window, the fan reports Blocked.
            if (input.Voltage.QuantityValue > IS_FAN_ON_VOLTAGE_THRESHOLD_LOW.QuantityObject &&
                      input.Voltage.QuantityValue < IS_FAN_ON_VOLTAGE_THRESHOLD_HIGH.QuantityObject)
                return FanState.Running;

            return FanState.Blocked;
        }

        /// <summary>
        /// This variant uses the voltage carried by the data-log event, not a fresh read of the
        /// input. The output is queried only when the voltage is above the high threshold.
        /// </summary>
        private FanState GetFanStateInternal(FanResource fan, Quantity quantityVoltage) {
            // Switch fan is ON.
            if (quantityVoltage.QuantityObject > IS_FAN_ON_VOLTAGE_THRESHOLD_LOW.QuantityObject &&
                quantityVoltage.QuantityObject < IS_FAN_ON_VOLTAGE_THRESHOLD_HIGH.QuantityObject) {
                // Windblock ist released.
                return FanState.Running;
            }

            // If the fan is OFF, the sensor generates a voltage higher than the threshold 3.5 V
            // But at the same time we need to query the status if the Switch fan is already on,
            // to handle the case that only if Fan was ON, "pressing down" analog sensor works
            if (quantityVoltage.QuantityObject > IS_FAN_ON_VOLTAGE_THRESHOLD_HIGH.QuantityObject) {
                // Above the high threshold, an output that is on still falls through to Blocked.
                var outputName = _fanToOutput[fan];
                var output = _GetChild<VoltageOutputEvent>(outputName);
                if (!output.SignalOn.Value)
                    return FanState.Off;
            }

            // This is reached for voltages at or below 1.5 V, for exactly 3.5 V, and for high
            // voltage while the output is on.
            return FanState.Blocked;
        }

        /// <summary>
        /// Gets the current Door state, i.e. open, closed.
        /// </summary>
        public DoorState DoorStatus => _GetChild<TriggeredInputEvent>(LOCK_DOOR_READ).SignalOn.Value ? DoorState.Closed : DoorState.Open;

        /// <summary>
        /// This and the following light properties read the current stored object from the data
        /// service. They do not use the cached _lightStripModule values, which may be older.
        /// </summary>
        public double ActualValueDimLight {
            get {
                IParameterContainer ctr = _machineDataService.GetMachineObject(_lightStripModule.GetReference());
                return (double)ctr.GetParameter("Brightness").Value;
            }
        }

        public Color FirstLightColor {
            get {
                IParameterContainer ctr = _machineDataService.GetMachineObject(_lightStripModule.GetReference());
                var hexValue = (string)ctr.GetParameter("FirstColor").Value;
                var rgb = RGBWColor.FromHexStringRepresentation(hexValue);
                // Alpha is forced to 255, because the stored string carries only colour channels.
                return Color.FromArgb(255, rgb.Red, rgb.Green, rgb.Blue );
            }
        }

        public Color SecondLightColor {
            get {
                IParameterContainer ctr = _machineDataService.GetMachineObject(_lightStripModule.GetReference());
                var hexValue = (string)ctr.GetParameter("SecondColor").Value;
                var rgb = RGBWColor.FromHexStringRepresentation(hexValue);
                return Color.FromArgb(255, rgb.Red, rgb.Green, rgb.Blue);
            }
        }

        public double ToggleIntervalInS {
            get {
                IParameterContainer ctr = _machineDataService.GetMachineObject(_lightStripModule.GetReference());
                return (double)ctr.GetParameter("ToggleInterval").Value;
            }
        }

        public LightOperatingMode LightOperatingMode {
            get {
                IParameterContainer ctr = _machineDataService.GetMachineObject(_lightStripModule.GetReference());
                return (LightOperatingMode)ctr.GetParameter("OperatingMode").Value;
            }
        }

        /// <summary>
        /// Every time, the event log sends an event.
        /// Filtering needs to be done somewhere else.
        /// Maybe something on top of this service.
        /// </summary>
        public event EventHandler<FanStateChangedEventArgs> FanStateChanged;
        public event EventHandler<DoorStateChangedEventArgs> DoorStateChanged;
        public event EventHandler<TemperatureChangedEventArgs> TemperatureInsideChanged;

        /// <summary>
        /// Gets the actual Temperature of the inside cara air.
        /// </summary>
        public Quantity ActualTemperatureInside => new Quantity(_GetChild<TemperatureInputEvent>(TEMPERATURE_INSIDE_READ).Temperature.QuantityValue);

        /// <summary>
        /// Retrieves a child within the module for easy lookup
        /// </summary>
        private T _GetChild<T>(string name) where T : class, IMachineObjectData {
            // SingleOrDefault throws if two children share the name. A missing name passes null on
            // to GetMachineObject.
            return _machineDataService.GetMachineObject(_ioExtensionModule.Children.SingleOrDefault(x => x.ObjectName == name)).ToModelObject<T>();
        }

        /// <summary>
        /// Sets - if initialization is OK - initial status values and subscribes to events for 
        /// pulling
        /// 
        /// 
        /// </summary>
        private void _BaseInit() {
            // The door input is checked before DoorStatus is read, so a missing door input fails
            // with a clear message instead of a null lookup.
            if (_ioExtensionModule.Children.All(x => x.ObjectName != LOCK_DOOR_READ)) {
                throw new PalInvalidResourceException($"No TTLIn1 for IOExtension Module available.");
            }

            // Initial states are captured before subscribing, so events arriving during setup
            // compare against a baseline.
            _oldDoorStatus = DoorStatus;
            // Every FanResource value must have entries in _fanToInput and _fanToOutput, otherwise
            // the lookup here throws.
            foreach (var fanResource in Enum.GetValues(typeof (FanResource)).OfType<FanResource>())
                _oldFanState[fanResource] = GetFanState(fanResource);

            _SubscribePalEvents();
        }

        private Quantity _PercentToQuantity(double percent, Quantity max, Quantity min) {
            // Example: percent 0 gives min (5 V) and percent 1 gives max (12 V).
            return ((max - min) * percent) + min;
        }

        private string ToHexStringRepresentation(int red, int green, int blue, int white) {
            // Each channel becomes two upper-case hex digits separated by ';'. For example, 255,
            // 128, 0, 0 becomes "FF;80;00;00". Values above 255 produce more than two digits.
            return red.ToString("X2") + ";" + green.ToString("X2") + ";" + blue.ToString("X2") + ";" + white.ToString("X2");
        }

        /// <summary>
        /// Subscribes to events that are published by the DataLog
        /// </summary>
        private void _SubscribePalEvents() {
            // The subscription holds a reference to this instance. Dispose removes it.
            _dataLogsToEventsMediator.MachineObjectChangedDataLogReceive += _OnMachineObjectChangedDataLogReceive;
        }

        /// <summary>
        /// Unsubscribes from events that are published by the DataLog
        /// </summary>
        private void _UnsubscribePalEvents() {
            _dataLogsToEventsMediator.MachineObjectChangedDataLogReceive -= _OnMachineObjectChangedDataLogReceive;
        }
        /// <summary>
        /// Check the changing Machine Object and publish in need
        /// </summary>
        private void _OnMachineObjectChangedDataLogReceive(object sender, DataLogMachineObjectEventArgs e)
        {
            _CheckAndFireStateChanged(e);
        }

        #region PAL Event Handling
        private void _CheckAndFireStateChanged(DataLogMachineObjectEventArgs e) {
            if (e.Topic == SubscriptionTopics.Signals) {
                // Matching is case-insensitive and compares the whole object name.
                var name = e.ObjectReference.ObjectName.ToUpper();
                if (_fanToInput.Values.Any(x => x.ToUpper() == name)) {
                    // The fan is looked up from its feedback input channel name.
                    var fan = _fanToInput.First(x => x.Value.ToUpper() == name).Key;

                    // Only Voltage parameter updates carrying a Quantity are evaluated. Other
                    // parameters of a fan input are ignored.
                    if (e.ParameterValue is Telbezo.Palplus.Base.Units.Quantity && e.ParameterName.Equals("Voltage")) {
                        var oldState = _oldFanState[fan];
                        var quantity = new Quantity((Telbezo.Palplus.Base.Units.Quantity)e.ParameterValue);
                        var newState = GetFanStateInternal(fan, quantity);
                        // Fire event only if the state changed
                        if (FanStateChanged != null && oldState != newState) {
                            _oldFanState[fan] = newState;
                            FanStateChanged(this, new FanStateChangedEventArgs(fan, newState));
                        }
                    }
                }
                else if (name == LOCK_DOOR_READ.ToUpper()) {
                    // The door state is re-read from the data service rather than taken from the
                    // event payload.
                    var doorState = DoorStatus;

                    // Door events follow the same rule as fans: the baseline changes only when a
                    // subscriber is notified.
                    if (DoorStateChanged != null && _oldDoorStatus != doorState) {
                        _oldDoorStatus = doorState;
                        DoorStateChanged(this, new DoorStateChangedEventArgs(doorState));
                    }

                }
            }

            // No change filtering is applied here. Every matching sensor update with a double
            // value raises the event.
            if (TemperatureInsideChanged != null && e.Topic == SubscriptionTopics.Temperatures && e.ObjectReference.ObjectName == TEMPERATURE_INSIDE_READ && e.ParameterValue is Double) {
                // The raw double is assumed to be in degrees Celsius.
                TemperatureInsideChanged(this, new TemperatureChangedEventArgs(new Quantity((Double)e.ParameterValue, "°C")));
            }
        }
        #endregion

        public void Dispose() {
            // This only detaches the data-log handler. Callers subscribed to this service's events
            // are not cleared.
            _UnsubscribePalEvents();
        }

        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
