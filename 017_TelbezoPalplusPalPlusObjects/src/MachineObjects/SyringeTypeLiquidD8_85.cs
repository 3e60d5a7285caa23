using System;
using System.Reflection;
using System.Xml.Serialization;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	/// <summary>
	/// the model object SyringeTypeLiquidD8_85
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "SyringeTypeLiquidD8_85Description")]
	public class SyringeTypeLiquidD8_85 : MachineObjectData,ISyringeTypeLiquid
	{

		/// <summary>
		/// defines the name of the Databaseobject
		/// </summary>
		public const string TypeName = "SyringeTypeLiquidD8_85Description";
		
		/// <summary>
		/// Reads the ModelObject attribute declared on this class. Inherit is false, so an
		/// attribute placed only on a base type is not found.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// The attribute above the class carries the same description string as TypeName,
				// and changing only one leaves the two out of step.
				ModelObjectAttribute[] meta = typeof(SyringeTypeLiquidD8_85).GetCustomAttributes(typeof(ModelObjectAttribute), false) as ModelObjectAttribute[];
				// Throws IndexOutOfRangeException if the ModelObject attribute is removed from
				// this class, since the array is then empty.
				return meta[0];
			}
		}
		
		/// <summary>
		/// Internal, so typed instances come only from code in this assembly, wrapping a
		/// MachineObjectData that already exists.
		/// </summary>
		internal SyringeTypeLiquidD8_85(MachineObjectData dataObject) : base(dataObject)
		{
		}
		
		/// <summary>
		/// Create an updated typed SyringeTypeLiquidD8_85 object
		/// </summary>
		/// <returns>The updated object</returns>
		public new SyringeTypeLiquidD8_85 CreateUpdateObject() 
		{
				// Hides rather than overrides the base method. A call through a MachineObjectData
				// reference runs the base version and gets an untyped object back.
				return base.CreateUpdateObject().ToModelObject<SyringeTypeLiquidD8_85>();
		}

		/// <summary>
		/// The parameter 'IsImmutable'
		/// </summary>
		public ParameterAccessor<bool> IsImmutable
		{
			get
			{
				// A new accessor is built on every read. It holds no value of its own, only this
				// object and the parameter name.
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
				// The name string, not the property name, selects the stored parameter. Renaming
				// the property alone still reads "SyringeVolume".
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
				// Obsolete only warns callers at compile time. The getter still returns a working
				// accessor for this name.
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
				// All four FillStrokes Asp and Disp settings are obsolete. FillStrokesCountDef and
				// FillStrokesVolDef below are the ones left unmarked.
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
				// Typed as int, unlike the double-typed fill-stroke values around it. Changing the
				// type argument changes the accessor type every caller receives.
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
