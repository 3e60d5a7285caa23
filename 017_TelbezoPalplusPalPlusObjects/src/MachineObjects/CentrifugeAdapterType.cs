/*
 * Typed wrapper over MachineObjectData for an adapter type object, tagged as a machine object
 * under TypeName and declaring the copy, create and template interfaces. An internal constructor
 * wraps an existing data object, and CreateUpdateObject converts the base update object to this
 * class. Each parameter is reached through an accessor built fresh on every get.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class CentrifugeAdapterType : MachineObjectData,  ICopyable,  ICreatable,  ITemplateBasedMachineObject,  ITemplateBasedMachineObjectType
    {
        public const string TypeName = "CentrifugeAdapterTypeDescription";

        internal CentrifugeAdapterType(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        public new CentrifugeAdapterType CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<CentrifugeAdapterType>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return ((ModelObjectAttribute)(typeof(CentrifugeAdapterType).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
        }

        /// <summary>
        /// The two Boolean flags and the three double measurements below are reached only through
        /// accessors keyed by these literal names; no value is cached in this class.
        /// </summary>
        public ParameterAccessor<System.Boolean> IsImmutable
        {
            get { return new ParameterAccessor<System.Boolean>(this, "IsImmutable"); }

        }
        public ParameterAccessor<System.Boolean> IsEmbeddedResource
        {
            get { return new ParameterAccessor<System.Boolean>(this, "IsEmbeddedResource"); }

        }
        public ParameterAccessor<double> CavityDepth
        {
            get { return new ParameterAccessor<double>(this, "CavityDepth"); }

        }
        public ParameterAccessor<double> CavityDiameter
        {
            get { return new ParameterAccessor<double>(this, "CavityDiameter"); }

        }
        public ParameterAccessor<double> Height
        {
            get { return new ParameterAccessor<double>(this, "Height"); }

        }
    }
}
