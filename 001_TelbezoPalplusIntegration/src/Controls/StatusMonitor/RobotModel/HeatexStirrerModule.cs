namespace Telbezo.Palplus.Integration.Controls.StatusMonitor.RobotModel
{
    using PalPlus.Drivers;
    using Telbezo.Palplus.Integration.Controls.StatusMonitor.RobotModel.Automation;
    using Telbezo.Palplus.Integration.Controls.StatusMonitor.RobotModel.Interop;

    /// <summary>
    /// The HeatexStirrer model.
    /// </summary>
    internal class HeatexStirrerModule : Module
    {
        /// <summary>
        /// Module Constructor .
        /// </summary>
        public HeatexStirrerModule() 
        {
        }
    }
}
