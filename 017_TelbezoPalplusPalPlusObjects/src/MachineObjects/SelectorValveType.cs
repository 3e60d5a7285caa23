using System.Xml.Serialization;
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
    /// The specification of the connected devices and its behaviour of the selector valve
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, SelectorValveType.TypeName)]
    public class SelectorValveType : MachineObjectData, IValveType
    {

        /// <summary>
        /// The value given to the ModelObject attribute above; the attribute and this constant must
        /// stay equal.
        /// </summary>
        public const string TypeName = "SelectorValveTypeDescription";

        /// <summary>
        /// Wraps an existing data object; the constructor is internal, so only this assembly
        /// creates the view.
        /// </summary>
        internal SelectorValveType(MachineObjectData dataObject)
            : base(dataObject)
        { }

        /// <summary>
        /// Returns the base update object cast back to this view so the typed accessors remain
        /// available.
        /// </summary>
        public SelectorValveType CreateUpdateObject()
        {
            return PalPlusObjectsExtensions.ToModelObject<SelectorValveType>(base.CreateUpdateObject());
        }

        /// <summary>
        /// Indexing element 0 relies on the class carrying the ModelObject attribute; base classes
        /// are not searched.
        /// </summary>
        static ModelObjectAttribute Metadata
        {
            get { return (typeof(SelectorValveType).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// ParameterAccessor for the Apply immutable properties check
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<bool> IsImmutable
        {
            // When this is enabled, NumberOfPorts and SwitchTime are mandatory; this view itself
            // does not check them.
            get { return (new ParameterAccessor<bool>(this, "IsImmutable")); }
        }

        /// <summary>
        /// ParameterAccessor for the This selector valve type may be created as an embedded resource on a system
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<bool> IsEmbeddedResource
        {
            get { return (new ParameterAccessor<bool>(this, "IsEmbeddedResource")); }
        }

        /// <summary>
        /// ParameterAccessor for the Number of ports. This parameter is mandatory if the parameter 'Apply immutable properties check' is enabled
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> NumberOfPorts
        {
            get { return (new ParameterAccessor<int>(this, "NumberOfPorts")); }
        }

        /// <summary>
        /// ParameterAccessor for the Home Position Port
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> HomePositionPort
        {
            get { return (new ParameterAccessor<int>(this, "HomePositionPort")); }
        }

        /// <summary>
        /// ParameterAccessor for the Offset of the first port
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> OffsetPort1
        {
            get { return (new ParameterAccessor<double>(this, "OffsetPort1")); }
        }

        /// <summary>
        /// ParameterAccessor for the Port Count Direction
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> PortCountDirection
        {
            get { return (new ParameterAccessor<int>(this, "PortCountDirection")); }
        }

        /// <summary>
        /// ParameterAccessor for the Switch Time. This parameter is mandatory if the parameter 'Apply immutable properties check' is enabled
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> SwitchTime
        {
            get { return (new ParameterAccessor<double>(this, "SwitchTime")); }
        }

    }

}
