/*
 * Wraps machine object data as a typed model object registered under TypeName, and exposes its Id
 * and Offset as named parameter accessors. CreateUpdateObject converts the base copy back to this
 * type.
 */
using System.Xml.Serialization;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects {
	/***\
					<summary>
																																																											<para>Auto-Generated type from PalPlus</para>
					</summary>
	\***/
	[ModelObject(ModelObjectType.MachineObject, TypeName)]
	public class ToolTipTypeAdapterGSTGripper : MachineObjectData, IUnique, IAutomaticallyCreated, IToolTipType {

		/// <summary>
		/// The ModelObject attribute on the class reads this constant, so changing it changes the
		/// name this type is registered under.
		/// </summary>
		public const string TypeName = "ToolTipTypeAdapterGSTGripperDescription";

		internal ToolTipTypeAdapterGSTGripper(MachineObjectData dataObject) : base(dataObject) {
		}

		//type specific copy method
		public new ToolTipTypeAdapterGSTGripper CreateUpdateObject() {
			return base.CreateUpdateObject().ToModelObject<ToolTipTypeAdapterGSTGripper>();
		}

		static ModelObjectAttribute Metadata{
			get{
				return typeof(ToolTipTypeAdapterGSTGripper).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}

		//properties
		public ParameterAccessor<int> Id{
			get{
				// Each get builds a new accessor bound to this object and the parameter name given
				// as a string.
				return new ParameterAccessor<int>(this, "Id");
			}
		}
		public ParameterAccessor<Vector> Offset{
			get{
				return new ParameterAccessor<Vector>(this, "Offset");
			}
		}
	}
}
