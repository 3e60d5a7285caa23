/*
 * Supplies the fixed description names that the robot arm model compares with machine object
 * children (the arm, the V to Z drives and the tool control), and reports the arm as not a gantry.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    using System;

    internal class RobotArmRtcTypeProvider : IRobotArmTypeProvider
    {
        #region Constructors

        public RobotArmRtcTypeProvider()
        {
        }

        #endregion Constructors

        #region Properties

        public bool IsGantry
        {
            get { return false; }
        }

        public string RobotArmTypeName
        {
            get { return "RobotArmDescription"; }
        }

        public string DriveXTypeName
        {
            get { return "DriveXDescription"; }
        }

        public string DriveYTypeName
        {
            get { return "DriveYDescription"; }
        }

        public string DriveZTypeName
        {
            get { return "DriveZDescription"; }
        }

        public string DriveVTypeName
        {
            get { return "DriveVDescription"; }
        }

        public string DriveWTypeName
        {
            get { return "DriveWDescription"; }
        }

        public string ToolControlTypeName
        {
            get { return "ToolControlDescription"; }
        }

        public string AdapterControlTypeName
        {
            // This provider has no adapter control name, so reading this property always throws
            // NotSupportedException.
            get { throw new NotSupportedException(); }
        }

        #endregion Properties
    }
}
