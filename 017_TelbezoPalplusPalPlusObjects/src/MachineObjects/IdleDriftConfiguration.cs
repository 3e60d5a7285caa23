using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// IdleDriftConfiguration MachineObject
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, IdleDriftConfiguration.TypeName)]
    public class IdleDriftConfiguration : MachineObjectData, IComposite, IPermanent
    {
        /// <summary>
        /// TypeName SYS-ObjectDataType Telbezo.Palplus.PalPlusObject-MachineObject-IdleDriftConfiguration
        /// </summary>
        public const string TypeName = "IdleDriftConfigurationDescription";

        /// <summary>
        /// Internal constructor: instances are made only by factory code in this assembly.
        /// </summary>
        internal IdleDriftConfiguration(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

		/// <summary>
		/// Creates an independent copy of this ModelObject.
		/// </summary>
		/// <returns>An independent copy of this ModelObject.</returns>
		public new IdleDriftConfiguration CreateUpdateObject()
		{
			// Rewraps the untyped base copy so the caller keeps the IdleDriftConfiguration
			// accessors.
			return base.CreateUpdateObject().ToModelObject<IdleDriftConfiguration>();
		}

		/// <summary>
		/// Metadata from the ModelObjectAttribute.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Throws if the ModelObject attribute is missing, since [0] is read without a
				// check.
				return typeof(IdleDriftConfiguration).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'XStartPosition' Parameter.
		/// </summary>
		public ParameterAccessor<double> XStartPosition
		{
			get
			{
				// The X and Y start and end positions give the limits of the idle drift; all four
				// are read as double.
				return new ParameterAccessor<double>(this, "XStartPosition");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'XEndPosition' Parameter.
		/// </summary>
		public ParameterAccessor<double> XEndPosition
		{
			get
			{
				return new ParameterAccessor<double>(this, "XEndPosition");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'YStartPosition' Parameter.
		/// </summary>
		public ParameterAccessor<double> YStartPosition
		{
			get
			{
				return new ParameterAccessor<double>(this, "YStartPosition");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'YEndPosition' Parameter.
		/// </summary>
		public ParameterAccessor<double> YEndPosition
		{
			get
			{
				return new ParameterAccessor<double>(this, "YEndPosition");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'TimeToActivation' Parameter.
		/// </summary>
		public ParameterAccessor<double> TimeToActivation
		{
			get
			{
				return new ParameterAccessor<double>(this, "TimeToActivation");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Speed' Parameter.
		/// </summary>
		public ParameterAccessor<double> Speed
		{
			get
			{
				return new ParameterAccessor<double>(this, "Speed");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'IsEnabled' Parameter.
		/// </summary>
		public ParameterAccessor<bool> IsEnabled
		{
			get
			{
				return new ParameterAccessor<bool>(this, "IsEnabled");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'RobotArm' Parameter.
		/// </summary>
		public ParameterAccessor<int> RobotArm
		{
			get
			{
				// RobotArm is read as an int, not as a MachineObjectReference.
				return new ParameterAccessor<int>(this, "RobotArm");
			}
		}
    }
}
