namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.LocalTerminal.Application.Main;
    using Telbezo.Palplus.LocalTerminal.Application.Utilities;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// This is the <see cref="IScreenModel"/> which represents information about this terminal and access level.
    /// This information is obtained by <see cref="TerminalController"/> and transfered to this screen.<br/>
    /// The respective <see cref="AboutScreenView"/> will display the data from this model.
    /// </summary>
    public class AboutScreenModel : ApplicationScreenModelBase
    {
        #region logger

        private static readonly Logger logger = LogManager.GetLogger(typeof(AboutScreenModel).FullName);
        #endregion
        #region constants

        /// <summary>
        /// Shows that the basic information changed.
        /// </summary>
        public const string InfoChanged = "Info";

        #endregion

        #region fields

        /// <summary>
        /// Contains general information about the system like build number.
        /// </summary>
        private ISystemInformation systemInformation;

        /// <summary>
        /// The list of version information.
        /// </summary>
        private List<AboutScreenVersionInfo> versionInformations = new List<AboutScreenVersionInfo>();
        #endregion
        #region constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="AboutScreenModel" /> class.
        /// </summary>
        public AboutScreenModel()
        {
            // Next page is offered only to roles that share a flag with the basic user level. Once
            // offered, it is always executable.
            this.NextPageUserAction = new GenericUserAction()
            {
                Name = "Next",
                Text = TerminalResources.MenuItem_NextStep,
                IsAvailableMethod = () => this.HasRequiredAccessLevel(AccessLevels.LaboratoryAssistant),
                IsExecutableMethod = () => true,
                ActionMethod = () => this.ExcuteNextPage(),
            };
        }
        #endregion

        #region AbstractScreenModel members

        public System.Drawing.Image LogoImage
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the Status Text.
        /// </summary>
        /// <value>
        /// The Status Text.
        /// </value>
        public override string StatusText
        {
            get
            {
                return TerminalResources.StatusText_About;
            }
        }

        public bool ShowCopyrightInformation
        {
            get
            {
                // Read from the global terminal settings on every access, not cached.
                return TerminalSettings.Instance.ScreenConfiguration.ShowCopyright;
            }
        }
        #endregion

        public IUserAction NextPageUserAction { get; private set; }

        public IEnumerable<AboutScreenVersionInfo> VersionInformations
        {
            get
            {
                return this.versionInformations;
            }
        }

        #region AbstractScreenModel funcs
        /// <summary>
        /// Informs the screen model that it has been shown.
        /// </summary>
        protected override void HandleScreenShown(object sender, EventArgs e)
        {
            // Without a controller nothing is loaded, so the list and the logo keep their previous
            // values.
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }
            
            // set image respective to robot
            var robotarm = controller.DefaultRobotArmModel;
            // The logo follows the type of the default robot arm model. Any other type, or none,
            // gets the generic logo.
            if (robotarm is RobotArmLsiModel)
            {
                this.LogoImage = controller.ImageLocator.GetImageByName("AboutScreenLogoLSI");
            }
            else if (robotarm is RobotArmDsiModel)
            {
                this.LogoImage = controller.ImageLocator.GetImageByName("AboutScreenLogoDSI");
            }
            else if (robotarm is RobotArmRsiModel)
            {
                this.LogoImage = controller.ImageLocator.GetImageByName("AboutScreenLogoRSI");
            }
            else
            {
                this.LogoImage = controller.ImageLocator.GetImageByName("AboutScreenLogo");
            }

            // get all information only once 
            this.versionInformations.Clear();

            // The list is rebuilt on every show, and the Clear above keeps rows from doubling when
            // the screen is shown again. With Undefined system information the rows keep the empty
            // values from the AboutScreenVersionInfo constructor, and the serial number row is
            // left out.
            if (this.systemInformation != SystemInformation.Undefined)
            {
                this.versionInformations.Add(new AboutScreenVersionInfo() { VersionDescription = TerminalResources.FieldName_DeviceName, VersionInfo = this.systemInformation.Name });
                this.versionInformations.Add(new AboutScreenVersionInfo() { VersionDescription = TerminalResources.FieldName_ProductVersion, VersionInfo = this.systemInformation.ProductVersion });
                this.versionInformations.Add(new AboutScreenVersionInfo() { VersionDescription = TerminalResources.FieldName_BuildVersion, VersionInfo = string.Format("{0}.{1}.{2}.{3}", this.systemInformation.SoftwareVersion.Major, this.systemInformation.SoftwareVersion.Minor, this.systemInformation.SoftwareVersion.Build, this.systemInformation.SoftwareVersion.Revision) });
                this.versionInformations.Add(new AboutScreenVersionInfo() { VersionDescription = TerminalResources.FieldName_Build, VersionInfo = this.systemInformation.ChangeSet, IsAvailableMethod = () => true });
                this.versionInformations.Add(new AboutScreenVersionInfo() { VersionDescription = TerminalResources.FieldName_SerialNumber, VersionInfo = this.systemInformation.SerialNumber });
            }
            else
            {
                this.versionInformations.Add(new AboutScreenVersionInfo() { VersionDescription = TerminalResources.FieldName_DeviceName });
                this.versionInformations.Add(new AboutScreenVersionInfo() { VersionDescription = TerminalResources.FieldName_ProductVersion });
                this.versionInformations.Add(new AboutScreenVersionInfo() { VersionDescription = TerminalResources.FieldName_BuildVersion });
                this.versionInformations.Add(new AboutScreenVersionInfo() { VersionDescription = TerminalResources.FieldName_Build, IsAvailableMethod = () => true });
            }

            // A PalException while reading settings only logs a warning and leaves the IP row out;
            // other exceptions propagate.
            SystemSettings systemSettings = null;
            try
            {
                systemSettings = controller.MachineServices.MaintenanceService.GetSystemSettings();
            }
            catch (PalException ex)
            {
                logger.Warn(string.Format("GetSystemSettings failed: Message: {0}, Stack: {1}", ex.Message, ex.StackTrace));
            }

            if (systemSettings != null)
            {
                // The IP address row always comes last, after the version rows.
                string ipAddress = systemSettings.Network.IPAddress.ToString();
                this.versionInformations.Add(new AboutScreenVersionInfo() { VersionDescription = TerminalResources.FieldName_IpAddress, VersionInfo = ipAddress });
            }

            // Makes Next the default key action each time the screen is shown.
            this.DefaultUserAction = this.NextPageUserAction;

            // Raised after the list is complete, so a refresh sees every row; the change is
            // signalled under the InfoChanged name.
            this.OnPropertyChanged(AboutScreenModel.InfoChanged); //// update view
        }

        /// <summary>
        /// Informs the screen model that it has been Activated 
        /// The screenmodel is added to the stack and the screeview is the toppest one. 
        /// This is the actual screen.
        /// Do not call this method manually, use <see cref="ITerminalController.ActivateNextScreen"/>.
        /// This method is meant to be overridden.
        /// </summary>
        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Informs the screen model that it has been Deactivated.
        /// The screenmodel is removed to the stack and the screeview is hidden. 
        /// Do not call this method manually, use <see cref="ITerminalController.ActivatePreviousScreen"/>.
        /// This method is meant to be overridden.
        /// </summary>
        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// System information is fetched once, when the screen is created, and is not fetched again
        /// on each show. A PalOperationFailedException falls back to SystemInformation.Undefined,
        /// so the shown handler fills placeholder rows; other exceptions propagate.
        /// </summary>
        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }

            try
            {
                this.systemInformation = controller.MachineServices.DataService.GetSystemInformation();
            }
            catch (PalOperationFailedException ex)
            {
                logger.Error(CultureInfo.InvariantCulture, "Can not access machine resoures: " + ex.Message);
                this.systemInformation = SystemInformation.Undefined;
            }
        }
        #endregion

        /// <summary>
        /// Executes the action for the next page.
        /// </summary>
        private void ExcuteNextPage()
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }

            // Each call pushes a new module versions screen with a fresh model.
            controller.ActivateNextScreen(new ModuleVersionsScreenView(), new ModuleVersionsScreenModel());
        }

        /// <summary>
        /// Gets a value indicating whether this instance has required access level.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has required access level; otherwise, <c>false</c>.
        /// </value>
        private bool HasRequiredAccessLevel(AccessLevels requiredRole)
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return false;
            }

            // Bitwise test that is true when the user role shares any flag with requiredRole. It
            // is false without a controller.
            return (controller.UserRole & requiredRole) > 0;
        }

        #region sub classes

        /// <summary>
        /// Encapsulates a version identification string for a SW component.
        /// </summary>
        public class AboutScreenVersionInfo
        {
            /// <summary>
            /// The is available method.
            /// </summary>
            private Func<bool> isAvailable = () => true;

            /// <summary>
            /// Initializes a new instance of the <see cref="AboutScreenVersionInfo"/> class.
            /// </summary>
            public AboutScreenVersionInfo()
            {
                // Empty strings rather than null, so rows without data show blank values.
                this.VersionDescription = string.Empty;
                this.VersionInfo = string.Empty;
            }

            /// <summary>
            /// Gets or sets the version description.
            /// </summary>
            /// <value>
            /// The version description.
            /// </value>
            public string VersionDescription { get; set; }

            /// <summary>
            /// Gets or sets the version information.
            /// </summary>
            /// <value>
            /// The version info.
            /// </value>
            public string VersionInfo { get; set; }

            /// <summary>
            /// Gets a value indicating whether this instance is available or not.
            /// </summary>
            /// <value>
            /// <c>true</c> if this instance is available; otherwise, <c>false</c>.
            /// </value>
            public bool IsAvailable
            {
                get
                {
                    // Rows are available by default. IsAvailableMethod must not be set to null, or
                    // this getter throws a NullReferenceException.
                    return this.isAvailable.Invoke();
                }
            }

            /// <summary>
            /// Sets the is available method.
            /// </summary>
            /// <value>
            /// The is available method.
            /// </value>
            public Func<bool> IsAvailableMethod
            {
                set
                {
                    this.isAvailable = value;
                }
            }
        }
        #endregion
    }
}
