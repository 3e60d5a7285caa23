using System.Xml.Serialization;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects {
	/***\
					<summary>A robot gripper fot mounting on a pipetting head as sub-tool to pickup and place micro-titerplates using the pipettings arms of the head.This gripper does have integreated aluminum needle guid dodges that act as alignment pins into matching holes on the gripper pins on the microtiterplate. This gripper requires the possibility to release the gripped microtiterplate from the pipetting needles.This includes hardware-dependant limitations - the pipetting head needs to be capeable of executing this move even under load. It is hardware dependent.The gripper supports two gripping modes. 1. Grip at the bottom rim of the microtiterplate.2. Grip on the skirt of the microtiterplate.Single and Deluxe microtiterplates are supported. Deluxe microtiterplates are shorter than single plates, however due to ANSI standards and the mounting plate of the robot itself, there is an overlap in height where there is the possibility to accidentally crash the gripper into a microtiterplate location. This is prevented by an analysis algorithm during teaching process. Please take notice of the information given in the documentation.
											<para>Auto-Generated type from PalPlus</para></summary>
	\***/
	[ModelObject(ModelObjectType.MachineObject, TypeName)]
	public class AdapterGSTGripper : MachineObjectData, ICopyable, ICreatable, IComposite, IToolGSTGripper, IToolGripper, ITool, IHasToolTipType {

		/// <summary>
		/// Kept as a constant so the attribute and callers share one string; changing it changes
		/// which stored model objects map to this class.
		/// </summary>
		public const string TypeName = "AdapterGSTGripperDescription";

		internal AdapterGSTGripper(MachineObjectData dataObject) : base(dataObject) {
		}

		//type specific copy method
		public new AdapterGSTGripper CreateUpdateObject() {
			// The new modifier hides the base method and returns the copy converted to this type,
			// so callers need no cast.
			return base.CreateUpdateObject().ToModelObject<AdapterGSTGripper>();
		}

		static ModelObjectAttribute Metadata{
			get{
				// Indexing [0] requires the ModelObject attribute on this class; without it the
				// getter throws.
				return typeof(AdapterGSTGripper).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}

		//properties
		public ParameterAccessor<string> Location{
			get{
				// Each access builds a fresh accessor keyed by the parameter name, so the string
				// must match the stored parameter name exactly.
				return new ParameterAccessor<string>(this, "Location");
			}
		}
		/***\
					<summary>location display name, by default location name without "GripperModules/" or "ToolRacks/"</summary>
	\***/
		public ParameterAccessor<string> DisplayLocation{
			get{
				return new ParameterAccessor<string>(this, "DisplayLocation");
			}
		}
		/***\
					<summary>mechanical length of the gripper</summary>
	\***/
		public ParameterAccessor<double> Length{
			get{
				return new ParameterAccessor<double>(this, "Length");
			}
		}
		/// <summary>
		/// Lengths here are plain doubles with no unit or range check in this class.
		/// </summary>
		public ParameterAccessor<double> MountingPlateThickness{
			get{
				return new ParameterAccessor<double>(this, "MountingPlateThickness");
			}
		}
		public ParameterAccessor<double> InstrumentLength{
			get{
				return new ParameterAccessor<double>(this, "InstrumentLength");
			}
		}
		/***\
					<summary> 1 = short, 2 = long, but not used.</summary>
	\***/
		public ParameterAccessor<int> NeedleGuideType{
			// Values are not validated here; anything other than 1 or 2 passes through unchanged.
			get{
				return new ParameterAccessor<int>(this, "NeedleGuideType");
			}
		}
		/***\
					<summary>Maximum value of the Current Control parameter that gets send to the gripper servo. Actually not used.</summary>
	\***/
		public ParameterAccessor<double> MaxReleaseCurrent{
			get{
				return new ParameterAccessor<double>(this, "MaxReleaseCurrent");
			}
		}
	}
}
