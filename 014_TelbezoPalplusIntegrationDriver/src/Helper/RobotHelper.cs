using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Activities;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Implementation.Configuration;

namespace Telbezo.Palplus.Integration.Driver.Helper
{
    /// <summary>
    /// Wraps facilities related to a robot control. This helper extends the core API to simplify access to tools-related 
    /// functionality. This helper returns an ActivityHelper that can be used to execute Activities without explicitly 
    /// creating a new DirectExecutionSession. 
    /// </summary>
    /// <remarks>The Robot Helper is obsolete. Please use the Driver.GetRobot() function to perform
    /// tasks such as executing activities, reset the robot and begin an exchange process to change syringes.</remarks>
    [Obsolete("do not use this class directly. use the Driver.GetRobot() function")]
    public class RobotHelper: IDisposable, IRobotHelper
    {
        private readonly PalPlusDriver _driver;
        private readonly IPalPlusDirectService _directService;

        public IPalPlusConfigurationService Configuration { get; private set; }

        public IPalPlusSchedulerService Scheduler { get; private set; }

        /// <summary>
        /// Creates a new RobotHelper attached to the specified driver
        /// </summary>
        /// <param name="driver">Your PalPlusDriver instance</param>
        internal RobotHelper(IPalPlusDriver driver)
        {
            if (driver == null)
            {
                throw new ArgumentNullException("driver");
            }
            
            this._driver = (PalPlusDriver)driver;

            this.Configuration = driver.Services.GetConfigurationService();

            // The scheduler exists only in script API mode, so Scheduler stays null otherwise.
            if (this._driver.TypeAndMode.HasFlag(DriverApiType.ScriptApi))
            {
                this.Scheduler = driver.Services.GetSchedulerService();
            }

            if (this._driver.TypeAndMode.HasFlag(DriverApiType.DirectApi)) 
            {
                // Without the direct API flag _directService stays null, and Activities then fails
                // with NullReferenceException.
                this._directService = driver.Services.GetDirectExecutionService();
            }
        }

        /// <summary>
        /// No need to dipose it manually.
        /// </summary>
        ~RobotHelper()
        {
            // The finalizer also closes the session, but it runs on the finalizer thread at an
            // unpredictable time.
            Dispose();
        }

        public void Dispose()
        { 
            // This will close the session that was explicitly created by RobotHelper.
            // This allows RobotHelper to be used like PalDirectSession who can hold
            // a session for nested activities with many Execute() invocations.
            // 
            // This would be problematic if the RobotHelpers' Session kept revalidating.
            // Therefore we will be only putting this effort in when robot helper was disposed.
            ActivitiesCloseSession();
        }

        /// <summary>
        /// clear Activity-Session
        /// </summary>
        internal void Clear()
        {
            if (this._activityHelper != null)
            {
                var session = this._activityHelper.Session;
                // set activity helper to null as soon as possible. session.Dispose() will cause the
                // OnSessionInvalidated event to be triggered which will write or write to _activityHelper.
                this._activityHelper = null;
                // The field is cleared before Dispose so the invalidation handler sees null and
                // cannot re-enter this path.
                session.Dispose();
            }
        }


      
        private ActivityExecutionHelper _activityHelper;


        /// <summary>
        /// This is a convenience wrapper for executing activities. 
        /// </summary>
        /// <remarks>This method will return a DirectExecutionSession created on-demand that will automatically lock/unlock
        /// the system. </remarks>
        public ActivityExecutionHelper Activities
        {
            get
            {
                if (this._activityHelper == null)
                {
                    // Cannot be true for instances made through the constructor, which rejects a
                    // null driver.
                    if (this._driver == null)
                    {
                        throw new DriverException("RobotHelper must be instantiated using the Driver!");
                    }
                    var activitySessionLeft = this._directService.CreateExecutionSession("RobotHelper activity Helper");
                    // When the session is invalidated, the helper is dropped so the next access
                    // creates a fresh session.
                    activitySessionLeft.OnSessionInvalidated += (sender, args) =>
                    {
                        this._activityHelper = null;
                        activitySessionLeft.Dispose();
                    };
                    this._activityHelper = new ActivityExecutionHelperLockable(activitySessionLeft, this._directService);
                }
                return this._activityHelper;
            }
        }

        /// <summary>
        /// This method will dispose the attached DirectExecutionSession. Any open activities associated with this
        /// session will remain open.
        /// </summary>
        public void ActivitiesCloseSession()
        {
            if (this._activityHelper != null)
            {
                var session = this._activityHelper.Session;
                // set activity helper to null as soon as possible. session.Dispose() will cause the
                // OnSessionInvalidated event to be triggered which will write or write to _activityHelper.
                this._activityHelper = null;
                session.Dispose();
            }
        }

        /// <summary>
        /// Creates an helper that simplifies syringe exchanges;
        /// </summary>
        /// <param name="resource">The resource to use for changing the syringe.</param>
        /// <returns>An IDisposable that must be destroyed for the exchange to take place</returns>
        public SyringeExchangeHelper GetSyringeExchangeHelper(PalPlusResourceType resource)
        {
            return new SyringeExchangeHelper(this._driver, resource);
        }


       
        /// <summary>
        /// Shows the PAlPlus Information Center (RIC)
        /// </summary>
        public void ShowsRobotInformationCenter()
        {
            this._driver.RobotInformationCenter.ShowInformationCenter();
        }

        /// <summary>
        /// Resets all Robot Modules
        /// </summary>
        /// <exception cref="DriverException">Throws an exception if there is an issue with this client API object.</exception>
        /// <exception cref="DriverTimeoutException">The driver has timed out.</exception>
        public void Reset()
        {
            if (this._driver == null)
            {
                // Cannot be true for instances made through the constructor, which rejects a null
                // driver.
                throw new DriverException("RobotHelper must be incapacitated using the Driver!");
            }
            this._driver.Remote.ResetRobot();
        }


        public IEnumerable<GasChromatograph> GCs
        {
            get
            {
                return Configuration.QueryModules<GasChromatograph>();
            }
        }

        public IEnumerable<LC> LCs
        {
            get
            {
                return Configuration.QueryModules<LC>();
            }
        }

        private WashstationHelper washStations;
        public WashstationHelper WashStations
        {
            get
            {
                // Created lazily on first use and then reused for the life of this helper.
                if (washStations == null)
                {
                    washStations = new WashstationHelper(this);
                }
                return washStations;
            }
        }
        private ToolsHelper tools;
        public ToolsHelper Tools
        {
            get
            {
                if (tools == null)
                {
                    tools = new ToolsHelper(this);
                }
                return tools;
            }
        }

        public IEnumerable<IInjector> Injectors
        {
            get
            {
                return Configuration.QueryModules<IInjector>();
            }
        }

        public IEnumerable<IAgitator> Agitators
        {
            get
            {
                return Configuration.QueryModules<IAgitator>();
            }
        }

        private TrayHelper trays;
        public TrayHelper Trays
        {
            get
            {
                if (trays == null)
                {
                    trays = new TrayHelper(this);
                }
                return trays;
            }
        }
    }
}
