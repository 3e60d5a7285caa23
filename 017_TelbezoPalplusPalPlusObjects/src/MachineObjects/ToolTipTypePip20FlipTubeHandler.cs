/*
 * Wraps an automatically created tool tip type as MachineObjectData, exposing just an int Id and a
 * Vector Offset through ParameterAccessor getters built afresh on each access.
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
	/// The description key repeats TypeName, which Metadata reads back by reflection.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ToolTipTypePip20FlipTubeHandlerDescription")]
	public class ToolTipTypePip20FlipTubeHandler : MachineObjectData, IAutomaticallyCreated, IComposite, IToolTipType, IUnique
	{
		public const string TypeName = "ToolTipTypePip20FlipTubeHandlerDescription";
		
		internal ToolTipTypePip20FlipTubeHandler(MachineObjectData dataObject) : base(dataObject)
		{
		}
		
		/// <summary>
		/// Declared with new, so a call through a base reference skips the typed conversion.
		/// </summary>
		public new ToolTipTypePip20FlipTubeHandler CreateUpdateObject()
		{
			 return base.CreateUpdateObject().ToModelObject<ToolTipTypePip20FlipTubeHandler>();
		}
		
		
		/// <summary>
		/// Reflection on each read, own attribute only; [0] throws if none is present.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
		
			get
			{
				return (ModelObjectAttribute)typeof(ToolTipTypePip20FlipTubeHandler).
				GetCustomAttributes(typeof(ModelObjectAttribute), inherit: false)[0];
			}
		}
	
		
		/// <summary>
		/// Plain stored keys; no uniqueness check on Id takes place here.
		/// </summary>
		public ParameterAccessor<int> Id{
			get{return new ParameterAccessor<int>(this, "Id");}
		}
		
		public ParameterAccessor<Vector> Offset{
			get{return new ParameterAccessor<Vector>(this, "Offset");}
		}
		
	}
}
