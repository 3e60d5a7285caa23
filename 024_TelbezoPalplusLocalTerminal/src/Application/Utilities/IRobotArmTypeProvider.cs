namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// contains names of module types for the manipulator and its child machine objects
    /// </summary>
    public interface IRobotArmTypeProvider
    {
        /// <summary>
        /// Tells gantry type names apart from manipulator type names.
        /// </summary>
        bool IsGantry { get; }

        /// <summary>
        /// Module type names of the arm and of each of its drives and controls.
        /// </summary>
        string RobotArmTypeName { get;}
        string DriveXTypeName { get;}
        string DriveYTypeName { get;}

        string DriveZTypeName { get;}
        string DriveVTypeName { get;}
        string DriveWTypeName { get;}

        string ToolControlTypeName { get;}
        string AdapterControlTypeName { get;}
    }
}
