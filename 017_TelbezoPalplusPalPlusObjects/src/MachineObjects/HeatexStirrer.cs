using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// HeatexStirrer MachineObject
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, HeatexStirrer.TypeName)]
    public class HeatexStirrer : MachineObjectData, IComposite, IMoveTarget, IObjectContainer, IObstacle, IRotator, IStirrer, ITeachable, ITeachTarget, IVolatileObjectFactory
    {
        /// <summary>
        /// TypeName SYS-ObjectDataType Telbezo.Palplus.PalPlusObject-MachineObject-HeatexStirrer
        /// </summary>
        public const string TypeName = "HeatexStirrerDescription";

        /// <summary>
        /// Internal constructor: only code in this assembly wraps a description as a HeatexStirrer.
        /// </summary>
        internal HeatexStirrer(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

		/// <summary>
		/// Creates an independent copy of this ModelObject.
		/// </summary>
		/// <returns>An independent copy of this ModelObject.</returns>
		public new HeatexStirrer CreateUpdateObject()
		{
			// Rewraps the untyped base copy so the HeatexStirrer accessors stay available on the
			// result.
			return base.CreateUpdateObject().ToModelObject<HeatexStirrer>();
		}

		/// <summary>
		/// Metadata from the ModelObjectAttribute.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Indexing [0] assumes the class keeps its ModelObject attribute; without it this
				// throws.
				return typeof(HeatexStirrer).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'VialType' Parameter.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> VialType
		{
			get
			{
				// A single VialType here, where GSTStirredAgitator has one per position.
				return new ParameterAccessor<MachineObjectReference>(this, "VialType");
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
		/// Gets the ParameterAccessor for the 'StandbyTemperature' Parameter.
		/// </summary>
		public ParameterAccessor<double> StandbyTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "StandbyTemperature");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'ActualTemperature' Parameter.
		/// </summary>
		public ParameterAccessor<double> ActualTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "ActualTemperature");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'TemperatureSetpoint' Parameter.
		/// </summary>
		public ParameterAccessor<double> TemperatureSetpoint
		{
			get
			{
				return new ParameterAccessor<double>(this, "TemperatureSetpoint");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'StandbyTempControl' Parameter.
		/// </summary>
		public ParameterAccessor<bool> StandbyTempControl
		{
			get
			{
				return new ParameterAccessor<bool>(this, "StandbyTempControl");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CenterAfterApproach' Parameter.
		/// </summary>
		public ParameterAccessor<bool> CenterAfterApproach
		{
			get
			{
				// Each centering trigger (after approach, after cover closed) has its own enable
				// flag, speed and durations.
				return new ParameterAccessor<bool>(this, "CenterAfterApproach");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'InvertStirDirection' Parameter.
		/// </summary>
		public ParameterAccessor<bool> InvertStirDirection
		{
			get
			{
				return new ParameterAccessor<bool>(this, "InvertStirDirection");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CenterSpeedAfterApproach' Parameter.
		/// </summary>
		public ParameterAccessor<double> CenterSpeedAfterApproach
		{
			get
			{
				return new ParameterAccessor<double>(this, "CenterSpeedAfterApproach");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CenterDurationSVialAfterApproach' Parameter.
		/// </summary>
		public ParameterAccessor<double> CenterDurationSVialAfterApproach
		{
			get
			{
				// Separate durations for the S and L vial variants; both must be set, since either
				// may be used.
				return new ParameterAccessor<double>(this, "CenterDurationSVialAfterApproach");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CenterDurationLVialAfterApproach' Parameter.
		/// </summary>
		public ParameterAccessor<double> CenterDurationLVialAfterApproach
		{
			get
			{
				return new ParameterAccessor<double>(this, "CenterDurationLVialAfterApproach");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CenterAfterCoverClosed' Parameter.
		/// </summary>
		public ParameterAccessor<bool> CenterAfterCoverClosed
		{
			get
			{
				return new ParameterAccessor<bool>(this, "CenterAfterCoverClosed");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CenterSpeedAfterCoverClosed' Parameter.
		/// </summary>
		public ParameterAccessor<double> CenterSpeedAfterCoverClosed
		{
			get
			{
				return new ParameterAccessor<double>(this, "CenterSpeedAfterCoverClosed");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CenterDurationSVialAfterCoverClosed' Parameter.
		/// </summary>
		public ParameterAccessor<double> CenterDurationSVialAfterCoverClosed
		{
			get
			{
				return new ParameterAccessor<double>(this, "CenterDurationSVialAfterCoverClosed");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CenterDurationLVialAfterCoverClosed' Parameter.
		/// </summary>
		public ParameterAccessor<double> CenterDurationLVialAfterCoverClosed
		{
			get
			{
				return new ParameterAccessor<double>(this, "CenterDurationLVialAfterCoverClosed");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'PullOutAccFactor' Parameter.
		/// </summary>
		public ParameterAccessor<double> PullOutAccFactor
		{
			get
			{
				// Parameter names are matched as strings, so they must keep this exact spelling as
				// in the description.
				return new ParameterAccessor<double>(this, "PullOutAccFactor");
			}
		}
    }
}
