using System;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// HFFastWashStation MachineObject
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, HFFastWashStation.TypeName)]
    public class HFFastWashStation : MachineObjectData, IComposite, IEditChildrenProhibited, IFastWashStation, IWashStation, IIndexableComposite, IMoveTarget, IWashSource, IWasteTarget, IObstacle, IPalBusObject, IPumpModule, ITeachable, ITeachTarget
    {
        /// <summary>
        /// TypeName SYS-ObjectDataType Telbezo.Palplus.PalPlusObject-MachineObject-HFFastWashStation
        /// </summary>
        public const string TypeName = "HFFastWashStationDescription";

        /// <summary>
        /// Internal constructor: instances are made only by factory code in this assembly.
        /// </summary>
        internal HFFastWashStation(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

		/// <summary>
		/// Creates an independent copy of this ModelObject.
		/// </summary>
		/// <returns>An independent copy of this ModelObject.</returns>
		public new HFFastWashStation CreateUpdateObject()
		{
			// Rewraps the untyped base copy so the caller keeps the HFFastWashStation accessors.
			return base.CreateUpdateObject().ToModelObject<HFFastWashStation>();
		}

		/// <summary>
		/// Metadata from the ModelObjectAttribute.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Indexing [0] throws if the ModelObject attribute is removed.
				return typeof(HFFastWashStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceError' Parameter.
		/// </summary>
		public ParameterAccessor<int> DeviceError
		{
			get
			{
				return new ParameterAccessor<int>(this, "DeviceError");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceErrorName' Parameter.
		/// </summary>
		public ParameterAccessor<String> DeviceErrorName
		{
			get
			{
				return new ParameterAccessor<String>(this, "DeviceErrorName");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceState' Parameter.
		/// </summary>
		public ParameterAccessor<int> DeviceState
		{
			get
			{
				return new ParameterAccessor<int>(this, "DeviceState");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceWriteMapId' Parameter.
		/// </summary>
		public ParameterAccessor<int> DeviceWriteMapId
		{
			get
			{
				return new ParameterAccessor<int>(this, "DeviceWriteMapId");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'MaxIndex' Parameter.
		/// </summary>
		public ParameterAccessor<int> MaxIndex
		{
			get
			{
				return new ParameterAccessor<int>(this, "MaxIndex");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'WashVialCount' Parameter.
		/// </summary>
		public ParameterAccessor<int> WashVialCount
		{
			get
			{
				// WashVialCount is an int, like MaxIndex above, not a double.
				return new ParameterAccessor<int>(this, "WashVialCount");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DefaultFlowFactor1' Parameter.
		/// </summary>
		public ParameterAccessor<double> DefaultFlowFactor1
		{
			get
			{
				// The flow factors and rinse durations come in pairs numbered 1 and 2; each pair
				// needs both of its entries in the description.
				return new ParameterAccessor<double>(this, "DefaultFlowFactor1");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DefaultFlowFactor2' Parameter.
		/// </summary>
		public ParameterAccessor<double> DefaultFlowFactor2
		{
			get
			{
				return new ParameterAccessor<double>(this, "DefaultFlowFactor2");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DefaultRinseDuration1' Parameter.
		/// </summary>
		public ParameterAccessor<double> DefaultRinseDuration1
		{
			get
			{
				return new ParameterAccessor<double>(this, "DefaultRinseDuration1");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DefaultRinseDuration2' Parameter.
		/// </summary>
		public ParameterAccessor<double> DefaultRinseDuration2
		{
			get
			{
				return new ParameterAccessor<double>(this, "DefaultRinseDuration2");
			}
		}
    }
}
