/*
 * Exposes the gantry's fans, lights, door lock and inside temperature by forwarding each call to
 * an IO extension gantry implementation that Initialize creates. Initialize must run while
 * connected before any other member; until then, and again after a disconnect or Dispose, the
 * inner service is null and each gantry call takes GantryChecker's not-available path. Each
 * forwarded call runs through a short-lived GantryChecker, which checks that the inner service
 * exists and hands PalExceptions from it to RaiseDriverException. Fan, door and temperature events
 * of the inner service are re-raised with this object as sender.
 */
using System;
using System.Drawing;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Gantry;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Remote;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Gantry
{
    internal sealed class PalPlusGantryConfigurationService : ServiceBase, IPalPlusGantryConfigurationService
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        private readonly IMachineControlService _machineControlService;
        private readonly IDataLogsToEventsMediator _dataLogsToEventsMediator;
        private readonly IMachineDataService _machineDataService;

        /// <summary>
        /// Inner gantry implementation: null until Initialize(IModule) creates it, and set back to
        /// null by _Unsubscribe on disconnect or Dispose. GantryChecker treats null as the gantry
        /// not being available.
        /// </summary>
        private IPalPlusGantryConfigurationService _palPlusGantryConfigurationService;

		public PalPlusGantryConfigurationService(PalPlusDriver driver) : base(driver)
		{
		    // The three platform services are resolved once here and handed to each inner service
		    // that Initialize creates.
		    _machineControlService = GetPalPlusService<IMachineControlService>();
            _dataLogsToEventsMediator = GetPalPlusService<IDataLogsToEventsMediator>();
            _machineDataService = GetPalPlusService<IMachineDataService>();

            // Stays subscribed for the object's lifetime and is removed only in Dispose, so a
            // disconnect clears the inner gantry service.
            MachineRemoteService.ConnectionStateChanged += _OnConnectionChanged;
		}

        #region gantry class

        /// <summary>
        /// Checks, if the gantry is available before executing and checks if there is an exception, 
        /// which should be shown to the user as a message (PalException) instead of an driver exception.
        /// </summary>
        private class GantryChecker : ServiceBase, IDisposable
        {
            public GantryChecker(IPalPlusDriverInternal driver, IMachineRemoteService machineRemoteService) : base(driver, machineRemoteService)
            {
            }

            /// <summary>
            /// Runs the action only after the presence check. A PalException from the action goes
            /// to RaiseDriverException instead of propagating, while other exception types pass
            /// through unchanged.
            /// </summary>
            public void ExecuteOnGantry(IPalPlusGantryConfigurationService gantryService, Action action)
            {
                _CheckForGantry(gantryService);
                try
                {
                    action();
                }
                catch (PalException exception)
                {
                    RaiseDriverException(exception);
                }
            }

            public T ExecuteOnGantry<T>(IPalPlusGantryConfigurationService gantryService, Func<T> action)
            {
                _CheckForGantry(gantryService);
                try
                {
                    return action();
                }
                catch (PalException exception)
                {
                    RaiseDriverException(exception);
                }
                // Reached only when the action threw a PalException and RaiseDriverException
                // returned; the caller then gets default(T), e.g. 0 for the double properties.
                return default(T);
            }

            private void _CheckForGantry(IPalPlusGantryConfigurationService gantryService)
            {
                // A null service means Initialize has not run or the connection has dropped since.
                // CheckConnected runs first, so the connection check gets its chance to report
                // before the not-available exception is raised.
                if (gantryService == null)
                {
                    CheckConnected();
                    RaiseDriverException(new PalResourceNotAvailableException("Gantry not available"));
                }
            }

            public void Dispose()
            {
            }
        }

        #endregion

        /// <summary>
        /// Locates the gantry module through machine objects looked up by description. The first
        /// IOExtensionModuleDescription object supplies the module reference, and a
        /// LightStripDescription object must also exist, though only its presence is checked. The
        /// reference is resolved through the configuration service and passed on to
        /// Initialize(IModule).
        /// </summary>
        public void Initialize()
        {
            CheckConnected();
            var configurationService = Driver.Services.GetService<IPalPlusConfigurationService>();
            var moduleData = _machineDataService.GetMachineObjects(MachineObjectReference.FromDescription("IOExtensionModuleDescription")).FirstOrDefault();
            var lightStripData = _machineDataService.GetMachineObjects(MachineObjectReference.FromDescription("LightStripDescription")).FirstOrDefault();
            if (moduleData == null || lightStripData == null)
                RaiseDriverException(new PalInvalidResourceException(string.Format("No Module for Gantry Configuration available.")));
            var gantryModuleReference = moduleData.GetReference();
            var gantryModule = configurationService.GetModule(new ModuleReference(gantryModuleReference));
            Initialize(gantryModule);
        }

        /// <summary>
        /// Can also be called directly with an already resolved module. Any exception from
        /// constructing or initializing the inner service is reported through
        /// RaiseInternalDriverError.
        /// </summary>
        public void Initialize(IModule gantryModule)
        {
            CheckConnected();
            try
            {
                _palPlusGantryConfigurationService = new IoExtensionPalPlusGantryConfigurationService(_machineDataService, _machineControlService, _dataLogsToEventsMediator);
                _palPlusGantryConfigurationService.Initialize(gantryModule);
            }
            catch (Exception exception)
            {
                RaiseInternalDriverError(exception);
            }
            // Handlers are attached only after the try block, so they go onto a service whose
            // Initialize has returned.
            _palPlusGantryConfigurationService.FanStateChanged += _FireFanStateChanged;
            _palPlusGantryConfigurationService.DoorStateChanged += _FireDoorStateChanged;
            _palPlusGantryConfigurationService.TemperatureInsideChanged += _FireTemperatureChanged;
        }

        /// <summary>
        /// Like every gantry member below, each call builds a fresh GantryChecker, so the null
        /// check reads the field at call time; the lambda reads the field again when it runs.
        /// </summary>
        public void SwitchFan(FanResource fan, bool value)
        {
            using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
            {
                gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.SwitchFan(fan, value));
            }
        }

        public void SetFanSpeed(FanResource fan, double setPoint)
        {
            using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
            {
                gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.SetFanSpeed(fan, setPoint));
            }
        }

        public void SwitchLight(bool value)
        {
            using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
            {
                gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.SwitchLight(value));
            }
        }

        public void DimLight(double setPoint)
        {
            using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
            {
                gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.DimLight(setPoint));
            }
        }

        public void SetFirstLightRgb(byte red, byte green, byte blue)
        {
            using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
            {
                gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.SetFirstLightRgb(red, green, blue));
            }
        }

        public void SetFirstLightColor(Color color)
        {
            using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
            {
                gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.SetFirstLightColor(color));
            }
        }

        public void SetSecondLightRgb(byte red, byte green, byte blue)
        {
            using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
            {
                gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.SetSecondLightRgb(red, green, blue));
            }
        }

        public void SetLightToggleInterval(double toggleInterval)
        {
            using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
            {
                gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.SetLightToggleInterval(toggleInterval));
            }
        }

        public void SetLightOperatingMode(LightOperatingMode operatingMode)
        {
            using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
            {
                gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.SetLightOperatingMode(operatingMode));
            }
        }

        public void SetSecondLightColor(Color color)
        {
            using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
            {
                gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.SetSecondLightColor(color));
            }
        }

        public void LockDoor(bool value)
        {
            using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
            {
                gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.LockDoor(value));
            }
        }

        /// <summary>
        /// Value-returning members use the generic overload, so after a handled PalException they
        /// yield default values instead of a gantry reading.
        /// </summary>
        public FanState GetFanState(FanResource fan)
        {
            using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
            {
                return gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.GetFanState(fan));
            }
        }

        public DoorState DoorStatus
        {
            get
            {
                using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
                {
                    return gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.DoorStatus);
                }
            }
        }

        public double ActualValueDimLight
        {
            get
            {
                using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
                {
                    return gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.ActualValueDimLight);
                }
            }
        }

        public Color FirstLightColor
        {
            get
            {
                using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
                {
                    return gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.FirstLightColor);
                }
            }
        }

        public Color SecondLightColor
        {
            get
            {
                using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
                {
                    return gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.SecondLightColor);
                }
            }
        }

        public double ToggleIntervalInS
        {
            get
            {
                using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
                {
                    return gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.ToggleIntervalInS);
                }
            }
        }

        public Quantity ActualTemperatureInside
        {
            get
            {
                using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
                {
                    return gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.ActualTemperatureInside);
                }
            }
        }

        public LightOperatingMode LightOperatingMode
        {
            get
            {
                using (var gantryChecker = new GantryChecker(Driver, MachineRemoteService))
                {
                    return gantryChecker.ExecuteOnGantry(_palPlusGantryConfigurationService, () => _palPlusGantryConfigurationService.LightOperatingMode);
                }
            }
        }

        public event EventHandler<FanStateChangedEventArgs> FanStateChanged;

        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot cause a null invocation. The sender becomes
        /// this object rather than the inner service.
        /// </summary>
        private void _FireFanStateChanged(object sender, FanStateChangedEventArgs eventArgs)
        {
            var handler = FanStateChanged;
            if (handler != null) handler(this, eventArgs);
        }

        public event EventHandler<DoorStateChangedEventArgs> DoorStateChanged;

        /// <summary>
        /// Same forwarding pattern as _FireFanStateChanged, for door events.
        /// </summary>
        private void _FireDoorStateChanged(object sender, DoorStateChangedEventArgs eventArgs)
        {
            var handler = DoorStateChanged;
            if (handler != null) handler(this, eventArgs);
        }

        public event EventHandler<TemperatureChangedEventArgs> TemperatureInsideChanged;

        /// <summary>
        /// Same forwarding pattern as _FireFanStateChanged, for temperature events.
        /// </summary>
        private void _FireTemperatureChanged(object sender, TemperatureChangedEventArgs eventArgs)
        {
            var handler = TemperatureInsideChanged;
            if (handler != null) handler(this, eventArgs);
        }

        /// <summary>
        /// Detaches the forwarding handlers, disposes the inner service if it implements
        /// IDisposable, and clears the field. It returns at once when the field is already null, so
        /// a Dispose after a disconnect does nothing twice. Afterwards gantry calls fail the
        /// GantryChecker check until Initialize runs again.
        /// </summary>
        private void _Unsubscribe()
        {
            if (_palPlusGantryConfigurationService == null)
                return;
            _palPlusGantryConfigurationService.FanStateChanged -= _FireFanStateChanged;
            _palPlusGantryConfigurationService.DoorStateChanged -= _FireDoorStateChanged;
            _palPlusGantryConfigurationService.TemperatureInsideChanged -= _FireTemperatureChanged;
            var disposable = _palPlusGantryConfigurationService as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            _palPlusGantryConfigurationService = null;
        }

        /// <summary>
        /// Only the Disconnected state acts; other connection states leave the inner service in
        /// place.
        /// </summary>
        private void _OnConnectionChanged(object sender, ConnectionStateEventArgs e)
        {
            if (e.State == ConnectionState.Disconnected)
            {
                _Unsubscribe();
            }
        }

        /// <summary>
        /// Clears the inner service first, then removes the connection subscription made in the
        /// constructor; the null check guards that removal.
        /// </summary>
        public void Dispose()
        {
            _Unsubscribe();
            if (MachineRemoteService != null)
                MachineRemoteService.ConnectionStateChanged -= _OnConnectionChanged;
        }
    }
}
