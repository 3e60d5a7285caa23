/*
 * Forwards older utility calls to the driver's robot, with each member marked Obsolete and naming
 * its replacement. The constructor casts the given IPalPlusDriver to the concrete PalPlusDriver
 * and keeps it. Each method then either calls Reset on that driver or hands off to
 * driver.Robot.Activities after null checks on required arguments.
 */
using System;

using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation;

namespace Telbezo.Palplus.Integration.Driver
{
    [Obsolete("use Driver.GetRobot().Activities")]
    public class UtilityActivitiesHelper
    {
        private readonly PalPlusDriver driver;

        [Obsolete("use Driver.GetRobot().Activities")]
        public UtilityActivitiesHelper(IPalPlusDriver driver)
        {
            // A driver that is not a PalPlusDriver throws InvalidCastException here; a null driver
            // passes the cast and fails only at the first method call.
            this.driver = (PalPlusDriver)driver;
        }
        
        [Obsolete("use Driver.GetRobot().Reset()")]
        public void Reset()
        {
            driver.Reset();
        }

        [Obsolete("use Driver.GetRobot().Reset()")]
        public void Reset(PalPlusResourceType head)
        {
            // The head argument is ignored, so all three Reset overloads do the same full driver
            // reset.
            driver.Reset();
        }

        [Obsolete("use Driver.GetRobot().Reset()")]
        public void ResetDualHead()
        {
            driver.Reset();
        }

        [Obsolete("use Driver.GetRobot().Activities.Beep()")]
        public void Beep(Quantity frequency, Quantity duration)
        {
            // Only frequency is checked; duration is passed on as given.
            if (frequency == null) throw new ArgumentNullException("frequency");
            driver.Robot.Activities.Beep(frequency, duration);
        }

        [Obsolete("use Driver.GetRobot().Activities.ChangeTool()")]
        public void ChangeTool(IModuleReference tool, PalPlusResourceType head)
        {
            if (tool == null) throw new ArgumentNullException("tool");
            // The head argument is not forwarded; ChangeTool receives only the tool.
            driver.Robot.Activities.ChangeTool(tool);
        }

        [Obsolete("use Driver.GetRobot().Activities.SetTemperature()")]
        public void SetTemperature(IModuleReference targetModule, Quantity temperature, Quantity tolerance, bool? monitorTemperature, bool? wait)
        {
            if (targetModule == null) throw new ArgumentNullException("targetModule");
            if (temperature == null) throw new ArgumentNullException("temperature");
            // Tolerance, monitorTemperature and wait are not checked and may be passed on as null.
            driver.Robot.Activities.SetTemperature(targetModule, temperature, tolerance, monitorTemperature, wait);
        }
    }
}
