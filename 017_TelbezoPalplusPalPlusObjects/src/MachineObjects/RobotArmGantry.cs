using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Microsoft.Win32;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// The RobotArmGantry
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, RobotArmGantry.TypeName)]
    public class RobotArmGantry : MachineObjectData, IRobotArm
    {

        /// <summary>
        /// The value given to the ModelObject attribute above, so the attribute and this constant
        /// always name the same description type.
        /// </summary>
        public const string TypeName = "RobotArmGantryDescription";

        /// <summary>
        /// Wraps an existing data object rather than building a new one; only code in this assembly
        /// can create the view, as the constructor is internal.
        /// </summary>
        internal RobotArmGantry(MachineObjectData dataObject)
            : base(dataObject)
        { }

        /// <summary>
        /// Casts the base update object to this view so callers can keep using the typed accessors
        /// on the copy they change.
        /// </summary>
        public RobotArmGantry CreateUpdateObject()
        {
            return PalPlusObjectsExtensions.ToModelObject<RobotArmGantry>(base.CreateUpdateObject());
        }

        /// <summary>
        /// Reads the ModelObject attribute of this class; indexing element 0 relies on the class
        /// always carrying exactly that attribute, and the lookup does not search base classes.
        /// </summary>
        static ModelObjectAttribute Metadata
        {
            get { return (typeof(RobotArmGantry).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// ParameterAccessor for the Touchdown current to determine if an object is on a robot arm
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> TouchdownCurrent
        {
            // Each accessor is created anew on every read and holds only this object and the key,
            // so the key string must match the stored parameter name exactly; a misspelt key is
            // not caught by the compiler.
            get { return (new ParameterAccessor<double>(this, "TouchdownCurrent")); }
        }

        /// <summary>
        /// ParameterAccessor for the Container Touchdown current to determine if an object is on a robot arm
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> ContainerTouchdownCurrent
        {
            get { return (new ParameterAccessor<double>(this, "ContainerTouchdownCurrent")); }
        }

        /// <summary>
        /// ParameterAccessor that controls the count of fail attempts to touch down an object
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> UnmountFailedCount
        {
            // Integer counter; together with RetryUnmountCount it bounds how unmount failures are
            // retried.
            get { return (new ParameterAccessor<int>(this, "UnmountFailedCount")); }
        }

        /// <summary>
        /// ParameterAccessor that controls the count of orgaize that have to be done before retry the failed unmount operation
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> RetryUnmountCount
        {
            // Read together with UnmountFailedCount; the pair describes the retry of an unmount
            // that has failed.
            get { return (new ParameterAccessor<int>(this, "RetryUnmountCount")); }
        }

        /// <summary>
        /// ParameterAccessor that controls the count of fail attempts to take over an object
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> MountFailedCount
        {
            // Integer counter; together with RetryMountCount it bounds how mount failures are
            // retried.
            get { return (new ParameterAccessor<int>(this, "MountFailedCount")); }
        }

        /// <summary>
        /// ParameterAccessor that controls the count of orgaize that have to be done before retry the failed mount operation
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> RetryMountCount
        {
            get { return (new ParameterAccessor<int>(this, "RetryMountCount")); }
        }

        /// <summary>
        /// ParameterAccessor for the acceleration factor
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> AccelerationFactor
        {
            get { return (new ParameterAccessor<double>(this, "AccelerationFactor")); }
        }

        /// <summary>
        /// ParameterAccessor for the default move strategy
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> DefaultStrategy
        {
            // Stored as a plain int, so any integer can be written; the key alone gives no range
            // check here.
            get { return (new ParameterAccessor<int>(this, "DefaultStrategy")); }
        }

        /// <summary>
        /// ParameterAccessor for the Home Position, indicating the absolute position the assigned machine returns with the Machine.Home command
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> HomePosition
        {
            get { return (new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "HomePosition")); }
        }

        /// <summary>
        /// ParameterAccessor indicating if the HomePosition is explicitly set in a script
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<bool> HomePositionExplicitlySet
        {
            // Flag that goes with HomePosition; writing one does not change the other in this
            // view.
            get { return (new ParameterAccessor<bool>(this, "HomePositionExplicitlySet")); }
        }

        /// <summary>
        /// ParameterAccessor for the Width of an object that can always be moved safely (used by Magfit machines)
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> MinRetrHeight
        {
            // The key is MinRetrHeight even though the summary speaks of a width; code reading it
            // goes by the key.
            get { return (new ParameterAccessor<double>(this, "MinRetrHeight")); }
        }

        /// <summary>
        /// ParameterAccessor for the safe height position the robot first moves to before using another position
        /// </summary>
        [System.Obsolete("This parameter should not be used anymore", true)]
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> SafeRetrHeight
        {
            // Marked obsolete with error set to true, so any code that uses this property fails to
            // compile; the key still stays in place.
            get { return (new ParameterAccessor<double>(this, "SafeRetrHeight")); }
        }

        /// <summary>
        /// ParameterAccessor for the Eject Position of a grabber. The eject position specifies the absolute position of the ejection movement the arm performs if the machine is shut down
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> EjectPosition
        {
            get { return (new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "EjectPosition")); }
        }

        /// <summary>
        /// ParameterAccessor for the Shutdown Position of a grabber. The eject position specifies the absolute position of the ejection movement the arm performs if the machine is shut down.
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> ShutdownPosition
        {
            get { return (new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "ShutdownPosition")); }
        }

        /// <summary>
        /// ParameterAccessor for the "Default waste" position to which the robot will move an object to when service.unload
        /// is called with waste = _ (or waste = 5,000,000)
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> DefaultWaste
        {
            // Holds a reference to another machine object, not a position vector, unlike the eject
            // and shutdown positions.
            get { return (new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "DefaultWaste")); }
        }

        /// <summary>
        /// ParameterAccessor for the PausePosition
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> PausePosition
        {
            get { return (new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "PausePosition")); }
        }

        /// <summary>
        /// ParameterAccessor for the Homing Strategy
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> HomingStrategy
        {
            get { return (new ParameterAccessor<int>(this, "HomingStrategy")); }
        }

        /// <summary>
        /// ParameterAccessor for the Touchdown Mode
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> TouchdownMode
        {
            get { return (new ParameterAccessor<int>(this, "TouchdownMode")); }
        }

        /// <summary>
        /// ParameterAccessor for the Identification
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> Identification
        {
            // Stored as a plain int with no range given in this view.
            get { return (new ParameterAccessor<int>(this, "Identification")); }
        }

    }

}
