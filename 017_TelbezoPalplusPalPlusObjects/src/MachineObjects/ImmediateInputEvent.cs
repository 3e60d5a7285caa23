using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// ImmediateInputEvent MachineObject
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, ImmediateInputEvent.TypeName)]
    public class ImmediateInputEvent : MachineObjectData, IComposite
    {
        /// <summary>
        /// TypeName SYS-ObjectDataType Telbezo.Palplus.PalPlusObject-MachineObject-ImmediateInputEvent
        /// </summary>
        public const string TypeName = "ImmediateInputEventDescription";

        /// <summary>
        /// Internal constructor: instances are made only by factory code in this assembly.
        /// </summary>
        internal ImmediateInputEvent(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

		/// <summary>
		/// Creates an independent copy of this ModelObject.
		/// </summary>
		/// <returns>An independent copy of this ModelObject.</returns>
		public new ImmediateInputEvent CreateUpdateObject()
		{
			// Rewraps the untyped base copy so the caller keeps the ImmediateInputEvent accessors.
			return base.CreateUpdateObject().ToModelObject<ImmediateInputEvent>();
		}

		/// <summary>
		/// Metadata from the ModelObjectAttribute.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Indexing [0] throws if the ModelObject attribute is taken off the class.
				return typeof(ImmediateInputEvent).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'SignalOn' Parameter.
		/// </summary>
		public ParameterAccessor<bool> SignalOn
		{
			get
			{
				return new ParameterAccessor<bool>(this, "SignalOn");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DebounceTime' Parameter.
		/// </summary>
		public ParameterAccessor<double> DebounceTime
		{
			get
			{
				// DebounceTime is read as a double; the unit is whatever the machine description
				// defines.
				return new ParameterAccessor<double>(this, "DebounceTime");
			}
		}
    }
}
