using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	// Generated code. Do not edit

	[ModelObject(ModelObjectType.MachineObject, TypeName)]
	public class PlugInMachineObjectItemPosition : MachineObjectData, ICreatable, IMoveTarget, IObjectContainer, IObstacle, IPlugInObject, ITeachable, ITeachTarget, IVolatileObjectFactory
	{
		internal PlugInMachineObjectItemPosition(MachineObjectData dataObject)
			: base(dataObject)
		{
		}

		/// <summary>
		/// Use this function if you need the great grand child of a Machine Object to call methods which are accessible
		/// for this type instance only.
		/// </summary>
		/// <returns>The resolved Machine Object Instance as real time data</returns>
		public new PlugInMachineObjectItemPosition CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<PlugInMachineObjectItemPosition>();
		}

		private static ModelObjectAttribute Metadata
		{
			get
			{
				return typeof(PlugInMachineObjectItemPosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}

		public const string TypeName = "PlugInMachineObjectItemPositionDescription";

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
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionX
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionX");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionXLeft
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionXLeft");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionXLeftCavity
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionXLeftCavity");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionXRight
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionXRight");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionXRightCavity
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionXRightCavity");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionY
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionY");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionYFront
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionYFront");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionYFrontCavity
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionYFrontCavity");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionYBack
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionYBack");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionYBackCavity
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionYBackCavity");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionZ
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionZ");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionZUp
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionZUp");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> ExtensionZDown
		{
			get
			{
				return new ParameterAccessor<double>(this, "ExtensionZDown");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> ItemType
		{
			get
			{
				return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "ItemType");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<bool> PositiveStripDirection
		{
			get
			{
				return new ParameterAccessor<bool>(this, "PositiveStripDirection");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> StripHeight
		{
			get
			{
				return new ParameterAccessor<double>(this, "StripHeight");
			}
		}
		/// <summary>
		/// Maximal used item index (i.e.plate index) in this PlugIn grid/stack.
		/// </summary>

		public ParameterAccessor<int> MaxIndex
		{
			get
			{
				return new ParameterAccessor<int>(this, "MaxIndex");
			}
		}
		/// <summary>
		/// Number of item positions in this PlugIn grid/stack and all its child grid/stacks.
		/// </summary>

		public ParameterAccessor<int> PositionCount
		{
			get
			{
				return new ParameterAccessor<int>(this, "PositionCount");
			}
		}
		#endregion
	}
}
