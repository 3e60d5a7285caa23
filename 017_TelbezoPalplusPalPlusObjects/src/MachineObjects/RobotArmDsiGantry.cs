/*
 * Typed view of a gantry-style robot arm record that declares IRobotArm, like RobotArm. It exposes
 * the same parameter keys as RobotArm but leaves out the mount and unmount failure and retry
 * counters, and it lists the touchdown currents last. Each property builds a fresh accessor from
 * this instance and a literal key, keeping all state in the base, and CreateUpdateObject converts
 * the base's update object back to this type.
 */
using System;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{

    [ModelObject (ModelObjectType.MachineObject, TypeName)]
    public class RobotArmDsiGantry : MachineObjectData, IRobotArm
    {

        /// <summary>
        /// Displayed type name for the RobotArmDsiGantry machine object within the Process Manager.
        /// </summary>
        public const string TypeName = "RobotArmDsiGantryDescription";


        /// <summary>
        /// Only this assembly can wrap a record in this type, and the record goes straight to the
        /// base.
        /// </summary>
        internal RobotArmDsiGantry (MachineObjectData dataObject)
            : base (dataObject)
        {
        }


        new public RobotArmDsiGantry CreateUpdateObject ()
        {
            // The cast is needed because new hides the base method; calling it on this directly
            // would recurse.
            return ((MachineObjectData)this).CreateUpdateObject ().ToModelObject<RobotArmDsiGantry> ();
        }




        /// <summary>
        /// Uses the description attributes of this class and returns its ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // Reflection reads the attribute declared on this class on each access and keeps no
            // cached result.
            get { return typeof (RobotArmDsiGantry).GetCustomAttributes (typeof (ModelObjectAttribute), false) [0] as ModelObjectAttribute; }
        }


        public ParameterAccessor<double> AccelerationFactor
        {
            get { return new ParameterAccessor<double> (this, "AccelerationFactor"); }
        }


        public ParameterAccessor<int> DefaultStrategy
        {
            get { return new ParameterAccessor<int> (this, "DefaultStrategy"); }
        }


        public ParameterAccessor<Vector> HomePosition
        {
            get { return new ParameterAccessor<Vector> (this, "HomePosition"); }
        }


        /// <summary>
        /// An independent bool key; writing HomePosition does not change it here.
        /// </summary>
        public ParameterAccessor<bool> HomePositionExplicitlySet
        {
            get { return new ParameterAccessor<bool> (this, "HomePositionExplicitlySet"); }
        }


        public ParameterAccessor<double> MinRetrHeight
        {
            get { return new ParameterAccessor<double> (this, "MinRetrHeight"); }
        }


        /// <summary>
        /// Marked obsolete with error set to true, so code that reads or writes this property does
        /// not compile.
        /// </summary>
        [Obsolete ("This parameter should not be used anymore", true)]
        public ParameterAccessor<double> SafeRetrHeight
        {
            get { return new ParameterAccessor<double> (this, "SafeRetrHeight"); }
        }


        public ParameterAccessor<Vector> EjectPosition
        {
            get { return new ParameterAccessor<Vector> (this, "EjectPosition"); }
        }


        public ParameterAccessor<Vector> ShutdownPosition
        {
            get { return new ParameterAccessor<Vector> (this, "ShutdownPosition"); }
        }


        /// <summary>
        /// A MachineObjectReference to a separate object, unlike the Vector positions above, which
        /// belong to this record.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> DefaultWaste
        {
            get { return new ParameterAccessor<MachineObjectReference> (this, "DefaultWaste"); }
        }


        public ParameterAccessor<MachineObjectReference> PausePosition
        {
            get { return new ParameterAccessor<MachineObjectReference> (this, "PausePosition"); }
        }


        public ParameterAccessor<int> HomingStrategy
        {
            get { return new ParameterAccessor<int> (this, "HomingStrategy"); }
        }


        public ParameterAccessor<int> TouchdownMode
        {
            get { return new ParameterAccessor<int> (this, "TouchdownMode"); }
        }


        public ParameterAccessor<int> Identification
        {
            get { return new ParameterAccessor<int> (this, "Identification"); }
        }


        /// <summary>
        /// Same keys as on RobotArm, so code using a key string works on either class, but through
        /// distinct property types.
        /// </summary>
        public ParameterAccessor<double> TouchdownCurrent
        {
            get { return new ParameterAccessor<double> (this, "TouchdownCurrent"); }
        }


        public ParameterAccessor<double> ContainerTouchdownCurrent
        {
            get { return new ParameterAccessor<double> (this, "ContainerTouchdownCurrent"); }
        }
    }
}
