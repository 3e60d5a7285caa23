using System;
using System.Reflection;
using System.Xml.Serialization;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	/// <summary>
	/// the model object SyringeTypeLiquidLcMs_53
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "SyringeTypeLiquidLcMs_53Description")]
	public class SyringeTypeLiquidLcMs_53 : MachineObjectData,ISyringeTypeLiquid
	{

		/// <summary>
		/// defines the name of the Databaseobject
		/// </summary>
		public const string TypeName = "SyringeTypeLiquidLcMs_53Description";
		
		/// <summary>
		/// Reads the ModelObject attribute declared directly on this class. Inherit is false, so a
		/// base-type attribute does not count.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// The attribute's description string repeats TypeName. Changing only one of the
				// two literals makes them differ.
				ModelObjectAttribute[] meta = typeof(SyringeTypeLiquidLcMs_53).GetCustomAttributes(typeof(ModelObjectAttribute), false) as ModelObjectAttribute[];
				// Throws IndexOutOfRangeException if the ModelObject attribute no longer sits on
				// this class, since the array is empty.
				return meta[0];
			}
		}
		
		/// <summary>
		/// Internal, so only this assembly wraps an existing MachineObjectData as a
		/// SyringeTypeLiquidLcMs_53.
		/// </summary>
		internal SyringeTypeLiquidLcMs_53(MachineObjectData dataObject) : base(dataObject)
		{
		}
		
		/// <summary>
		/// Create an updated typed SyringeTypeLiquidLcMs_53 object
		/// </summary>
		/// <returns>The updated object</returns>
		public new SyringeTypeLiquidLcMs_53 CreateUpdateObject() 
		{
				// The new modifier hides the base method. A MachineObjectData-typed call runs the
				// base version and returns the untyped object.
				return base.CreateUpdateObject().ToModelObject<SyringeTypeLiquidLcMs_53>();
		}

		/// <summary>
		/// The parameter 'IsImmutable'
		/// </summary>
		public ParameterAccessor<bool> IsImmutable
		{
			get
			{
				// Every read makes a fresh accessor that holds only this object and the parameter
				// name.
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
				// The string literal, not the property name, chooses the stored parameter.
				// Renaming the property still reads "SyringeVolume".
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
				// Obsolete yields only a compile-time warning. This getter still returns a working
				// accessor for the name.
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
				// The four FillStrokes Asp and Disp settings are obsolete. FillStrokesCountDef and
				// FillStrokesVolDef are the unmarked ones.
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
				// Uses int, unlike the double fill-stroke values beside it. Changing the type
				// argument changes the accessor type every caller sees.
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
