using System;
using System.Reflection;
using System.Xml.Serialization;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	/// <summary>
	/// the model object SyringeTypeLiquidD8_COC
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "SyringeTypeLiquidD8_COCDescription")]
	public class SyringeTypeLiquidD8_COC : MachineObjectData,ISyringeTypeLiquid
	{

		/// <summary>
		/// defines the name of the Databaseobject
		/// </summary>
		public const string TypeName = "SyringeTypeLiquidD8_COCDescription";
		
		/// <summary>
		/// Reads only the ModelObject attribute declared on this class itself, because inherit is
		/// false.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// The description string in that attribute matches TypeName. Edit both together or
				// they drift apart.
				ModelObjectAttribute[] meta = typeof(SyringeTypeLiquidD8_COC).GetCustomAttributes(typeof(ModelObjectAttribute), false) as ModelObjectAttribute[];
				// If the attribute is taken off the class the array is empty, and this index
				// throws IndexOutOfRangeException.
				return meta[0];
			}
		}
		
		/// <summary>
		/// Internal constructor: only this assembly turns an existing MachineObjectData into a
		/// SyringeTypeLiquidD8_COC.
		/// </summary>
		internal SyringeTypeLiquidD8_COC(MachineObjectData dataObject) : base(dataObject)
		{
		}
		
		/// <summary>
		/// Create an updated typed SyringeTypeLiquidD8_COC object
		/// </summary>
		/// <returns>The updated object</returns>
		public new SyringeTypeLiquidD8_COC CreateUpdateObject() 
		{
				// The new modifier hides the base method. Callers holding a MachineObjectData
				// reference reach the base version and receive the untyped result.
				return base.CreateUpdateObject().ToModelObject<SyringeTypeLiquidD8_COC>();
		}

		/// <summary>
		/// The parameter 'IsImmutable'
		/// </summary>
		public ParameterAccessor<bool> IsImmutable
		{
			get
			{
				// Each read creates a fresh accessor bound to this object and the parameter name,
				// with no cached value.
				return new ParameterAccessor<bool>(this, "IsImmutable");
			}
		}
		/// <summary>
		/// The parameter 'IsEmbeddedResource'
		/// </summary>
		public ParameterAccessor<bool> IsEmbeddedResource
		{
			get
			{
				return new ParameterAccessor<bool>(this, "IsEmbeddedResource");
			}
		}
		/// <summary>
		/// The parameter 'SyringeVolume'
		/// </summary>
		public ParameterAccessor<double> SyringeVolume
		{
			get
			{
				// The string literal picks the stored parameter. Renaming the property leaves it
				// reading "SyringeVolume".
				return new ParameterAccessor<double>(this, "SyringeVolume");
			}
		}
		/// <summary>
		/// The parameter 'NeedleLength'
		/// </summary>
		public ParameterAccessor<double> NeedleLength
		{
			get
			{
				return new ParameterAccessor<double>(this, "NeedleLength");
			}
		}
		/// <summary>
		/// The parameter 'PointStyle'
		/// </summary>
		public ParameterAccessor<string> PointStyle
		{
			get
			{
				return new ParameterAccessor<string>(this, "PointStyle");
			}
		}
		/// <summary>
		/// The parameter 'PlungerTip'
		/// </summary>
		public ParameterAccessor<string> PlungerTip
		{
			get
			{
				return new ParameterAccessor<string>(this, "PlungerTip");
			}
		}
		/// <summary>
		/// The parameter 'ScaleLength'
		/// </summary>
		public ParameterAccessor<double> ScaleLength
		{
			get
			{
				return new ParameterAccessor<double>(this, "ScaleLength");
			}
		}
		/// <summary>
		/// The parameter 'Gauge'
		/// </summary>
		public ParameterAccessor<string> Gauge
		{
			get
			{
				return new ParameterAccessor<string>(this, "Gauge");
			}
		}
		/// <summary>
		/// The parameter 'NeedleOutDia'
		/// </summary>
		public ParameterAccessor<double> NeedleOutDia
		{
			get
			{
				return new ParameterAccessor<double>(this, "NeedleOutDia");
			}
		}
		/// <summary>
		/// The parameter 'NeedleInnerDia'
		/// </summary>
		public ParameterAccessor<double> NeedleInnerDia
		{
			get
			{
				return new ParameterAccessor<double>(this, "NeedleInnerDia");
			}
		}
		/// <summary>
		/// The parameter 'PenDepthMax'
		/// </summary>
		public ParameterAccessor<double> PenDepthMax
		{
			get
			{
				return new ParameterAccessor<double>(this, "PenDepthMax");
			}
		}
		/// <summary>
		/// The parameter 'PenVelMax'
		/// </summary>
		public ParameterAccessor<double> PenVelMax
		{
			get
			{
				return new ParameterAccessor<double>(this, "PenVelMax");
			}
		}
		/// <summary>
		/// The parameter 'PenVelDef'
		/// </summary>
		public ParameterAccessor<double> PenVelDef
		{
			get
			{
				return new ParameterAccessor<double>(this, "PenVelDef");
			}
		}
		/// <summary>
		/// The parameter 'PenForceMax'
		/// </summary>
		[Obsolete]
		public ParameterAccessor<double> PenForceMax
		{
			get
			{
				// Obsolete raises only a compile-time warning. The accessor it returns still works
				// for this name.
				return new ParameterAccessor<double>(this, "PenForceMax");
			}
		}
		/// <summary>
		/// The parameter 'BottomSense'
		/// </summary>
		public ParameterAccessor<bool> BottomSense
		{
			get
			{
				return new ParameterAccessor<bool>(this, "BottomSense");
			}
		}
		/// <summary>
		/// The parameter 'AspirateMax'
		/// </summary>
		public ParameterAccessor<double> AspirateMax
		{
			get
			{
				return new ParameterAccessor<double>(this, "AspirateMax");
			}
		}
		/// <summary>
		/// The parameter 'AspirateDef'
		/// </summary>
		public ParameterAccessor<double> AspirateDef
		{
			get
			{
				return new ParameterAccessor<double>(this, "AspirateDef");
			}
		}
		/// <summary>
		/// The parameter 'AspirateAccDef'
		/// </summary>
		[Obsolete]
		public ParameterAccessor<double> AspirateAccDef
		{
			get
			{
				return new ParameterAccessor<double>(this, "AspirateAccDef");
			}
		}
		/// <summary>
		/// The parameter 'AspirateDelayDef'
		/// </summary>
		public ParameterAccessor<double> AspirateDelayDef
		{
			get
			{
				return new ParameterAccessor<double>(this, "AspirateDelayDef");
			}
		}
		/// <summary>
		/// The parameter 'DispenseMax'
		/// </summary>
		public ParameterAccessor<double> DispenseMax
		{
			get
			{
				return new ParameterAccessor<double>(this, "DispenseMax");
			}
		}
		/// <summary>
		/// The parameter 'DispenseDef'
		/// </summary>
		public ParameterAccessor<double> DispenseDef
		{
			get
			{
				return new ParameterAccessor<double>(this, "DispenseDef");
			}
		}
		/// <summary>
		/// The parameter 'DispenseAccDef'
		/// </summary>
		[Obsolete]
		public ParameterAccessor<double> DispenseAccDef
		{
			get
			{
				return new ParameterAccessor<double>(this, "DispenseAccDef");
			}
		}
		/// <summary>
		/// The parameter 'DispenseDelayDef'
		/// </summary>
		public ParameterAccessor<double> DispenseDelayDef
		{
			get
			{
				return new ParameterAccessor<double>(this, "DispenseDelayDef");
			}
		}
		/// <summary>
		/// The parameter 'FillStrokesAspMax'
		/// </summary>
		[Obsolete]
		public ParameterAccessor<double> FillStrokesAspMax
		{
			get
			{
				// The four FillStrokes Asp and Disp entries are all obsolete. Only
				// FillStrokesCountDef and FillStrokesVolDef stay unmarked.
				return new ParameterAccessor<double>(this, "FillStrokesAspMax");
			}
		}
		/// <summary>
		/// The parameter 'FillStrokesAspDef'
		/// </summary>
		[Obsolete]
		public ParameterAccessor<double> FillStrokesAspDef
		{
			get
			{
				return new ParameterAccessor<double>(this, "FillStrokesAspDef");
			}
		}
		/// <summary>
		/// The parameter 'FillStrokesDispMax'
		/// </summary>
		[Obsolete]
		public ParameterAccessor<double> FillStrokesDispMax
		{
			get
			{
				return new ParameterAccessor<double>(this, "FillStrokesDispMax");
			}
		}
		/// <summary>
		/// The parameter 'FillStrokesDispDef'
		/// </summary>
		[Obsolete]
		public ParameterAccessor<double> FillStrokesDispDef
		{
			get
			{
				return new ParameterAccessor<double>(this, "FillStrokesDispDef");
			}
		}
		/// <summary>
		/// The parameter 'FillStrokesCountDef'
		/// </summary>
		public ParameterAccessor<int> FillStrokesCountDef
		{
			get
			{
				// The only int-typed fill-stroke setting, whereas its neighbours use double.
				// Changing the type argument changes what callers receive.
				return new ParameterAccessor<int>(this, "FillStrokesCountDef");
			}
		}
		/// <summary>
		/// The parameter 'FillStrokesVolDef'
		/// </summary>
		public ParameterAccessor<double> FillStrokesVolDef
		{
			get
			{
				return new ParameterAccessor<double>(this, "FillStrokesVolDef");
			}
		}

	}
}
