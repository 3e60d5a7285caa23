/*
 * Typed view of a robot arm record. It exposes touchdown currents, mount and unmount failure and
 * retry counters, motion settings, Vector positions and references to waste and pause objects as
 * parameter accessors. Each property returns a new accessor bound to this instance and a literal
 * key, so all values stay in the MachineObjectData base. RobotArmDsiGantry exposes the same keys
 * except the four mount and unmount counters, and both classes declare only IRobotArm.
 * CreateUpdateObject builds an update object through the base and converts it back.
 */
using System;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{

    [ModelObject (ModelObjectType.MachineObject, TypeName)]
    public class RobotArm : MachineObjectData, IRobotArm
    {

        /// <summary>
        /// Displayed type name for the RobotArm machine object within the Process Manager.
        /// </summary>
        public const string TypeName = "RobotArmDescription";


        /// <summary>
        /// Internal, so a RobotArm can be created only inside this assembly, around an existing
        /// record.
        /// </summary>
        internal RobotArm (MachineObjectData dataObject)
            : base (dataObject)
        {
        }


        new public RobotArm CreateUpdateObject ()
        {
            // The explicit base cast gets around the new modifier; without it the method would
            // call itself.
            return ((MachineObjectData)this).CreateUpdateObject ().ToModelObject<RobotArm> ();
        }




        /// <summary>
        /// Uses the description attributes of this class and returns its ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // Throws on the indexer if no ModelObject attribute is declared directly on the class,
            // because inherit is false.
            get { return typeof (RobotArm).GetCustomAttributes (typeof (ModelObjectAttribute), false) [0] as ModelObjectAttribute; }
        }


        public ParameterAccessor<double> TouchdownCurrent
        {
            get { return new ParameterAccessor<double> (this, "TouchdownCurrent"); }
        }


        public ParameterAccessor<double> ContainerTouchdownCurrent
        {
            get { return new ParameterAccessor<double> (this, "ContainerTouchdownCurrent"); }
        }


        /// <summary>
        /// The failure counters and retry counters are separate int keys; nothing here compares
        /// them or stops them from growing.
        /// </summary>
        public ParameterAccessor<int> UnmountFailedCount
        {
            get { return new ParameterAccessor<int> (this, "UnmountFailedCount"); }
        }


        public ParameterAccessor<int> RetryUnmountCount
        {
            get { return new ParameterAccessor<int> (this, "RetryUnmountCount"); }
        }


        public ParameterAccessor<int> MountFailedCount
        {
            get { return new ParameterAccessor<int> (this, "MountFailedCount"); }
        }


        public ParameterAccessor<int> RetryMountCount
        {
            get { return new ParameterAccessor<int> (this, "RetryMountCount"); }
        }


        /// <summary>
        /// A double under its own key; this class applies no range to it.
        /// </summary>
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
        /// Stored apart from HomePosition; this class does not update the flag when HomePosition is
        /// written.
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
        /// The true argument makes any reference to this property a compile error, while the key
        /// string stays in place for the base record.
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
        /// DefaultWaste and PausePosition are references to other machine objects, whereas Eject,
        /// Shutdown and Home positions are Vectors held on this record.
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
    }
}
