namespace Telbezo.Palplus.Integration.Controls.StatusMonitor.RobotModel
{
    using PalPlus.Drivers;
    using Telbezo.Palplus.Integration.Controls.StatusMonitor.RobotModel.Automation;
    using Telbezo.Palplus.Integration.Controls.StatusMonitor.RobotModel.Interop;

    /// <summary>
    /// The Agitator model.
    /// </summary>
    internal class AgitatorModule : Module
    {
        /// <summary>
        /// Module Constructor .
        /// </summary>
        public AgitatorModule() 
        {
        }
    }
}
