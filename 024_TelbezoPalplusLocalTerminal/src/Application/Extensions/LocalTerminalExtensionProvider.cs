/*
 * Announces, through the assembly-level ExtensionProvider attribute, a provider that hands the
 * terminal its built-in menu options. The registry's Initialize asks each provider for its list
 * and keeps the entries in the order they are returned. IsCoreExtension marks this provider's
 * options as core. Each call builds new option objects, so no two callers share instances.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Base.Extensions;
using Telbezo.Palplus.LocalTerminal.Application.Extensions;
using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;

[assembly: ExtensionProvider("LocalTerminalExtensions", typeof(LocalTerminalExtensionProvider))]

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    /// <summary>
    /// Provides the menu options of the terminal's own module screens.
    /// </summary>
    public class LocalTerminalExtensionProvider : ITerminalExtensionProvider
    {
        /// <summary>
        /// Always true for this provider.
        /// </summary>
        public bool IsCoreExtension
        {
            get { return true; }
        }

        public IEnumerable<ITerminalExtension> GetLocalTerminalExtensions()
        {
            // The registry keeps this order, so its lookups return options in the order listed
            // here. A new built-in screen's option has to be added to this array to be offered;
            // the PluginLight options come from that sub-namespace.
            return new ITerminalExtension[]
            {
                new CalibrateDeCapperMenuOption(),
                new CalibrateDriveScreenMenuOption(),
                new CalibrateTemperatureControlScreenMenuOption(),
                new CalibrateToolScreenMenuOption(),
                new ChangeDilutorSyringeScreenMenuOption(),
                new ChangeNeedleAndPlungerScreenMenuOption(),
                new ChangeNeedleScreenMenuOption(),
                new ChangePlungerScreenMenuOption(),
                new ChangeSyringeScreenMenuOption(),
                new ChangeToolManuallyScreenMenuOption(),
                new CheckParkSlotTeachingScreenMenuOption(),
                new CheckTeachingScreenMenuOption(),
                new CheckToolCalibrationScreenMenuOption(),
                new ConfigureCollisionAvoidanceSystemMenuOption(),
                new ExportDeviceConfigScreenMenuOption(),
                new ImportDeviceConfigScreenMenuOption(),
                new MaintainToolNeedleScreenMenuOption(),
                new MountUnmountTeachAdapterScreenMenuOption(),
                new PersistDeviceConfigScreenMenuOption(),
                new ReleaseToolManuallyScreenMenuOption(),
                new RenameSyringeTypeScreenMenuOption(),
                new SetPenetrationDepthScreenMenuOption(),
                new SetSpmeConfigurationScreenMenuOption(),
                new SetStackMagnetPlateLocationMenuOption(),
                new SetSyringeAdapterScreenMenuOption(),
                new SetupPalModuleMenuOption(),
                new TeachEjectPositionScreenMenuOption(),
                new TeachModuleScreenMenuOption(),
                new TeachParkstationScreenMenuOption(),
                new TeachShutdownPositionScreenMenuOption(),
                new TeachStandbyPositionScreenMenuOption(),
                new PluginLight.RemovePluginLightModuleMenuOption(),
                new PluginLight.SetupPluginLightLantronixModuleMenuOption(),
                new PluginLight.SetupPluginLightNetworkAndLantronixModuleMenuOption(),
                new PluginLight.SetupPluginLightNetworkModuleMenuOption(),
                new PluginLight.ShowPluginLightSerialInformationMenuOption(),
            };
        }
    }
}
