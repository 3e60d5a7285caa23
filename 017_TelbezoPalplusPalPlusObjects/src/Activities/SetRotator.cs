using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
	/// <summary>
	/// Control Agitation
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "SetRotator")]
	public class SetRotator : ActivityData
	{
		/// <summary>
		/// Internal constructor. Called from inside the scope when the <see cref="SetRotator"/> object is instantiated.
		/// </summary>
		internal SetRotator(ActivityData dataObject) : base(dataObject) {}
		/// <summary> Default Constructor </summary>
		public SetRotator() : base() {}

		/// <summary> Method for getting the actual activity model object class type name </summary>
		public static string TypeName
		{
			get
			{
				// Returns "SetRotator" from the attribute.
				return Metadata.Name;
			}
		}

		/// <summary> Method for getting the actual activity model object class description </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Only this type's attribute is read. Index 0 throws when it is absent.
				return (ModelObjectAttribute) typeof(SetRotator).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
			}
		}

		/// <summary>
		/// Choose the rotator Machine Object
		/// </summary>
		[Parameter(DirectionType.In, false, "", 0)]
		public ParameterAccessor<MachineObjectReference> Target
		{
			// The key is "Target" and the default text is empty.
			get {return new ParameterAccessor<MachineObjectReference>(this, "Target");}
		}
		/// <summary>
		/// The rotator revolution speed  (rpm)
		/// </summary>
		[Parameter(DirectionType.In, false, "(Object)0", 1)]
		public ParameterAccessor<double> Speed
		{
			// In rpm, with default 0.
			get {return new ParameterAccessor<double>(this, "Speed");}
		}
		/// <summary>
		/// [True/False] rotator State
		/// </summary>
		[Parameter(DirectionType.In, false, "(Object)true", 2)]
		public ParameterAccessor<bool> State
		{
			// The default is on ("(Object)true").
			get {return new ParameterAccessor<bool>(this, "State");}
		}
		/// <summary>
		/// [Sec] Period
		/// </summary>
		[Parameter(DirectionType.In, false, "(Object)0", 3)]
		public ParameterAccessor<double> OnTime
		{
			// In seconds, with default 0.
			get {return new ParameterAccessor<double>(this, "OnTime");}
		}
		/// <summary>
		/// [Sec] Period
		/// </summary>
		[Parameter(DirectionType.In, false, "(Object)0", 4)]
		public ParameterAccessor<double> OffTime
		{
			// In seconds, with default 0. The key "OffTime" is separate from "OnTime".
			get {return new ParameterAccessor<double>(this, "OffTime");}
		}
		/// <summary>
		/// Wait for rotator to complete before commanding another 
		/// </summary>
		[Parameter(DirectionType.In, false, "(Object)true", 5)]
		public ParameterAccessor<bool> WaitForConstSpeed
		{
			// The key is "WaitForConstSpeed", the same as in SetCentrifuge, and the default is
			// true.
			get {return new ParameterAccessor<bool>(this, "WaitForConstSpeed");}
		}
	}
}
