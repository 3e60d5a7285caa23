// !BECK REFERENCE "VisibilityLevels"
// !BECK REFERENCE "CapabilityTarget"
using System;
namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// Describes a module capability exposed by an interface
	/// </summary>
	[AttributeUsage(AttributeTargets.Interface, AllowMultiple=false, Inherited=true)]
	public sealed class CapabilityAttribute: Attribute
	{

		#region Attributes
		string name;
		/// <summary>
		/// Left at the enum's default value unless ValidOn is set as a named argument.
		/// </summary>
		CapabilityTarget validOn;
		Type descriptionType;
		/// <summary>
		/// Defaults to Private when the attribute usage does not set Visibility as a named
		/// argument.
		/// </summary>
		VisibilityLevels visibility = VisibilityLevels.Private;
        #endregion
		#region Constructors
		/// <summary>
		/// Initializes an instance of <see cref="Telbezo.Palplus.Base.CapabilityAttribute"/> class for
		/// the specified name
		/// </summary>
		/// <param name="name">
		/// Name of the capability
		/// </param>
		public CapabilityAttribute(string name)
		{
			// The name is stored as given; no null or empty check is made here, and the Name
			// setter can replace it later.
			this.name = name;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the capability name
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
		/// <summary>
		/// Gets or sets the capability target
		/// </summary>
		public CapabilityTarget ValidOn
		{
			get
			{
				return this.validOn;
			}
			set
			{
				this.validOn = value;
			}
		}
		/// <summary>
		/// Gets or sets the description type associated with this capability
		/// </summary>
		public Type DescriptionType
		{
			get
			{
				return this.descriptionType;
			}
			set
			{
				this.descriptionType = value;
			}
		}
		/// <summary>
		/// Gets or sets the capability visibility level
		/// </summary>
		public VisibilityLevels Visibility
		{
			get
			{
				return this.visibility;
			}
			set
			{
				this.visibility = value;
			}
		}
		#endregion
	}
}
