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
    /// The SelectorValve
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, SelectorValve.TypeName)]
    public class SelectorValve : MachineObjectData, IDataPublisher, ISelectorValve
    {

        /// <summary>
        /// The value given to the ModelObject attribute above; the attribute and this constant must
        /// stay equal.
        /// </summary>
        public const string TypeName = "SelectorValveDescription";

        /// <summary>
        /// Wraps an existing data object; the constructor is internal, so only this assembly
        /// creates the view.
        /// </summary>
        internal SelectorValve(MachineObjectData dataObject)
            : base(dataObject)
        { }

        /// <summary>
        /// Returns the base update object cast back to this view so the typed accessors remain
        /// available.
        /// </summary>
        public SelectorValve CreateUpdateObject()
        {
            return PalPlusObjectsExtensions.ToModelObject<SelectorValve>(base.CreateUpdateObject());
        }

        /// <summary>
        /// Indexing element 0 relies on the class carrying the ModelObject attribute; base classes
        /// are not searched.
        /// </summary>
        static ModelObjectAttribute Metadata
        {
            get { return (typeof(SelectorValve).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// ParameterAccessor for the Number of ports
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> NumberOfPorts
        {
            // The same key exists on SelectorValveType; the two views read separate objects, so a
            // value written here does not change the type.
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
        /// ParameterAccessor for the Switch Time
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> SwitchTime
        {
            get { return (new ParameterAccessor<double>(this, "SwitchTime")); }
        }

        /// <summary>
        /// ParameterAccessor for the Port currently connected
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> Port
        {
            // The connected port and the drive position below are separate keys; writing one does
            // not update the other in this view.
            get { return (new ParameterAccessor<int>(this, "Port")); }
        }

        /// <summary>
        /// ParameterAccessor for the Position of the valve drive
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> ValveDrivePosition
        {
            get { return (new ParameterAccessor<double>(this, "ValveDrivePosition")); }
        }

    }

}
