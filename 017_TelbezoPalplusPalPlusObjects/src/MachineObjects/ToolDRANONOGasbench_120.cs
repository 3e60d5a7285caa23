/*
 * Exposes the stored parameters of one machine-object kind as typed properties layered over
 * MachineObjectData. Each property getter builds a new ParameterAccessor from this instance and a
 * fixed parameter name, so values are read and written through that accessor and not through
 * fields declared here. Instances exist only by wrapping an existing data object, and
 * CreateUpdateObject wraps the base update object in this same type again.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.PalPlusApi;
using System.Reflection;
using System.Xml.Serialization;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	/// <summary>
	/// The second attribute argument is the same string as TypeName, and Metadata reads this
	/// attribute back at run time, so changing one without the other lets them disagree.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ToolDRANONOGasbench_120Description")]
	public class ToolDRANONOGasbench_120 : MachineObjectData, ICalibratable, IComposite, IHasToolTipType, IMountable, ITool, IToolNeedle, IToolPlungerStrategy, IToolDRANONOGasbench
	{
		public const string TypeName = "ToolDRANONOGasbench_120Description";
		
		/// <summary>
		/// Internal, so only code in this assembly can wrap a MachineObjectData as this type;
		/// nothing is done beyond passing the data object to the base.
		/// </summary>
		internal ToolDRANONOGasbench_120(MachineObjectData dataObject) : base(dataObject)
		{
		}
		
		/// <summary>
		/// Declared with new, so it hides the base method rather than overriding it: a call through
		/// a MachineObjectData reference runs the base version and gets the untyped result, while a
		/// call on this type converts that result with ToModelObject.
		/// </summary>
		public new ToolDRANONOGasbench_120 CreateUpdateObject()
		{
			 return base.CreateUpdateObject().ToModelObject<ToolDRANONOGasbench_120>();
		}
		
		
		/// <summary>
		/// Reflection runs on every read with inherit set to false, so only this class's own
		/// attribute counts; if the attribute were removed the returned array would be empty and
		/// indexing [0] would throw.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
		
			get
			{
				return (ModelObjectAttribute)typeof(ToolDRANONOGasbench_120).
				GetCustomAttributes(typeof(ModelObjectAttribute), inherit: false)[0];
			}
		}
	
		
		/// <summary>
		/// Each string literal is the parameter key, so renaming the property leaves the key
		/// unchanged; the left and right head values come in pairs, like the reference point ids
		/// below.
		/// </summary>
		public ParameterAccessor<Vector> CalibrationLeftHead{
			get{return new ParameterAccessor<Vector>(this, "CalibrationLeftHead");}
		}
		
		public ParameterAccessor<Vector> CalibrationRightHead{
			get{return new ParameterAccessor<Vector>(this, "CalibrationRightHead");}
		}
		
		public ParameterAccessor<int> ReferencePointIdLeftHead{
			get{return new ParameterAccessor<int>(this, "ReferencePointIdLeftHead");}
		}
		
		public ParameterAccessor<int> ReferencePointIdRightHead{
			get{return new ParameterAccessor<int>(this, "ReferencePointIdRightHead");}
		}
		
		public ParameterAccessor<string> Location{
			get{return new ParameterAccessor<string>(this, "Location");}
		}
		
		public ParameterAccessor<string> DisplayLocation{
			get{return new ParameterAccessor<string>(this, "DisplayLocation");}
		}
		
		public ParameterAccessor<double> Length{
			get{return new ParameterAccessor<double>(this, "Length");}
		}
		
		public ParameterAccessor<double> MountingPlateThickness{
			get{return new ParameterAccessor<double>(this, "MountingPlateThickness");}
		}
		
		public ParameterAccessor<int> ToolMapId{
			get{return new ParameterAccessor<int>(this, "ToolMapId");}
		}
		
		public ParameterAccessor<int> CouplingCount{
			get{return new ParameterAccessor<int>(this, "CouplingCount");}
		}
		
		public ParameterAccessor<string> ReservedParkSlot{
			get{return new ParameterAccessor<string>(this, "ReservedParkSlot");}
		}
		
		public ParameterAccessor<double> InstrumentLength{
			get{return new ParameterAccessor<double>(this, "InstrumentLength");}
		}
		
		public ParameterAccessor<int> NeedleGuideType{
			get{return new ParameterAccessor<int>(this, "NeedleGuideType");}
		}
		
		public ParameterAccessor<double> NeedleLength{
			get{return new ParameterAccessor<double>(this, "NeedleLength");}
		}
		
		public ParameterAccessor<int> NeedleMode{
			get{return new ParameterAccessor<int>(this, "NeedleMode");}
		}
		
		/// <summary>
		/// These hold references to other machine objects rather than the objects themselves, one
		/// per side.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> LeftNeedleType{
			get{return new ParameterAccessor<MachineObjectReference>(this, "LeftNeedleType");}
		}
		
		public ParameterAccessor<MachineObjectReference> RightNeedleType{
			get{return new ParameterAccessor<MachineObjectReference>(this, "RightNeedleType");}
		}
		
		/// <summary>
		/// Two separate flags: this class does not tie supporting plunger calibration to having a
		/// plunger.
		/// </summary>
		public ParameterAccessor<bool> SupportsPlungerCalibration{
			get{return new ParameterAccessor<bool>(this, "SupportsPlungerCalibration");}
		}
		
		public ParameterAccessor<bool> HasPlunger{
			get{return new ParameterAccessor<bool>(this, "HasPlunger");}
		}
		
	}
}
