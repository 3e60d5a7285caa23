/*
 * Gives typed access to a machine object that implements IChromatograph, wrapping
 * MachineObjectData. The internal constructor takes existing data, and CreateUpdateObject returns
 * a changeable copy typed as GC. The properties return ParameterAccessor instances keyed by
 * literal parameter names, so all state stays in the wrapped data.
 */
using System;
using System.Xml.Serialization;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class GC :
        MachineObjectData,
        IChromatograph,
        IComposite,
        ICopyable,
        ICreatable
    {
        #region |  TypeName  |  
        /// <summary>
        /// This const is compiled into the assemblies that read it and is also the name the
        /// ModelObject attribute registers.
        /// </summary>
        public const string TypeName = "GCDescription";
        #endregion

        #region |  Construction / Descruction  |  
        #region |  Construction  |  
        internal GC(MachineObjectData dataObject)
            : base(dataObject) { }
        #endregion
        #endregion

        #region |  CreateUpdateObject  |  
        /// <summary>
        /// Gets an updateable <see cref="GC" /> for the described entity.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The returned object can be changed and passed to <see cref="MachineObjectData.Update" /> to modify the described entity.
        /// </para>
        /// </remarks>
        /// <returns>
        /// An updateable <see cref="GC" />.
        /// </returns>
        /// <seealso cref="MachineObjectData.Update" />
        public new GC CreateUpdateObject()
        {
            // ToModelObject converts the untyped base result into this class. The new modifier
            // only hides the base method, so a call through a MachineObjectData reference gets the
            // untyped version.
            return base.CreateUpdateObject().ToModelObject<GC>();
        }
        #endregion

        #region |  Metadata  |  
        // Metadata contains information we can retrieve from MODEL_OBJECT_ATTRIBUTES
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reads this class's own ModelObjectAttribute again on each access; [0] assumes
                // the attribute on the class stays in place.
                return typeof(GC).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region |  Parameters  |  
        /// <summary>
        /// Five of the six parameters are MachineObjectReference values, so they name other machine
        /// objects rather than hold flags. Only FakeInjectionDelay is a plain double.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Ready
        {
            // A fresh accessor is made on every get, bound to this object and the literal key
            // "Ready".
            get { return new ParameterAccessor<MachineObjectReference>(this, "Ready"); }
        }

        public ParameterAccessor<MachineObjectReference> AuxReady
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "AuxReady"); }
        }

        public ParameterAccessor<MachineObjectReference> Injected
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Injected"); }
        }

        public ParameterAccessor<MachineObjectReference> CryoTrap
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "CryoTrap"); }
        }

        public ParameterAccessor<MachineObjectReference> Prepare
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Prepare"); }
        }

        public ParameterAccessor<double> FakeInjectionDelay
        {
            get { return new ParameterAccessor<double>(this, "FakeInjectionDelay"); }
        }
        #endregion
    }
}
