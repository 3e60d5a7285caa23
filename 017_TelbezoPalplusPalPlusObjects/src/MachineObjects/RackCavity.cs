/*
 * Typed view of a rack cavity record. It pairs the immutability and embedded-resource flags, which
 * it shares with the rack-type classes, with an integer index and a Vector offset. Its accessors
 * hold only this instance and a key, and updates go through the base.
 */
using System;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{

    [ModelObject (ModelObjectType.MachineObject, TypeName)]
    public class RackCavity : MachineObjectData, ICopyable, ICreatable, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
    {

        /// <summary>
        /// Displayed type name for the RackCavity machine object within the Process Manager.
        /// </summary>
        public const string TypeName = "RackCavityDescription";


        internal RackCavity (MachineObjectData dataObject)
            : base (dataObject)
        {
        }


        /// <summary>
        /// The base call is made through a cast because new hides it; the result is converted back
        /// to RackCavity.
        /// </summary>
        new public RackCavity CreateUpdateObject ()
        {
            return ((MachineObjectData)this).CreateUpdateObject ().ToModelObject<RackCavity> ();
        }




        /// <summary>
        /// Uses the description attributes of this class and returns its ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get { return typeof (RackCavity).GetCustomAttributes (typeof (ModelObjectAttribute), false) [0] as ModelObjectAttribute; }
        }


        public ParameterAccessor<bool> IsImmutable
        {
            get { return new ParameterAccessor<bool> (this, "IsImmutable"); }
        }


        public ParameterAccessor<bool> IsEmbeddedResource
        {
            get { return new ParameterAccessor<bool> (this, "IsEmbeddedResource"); }
        }


        public ParameterAccessor<int> Index
        {
            get { return new ParameterAccessor<int> (this, "Index"); }
        }


        /// <summary>
        /// The offset is a Vector from the mathematics namespace, not a scalar, so a single
        /// accessor covers all of its components.
        /// </summary>
        public ParameterAccessor<Vector> Offset
        {
            get { return new ParameterAccessor<Vector> (this, "Offset"); }
        }
    }
}
