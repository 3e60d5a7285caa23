using System.Reflection;
using System.Xml.Serialization;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	/// <summary>
	/// the model object SyringeTypeSPME2
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "SyringeTypeSPME2Description")]
	public class SyringeTypeSPME2 : MachineObjectData
	{

		/// <summary>
		/// defines the name of the Databaseobject
		/// </summary>
		public const string TypeName = "SyringeTypeSPME2Description";
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Reads only the ModelObject attribute declared on SyringeTypeSPME2 itself. The
				// index below throws IndexOutOfRangeException if that attribute is removed.
				ModelObjectAttribute[] meta = typeof(SyringeTypeSPME2).GetCustomAttributes(typeof(ModelObjectAttribute), false) as ModelObjectAttribute[];
				return meta[0];
			}
		}
		
		/// <summary>
		/// Internal: only this assembly wraps an existing MachineObjectData as this type. Unlike
		/// the liquid syringe types, this class does not implement ISyringeTypeLiquid.
		/// </summary>
		internal SyringeTypeSPME2(MachineObjectData dataObject) : base(dataObject)
		{
		}
		
		/// <summary>
		/// Create an updated typed SyringeTypeSPME2 object
		/// </summary>
		/// <returns>The updated object</returns>
		public new SyringeTypeSPME2 CreateUpdateObject() 
		{
				// Hides the base method, so calls through a MachineObjectData reference get the
				// untyped result.
				return base.CreateUpdateObject().ToModelObject<SyringeTypeSPME2>();
		}

		/// <summary>
		/// The parameter 'IsImmutable'
		/// </summary>
		public ParameterAccessor<bool> IsImmutable
		{
			get
			{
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
		/// The parameter 'PhaseLength'
		/// </summary>
		public ParameterAccessor<double> PhaseLength
		{
			get
			{
				// Each read builds a fresh accessor keyed by the "PhaseLength" string. The liquid
				// types have no such parameter.
				return new ParameterAccessor<double>(this, "PhaseLength");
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
		/// The parameter 'Gauge'
		/// </summary>
		public ParameterAccessor<string> Gauge
		{
			get
			{
				// Gauge is a string here, as in the liquid types, while the diameters and lengths
				// are doubles.
				return new ParameterAccessor<string>(this, "Gauge");
			}
		}
		/// <summary>
		/// The parameter 'FiberType'
		/// </summary>
		public ParameterAccessor<string> FiberType
		{
			get
			{
				return new ParameterAccessor<string>(this, "FiberType");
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

	}
}
