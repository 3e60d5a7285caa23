using System.Xml.Serialization;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities{
	/***\
		<summary>Resets the gripper by opening the gripper and then releases the gripped microtiterplate. Used to restore the gripper into a safe state.
					<para>Auto-Generated type from PalPlus</para></summary>
	\***/
	[ModelObject(ModelObjectType.Activity, "ResetGripper")]
	public class ResetGripper : ActivityData {

		internal ResetGripper(ActivityData dataObject) : base(dataObject) {
		}

		public ResetGripper() {
		}

		public static string TypeName {
			get{
				// The name comes from the ModelObject attribute, so changing the attribute string
				// changes the type name used for lookups.
				return Metadata.Name;
			}
		}

		static ModelObjectAttribute Metadata{
			get{
				// Reflection runs on every access; indexing [0] assumes the attribute is present
				// and throws IndexOutOfRangeException if it is removed.
				return typeof(ResetGripper).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}
	}
}
