using System;
using System.Reflection;
using System.Xml.Serialization;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	/// <summary>
	/// the model object SyringeTypeLiquidGeneric
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "SyringeTypeLiquidGenericDescription")]
	public class SyringeTypeLiquidGeneric : MachineObjectData,ISyringeTypeLiquid
	{

		/// <summary>
		/// defines the name of the Databaseobject
		/// </summary>
		public const string TypeName = "SyringeTypeLiquidGenericDescription";
		
		/// <summary>
		/// Looks up the ModelObject attribute on this exact class. Inherit is false, so base-type
		/// attributes are ignored.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Keep the description string in the attribute equal to TypeName. They are
				// separate literals, so changing one leaves the other unchanged.
				ModelObjectAttribute[] meta = typeof(SyringeTypeLiquidGeneric).GetCustomAttributes(typeof(ModelObjectAttribute), false) as ModelObjectAttribute[];
				// Removing the ModelObject attribute leaves the array empty, and this index then
				// throws IndexOutOfRangeException.
				return meta[0];
			}
		}
		
		/// <summary>
		/// Internal: code outside this assembly cannot build the typed view, which always wraps an
		/// existing MachineObjectData.
		/// </summary>
		internal SyringeTypeLiquidGeneric(MachineObjectData dataObject) : base(dataObject)
		{
		}
		
		/// <summary>
		/// Create an updated typed SyringeTypeLiquidGeneric object
		/// </summary>
		/// <returns>The updated object</returns>
		public new SyringeTypeLiquidGeneric CreateUpdateObject() 
		{
				// Hides, not overrides, the base method. Through a MachineObjectData reference the
				// base version runs and the result stays untyped.
				return base.CreateUpdateObject().ToModelObject<SyringeTypeLiquidGeneric>();
		}

		/// <summary>
		/// The parameter 'IsImmutable'
		/// </summary>
		public ParameterAccessor<bool> IsImmutable
		{
			get
			{
				// Builds a new accessor on each get. The accessor carries only this object and the
				// name, not a value.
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
				// The quoted name decides which stored parameter is read. Renaming the property
				// does not rename "SyringeVolume".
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
				// Obsolete warns callers at compile time only. The getter still hands out a
				// working accessor for this name.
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
				// All four FillStrokes Asp and Disp accessors are obsolete. FillStrokesCountDef
				// and FillStrokesVolDef below remain in normal use.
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
				// Declared int, while the surrounding fill-stroke values are double. Altering the
				// type argument alters the accessor type callers get.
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
