using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	// Generated code. Do not edit

	[ModelObject(ModelObjectType.MachineObject, TypeName)]
	public class PlugInMachineObject : MachineObjectData, ICreatable, IPlugInObject
	{
		internal PlugInMachineObject(MachineObjectData dataObject)
			: base(dataObject)
		{
		}

		/// <summary>
		/// Use this function if you need the great grand child of a Machine Object to call methods which are accessible
		/// for this type instance only.
		/// </summary>
		/// <returns>The resolved Machine Object Instance as real time data</returns>
		public new PlugInMachineObject CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<PlugInMachineObject>();
		}

		private static ModelObjectAttribute Metadata
		{
			get
			{
				return typeof(PlugInMachineObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}

		public const string TypeName = "PlugInMachineObjectDescription";

		#region Parameters
		/// <summary>
		/// The plugins type
		/// </summary>

		public ParameterAccessor<string> PlugInTypeWriteable
		{
			get
			{
				return new ParameterAccessor<string>(this, "PlugInTypeWriteable");
			}
		}
		/// <summary>
		/// The plugins type
		/// </summary>

		public ParameterAccessor<string> PlugInType
		{
			get
			{
				return new ParameterAccessor<string>(this, "PlugInType");
			}
		}
		/// <summary>
		/// The components address
		/// </summary>

		public ParameterAccessor<string> ControllerAddressWriteable
		{
			get
			{
				return new ParameterAccessor<string>(this, "ControllerAddressWriteable");
			}
		}
		/// <summary>
		/// The components address
		/// </summary>

		public ParameterAccessor<string> ControllerAddress
		{
			get
			{
				return new ParameterAccessor<string>(this, "ControllerAddress");
			}
		}
		/// <summary>
		/// The plugins state
		/// </summary>

		public ParameterAccessor<string> StateWriteable
		{
			get
			{
				return new ParameterAccessor<string>(this, "StateWriteable");
			}
		}
		/// <summary>
		/// The plugins actual state
		/// </summary>

		public ParameterAccessor<string> State
		{
			get
			{
				return new ParameterAccessor<string>(this, "State");
			}
		}
		#endregion
	}
}
