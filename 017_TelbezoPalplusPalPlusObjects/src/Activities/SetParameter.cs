using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
	/// <summary>
	/// Activity that allows the user to set an instrument parameter
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "SetParameter")]
	public class SetParameter : ActivityData
	{
		/// <summary>
		/// Internal constructor. Called from inside the scope when the <see cref="SetParameter"/> object is instantiated.
		/// </summary>
		internal SetParameter(ActivityData dataObject) : base(dataObject) {}
		/// <summary> Default Constructor </summary>
		public SetParameter() : base() {}

		/// <summary> Method for getting the actual activity model object class type name </summary>
		public static string TypeName
		{
			get
			{
				// Returns "SetParameter" from the attribute.
				return Metadata.Name;
			}
		}

		/// <summary> Method for getting the actual activity model object class description </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Only this type's attribute is read. Index 0 throws when it is absent.
				return (ModelObjectAttribute) typeof(SetParameter).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
			}
		}

		/// <summary>
		/// Choose the Target from the Machine Configuration
		/// </summary>
		[Parameter(DirectionType.In, false, "", 0)]
		public ParameterAccessor<MachineObjectReference> Target
		{
			// The key is "Target" and the default text is empty.
			get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
		}
		/// <summary>
		/// The parameter name
		/// </summary>
		[Parameter(DirectionType.In, false, "(Object)Refrigerator_Strawberry", 1)]
		public ParameterAccessor<string> Name
		{
			// The default parameter name is given as text after the "(Object)" prefix.
			get {return new ParameterAccessor<string>(this, "Name");}
		}
		/// <summary>
		/// The decimal parameter value
		/// </summary>
		[Parameter(DirectionType.In, false, "(Object)0", 2)]
		public ParameterAccessor<int> ValueInt
		{
			// The integer value, with default 0. Both the int and string values are exposed as
			// separate parameters.
			get {return new ParameterAccessor<int>(this, "ValueInt");}
		}
		/// <summary>
		/// The string parameter value
		/// </summary>
		[Parameter(DirectionType.In, false, "(Object)Dish", 3)]
		public ParameterAccessor<string> ValueString
		{
			// The string value, with its default given as text after the "(Object)" prefix.
			get {return new ParameterAccessor<string>(this, "ValueString");}
		}
	}
}
