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
    /// The RobotArmLsi
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, RobotArmLsi.TypeName)]
    public class RobotArmLsi : MachineObjectData, IRobotArm
    {

        /// <summary>
        /// The value given to the ModelObject attribute above; the attribute and this constant must
        /// stay equal.
        /// </summary>
        public const string TypeName = "RobotArmLsiDescription";

        /// <summary>
        /// Wraps an existing data object; the constructor is internal, so only this assembly
        /// creates the view.
        /// </summary>
        internal RobotArmLsi(MachineObjectData dataObject)
            : base(dataObject)
        { }

        /// <summary>
        /// Returns the base update object cast back to this view so the typed accessors remain
        /// available.
        /// </summary>
        public RobotArmLsi CreateUpdateObject()
        {
            return PalPlusObjectsExtensions.ToModelObject<RobotArmLsi>(base.CreateUpdateObject());
        }

        /// <summary>
        /// Indexing element 0 relies on the class carrying the ModelObject attribute; base classes
        /// are not searched.
        /// </summary>
        static ModelObjectAttribute Metadata
        {
            get { return (typeof(RobotArmLsi).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// ParameterAccessor for the Touchdown current to determine if an object is on a robot arm
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> TouchdownCurrent
        {
            // A new accessor is built on every read from this object and the key, so the key must
            // match the stored name exactly.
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
            // Stored as a plain int with no range check in this view.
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
            // Flag kept apart from HomePosition; setting the position does not set this flag here.
            get { return (new ParameterAccessor<bool>(this, "HomePositionExplicitlySet")); }
        }

        /// <summary>
        /// ParameterAccessor for the Width of an object that can always be moved safely (used by Magfit machines)
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> MinRetrHeight
        {
            // Key is MinRetrHeight although the summary speaks of a width; code goes by the key.
            get { return (new ParameterAccessor<double>(this, "MinRetrHeight")); }
        }

        /// <summary>
        /// ParameterAccessor for the safe height position the robot first moves to before using another position
        /// </summary>
        [System.Obsolete("This parameter should not be used anymore", true)]
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> SafeRetrHeight
        {
            // Obsolete with error set to true, so any use fails to compile while the key is kept.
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
            // A reference to another machine object, not a vector position.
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
            get { return (new ParameterAccessor<int>(this, "Identification")); }
        }

    }

}
