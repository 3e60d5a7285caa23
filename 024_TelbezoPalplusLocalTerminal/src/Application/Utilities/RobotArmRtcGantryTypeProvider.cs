using System;
namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// A provider for types of RobotArmGantry-Scara.
    /// </summary>
    class RobotArmRtcGantryTypeProvider : IRobotArmTypeProvider
    {
        /// <summary>
        /// Gets if the RobotArm is a gantry.
        /// </summary>
        public bool IsGantry
        {
            // Names the description types of the gantry arm, which also has a V drive.
            get { return true; }
        }

        /// <summary>
        /// Gets the RobotArm type name.
        /// </summary>
        public string RobotArmTypeName
        {
            get { return "RobotArmGantryDescription"; }
        }

        /// <summary>
        /// Gets the driveX type name.
        /// </summary>
        public string DriveXTypeName
        {
            get { return "DriveXGantryDescription"; }
        }

        /// <summary>
        /// Gets the driveY type name.
        /// </summary>
        public string DriveYTypeName
        {
            get { return "DriveYGantryDescription"; }
        }

        /// <summary>
        /// Gets the driveZ type name.
        /// </summary>
        public string DriveZTypeName
        {
            get { return "DriveZGantryDescription"; }
        }

        /// <summary>
        /// Gets the driveV type name.
        /// </summary>
        public string DriveVTypeName
        {
            get { return "DriveVGantryDescription"; }
        }

        /// <summary>
        /// Gets the driveW type name.
        /// </summary>
        public string DriveWTypeName
        {
            get { return "DriveWGantryDescription"; }
        }

        /// <summary>
        /// Gets the ToolControl type name.
        /// </summary>
        public string ToolControlTypeName
        {
            get { return "ToolControlGantryDescription"; }
        }

        /// <summary>
        /// Gets the AdapterControl type name.
        /// </summary>
        public string AdapterControlTypeName
        {
            // Throws because this gantry has no adapter control; callers must not ask for it.
            get { throw new NotSupportedException(); }
        }

    }
}
