using System;
namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// A provider for types of RobotArm.
    /// </summary>
    class RobotArmRsiTypeProvider : IRobotArmTypeProvider
    {
        /// <summary>
        /// Gets if RobotArmRsi is a gantry type.
        /// </summary>
        public bool IsGantry
        {
            // Names the description types of the non-gantry arm that RobotArmRsiModel matches
            // against child references.
            get { return false; }
        }

        /// <summary>
        /// Gets the RobotArm type name.
        /// </summary>
        public string RobotArmTypeName
        {
            get { return "RobotArmRsiDescription"; }
        }

        /// <summary>
        /// Gets the driveX type name.
        /// </summary>
        public string DriveXTypeName
        {
            get { return "DriveXDescription"; }
        }

        /// <summary>
        /// Gets the driveY type name.
        /// </summary>
        public string DriveYTypeName
        {
            get { return "DriveYDescription"; }
        }

        /// <summary>
        /// Gets the driveZ type name.
        /// </summary>
        public string DriveZTypeName
        {
            get { return "DriveZLsiRsiDescription"; }
        }

        /// <summary>
        /// Gets the driveV type name.
        /// </summary>
        public string DriveVTypeName
        {
            // Throws because this arm has no V drive; callers must not ask for it.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Gets the driveW type name.
        /// </summary>
        public string DriveWTypeName
        {
            get { return "DriveWLsiRsiDescription"; }
        }

        /// <summary>
        /// Gets the ToolControl type name.
        /// </summary>
        public string ToolControlTypeName
        {
            get { return "ToolControlRsiDescription"; }
        }

        /// <summary>
        /// Gets the AdapterControl type name.
        /// </summary>
        public string AdapterControlTypeName
        {
            // Throws because this arm has no adapter control; callers must not ask for it.
            get { throw new NotSupportedException(); }
        }
    }
}
