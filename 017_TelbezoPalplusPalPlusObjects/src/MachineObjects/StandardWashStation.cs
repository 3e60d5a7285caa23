using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    #region meta

    /// <summary>
    /// meta for StandardWashStation
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "StandardWashStationDescription")]
    public partial class StandardWashStation : MachineObjectData, IComposite, ICreatable, IEditChildrenProhibited, IIndexableComposite, IMoveTarget, IObstacle, ITeachable, ITeachTarget, IWashSource, IWashStation, IWasteTarget
    {
        /// <summary>
        /// name of xml element
        /// </summary>
        public const string TypeName = "StandardWashStationDescription";

        /// <summary>
        /// Only code in this assembly can create this wrapper. MaxIndex and WashVialCount are
        /// stored in the wrapped data object, not in this class.
        /// </summary>
        internal StandardWashStation(MachineObjectData dataObject) : base(dataObject)
        { }


        /// <summary>
        /// creates a local (preconditioned) lightweight object with only update relevant
        /// data taken from this object. The new object can be serialized and transferred
        /// to a remote location (PalPlusApi) to update this object
        /// </summary>
        /// <returns>local lightweight copy</returns>
        public StandardWashStation CreateUpdateObject()
        {
            // The base creates the update copy, and ToModelObject types it as StandardWashStation.
            // The caller can set the counts on the copy by name.
            return base.CreateUpdateObject()
                   .ToModelObject<StandardWashStation>();
        }

        /// <summary>
        /// Reads the attribute that names the xml element "StandardWashStationDescription". That
        /// element name and TypeName must be kept in step.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // The lookup is on this type only and takes index 0. A missing attribute makes
                // this throw, and reflection runs on every read.
                return typeof(StandardWashStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]
                    as ModelObjectAttribute;
            }
        }
    }
    #endregion

    #region parameter accessors - generated
    /// <summary>
    /// parameters for StandardWashStation
    /// </summary>
    public partial class StandardWashStation
    {

        /// <summary>
        /// parameter accessor for MaxIndex
        /// </summary>
        public ParameterAccessor<int> MaxIndex { get { return new ParameterAccessor<int>(this, "MaxIndex"); } }

        /// <summary>
        /// parameter accessor for WashVialCount
        /// </summary>
        public ParameterAccessor<int> WashVialCount { get { return new ParameterAccessor<int>(this, "WashVialCount"); } }
    }
    #endregion
}
