namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    using System;

    /// <summary>
    /// Provides type names for Lsi robot arm axes.
    /// </summary>
    internal class RobotArmLsiTypeProvider : IRobotArmTypeProvider
    {
        /// <summary>
        /// Gets a value indicating whether this instance is a gantry type.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is a gantry type; otherwise, <c>false</c>.
        /// </value>
        public bool IsGantry
        {
            get
            {
                // Not a gantry.
                return false;
            }
        }

        /// <summary>
        /// Gets the name of the type designating robot arm objects.
        /// </summary>
        /// <value>
        /// The name of the robot arm type.
        /// </value>
        public string RobotArmTypeName
        {
            // These names must equal the DescriptionName of the machine objects exactly, since the
            // model matches children with Equals.
            get { return "RobotArmLsiDescription"; }
        }

        /// <summary>
        /// Gets the name of the type designating DriveX objects.
        /// </summary>
        /// <value>
        /// The name of the drive x type.
        /// </value>
        public string DriveXTypeName
        {
            get { return "DriveXDescription"; }
        }

        /// <summary>
        /// Gets the name of the type designating DriveY objects.
        /// </summary>
        /// <value>
        /// The name of the drive y type.
        /// </value>
        public string DriveYTypeName
        {
            get { return "DriveYDescription"; }
        }

        /// <summary>
        /// Gets the name of the type designating DriveZ objects.
        /// </summary>
        /// <value>
        /// The name of the drive z type.
        /// </value>
        public string DriveZTypeName
        {
            // Z and W use the LsiRsi description types, unlike X and Y.
            get { return "DriveZLsiRsiDescription"; }
        }

        /// <summary>
        /// Gets the name of the type designating DriveV objects.
        /// </summary>
        /// <value>
        /// The name of the drive v type.
        /// </value>
        public string DriveVTypeName
        {
            // This arm has no V drive. Any caller reading this property throws.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Gets the name of the type designating DriveW objects.
        /// </summary>
        /// <value>
        /// The name of the drive w type.
        /// </value>
        public string DriveWTypeName
        {
            get { return "DriveWLsiRsiDescription"; }
        }
     
        /// <summary>
        /// Gets the name of the type designating tool control objects.
        /// </summary>
        /// <value>
        /// The name of the tool control type.
        /// </value>
        public string ToolControlTypeName
        {
            // This arm has no tool control object; tools are found under the adapter control
            // instead. Reading this property throws.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Gets the name of the type designating the AdapterControl Object.
        /// </summary>
        /// <value>
        /// The name of the adapter control type.
        /// </value>
        public string AdapterControlTypeName
        {
            // The model looks for ITool children only beneath the object of this type.
            get { return "AdapterControlDescription"; }
        }
    }
}
