using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
	/// <summary>
	/// Represents the driver side half of a DriverModelObject.
	/// </summary>
	[DriverModelObject(DriverModelObjectType.Module, "AdapterGSTGripperDescription")]
	public class AdapterGSTGripper : DynamicModule, IToolGSTGripper, IToolGripper, ITool, IModule, IModuleReference, ICapability
	{
		/// <summary>
		/// Gets the class type name.
		/// </summary>
		public static string TypeName { get { return "AdapterGSTGripperDescription"; } }

		private static DriverModelObjectAttribute Metadata
		{
			// The [0] index requires the attribute to be on this class itself; passing false
			// ignores attributes declared on base types.
			get { return (typeof(AdapterGSTGripper).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); }
		}

		/// <summary>
		/// Internal, so only code inside this assembly can create the adapter.
		/// </summary>
		internal AdapterGSTGripper()
		{
		}

        /// <summary>
        /// Gets the gripper volume.
        /// </summary>
        public Quantity Volume
        {
            get
            {
                Quantity value;
                // The key string must match the dynamic value name exactly; a mismatch silently
                // returns null rather than failing.
                if (TryGetValue("Volume", out value))
                    return value;
                // Null means the module holds no volume value, which callers must tell apart from
                // a zero quantity.
                return null;
            }
        }
        /// <summary>
        /// Gets the gripper length.
        /// </summary>
        public Quantity Length
        {
            get
            {
                Quantity value;
                if (TryGetValue("Length", out value))
                    return value;
                return null;
            }
        }
        /// <summary>
        /// Gets the gripper type.
        /// </summary>
        public string Type
        {
            get
            {
                string value;
                if (TryGetValue("Type", out value))
                    return value;
                return null;
            }
        }
        /// <summary>
        /// Gets the location.
        /// </summary>
        public string Location
        {
            get
            {
                string value;
                if (TryGetValue("Location", out value))
                    return value;
                return null;
            }
        }
        /// <summary>
        /// Gets the location that will be displayed.
        /// </summary>
        public string DisplayLocation
        {
            get
            {
                string value;
                if (TryGetValue("DisplayLocation", out value))
                    return value;
                return null;
            }
        }
        /// <summary>
        /// Gets the thickness of the mounting plate of the gripper.
        /// </summary>
        public Quantity MountingPlateThickness
        {
            get
            {
                Quantity value;
                if (TryGetValue("MountingPlateThickness", out value))
                    return value;
                return null;
            }
        }
        /// <summary>
        /// Gets the length of the instrument that will be mounted on the gripper.
        /// </summary>
        public Quantity InstrumentLength
        {
            get
            {
                Quantity value;
                if (TryGetValue("InstrumentLength", out value))
                    return value;
                return null;
            }
        }
        /// <summary>
        /// Represents the NeedleGuideTypeOptions Enumerator.
        /// </summary>
        public enum NeedleGuideTypeOptions
        {
            /// <summary>
            /// NotSpecified
            /// </summary>
            NotSpecified = 0,
            /// <summary>
            /// Gripper
            /// </summary>
            Gripper = 1008
        }

        /// <summary>
        /// Gets the NeedleGuideType.
        /// </summary>
        public NeedleGuideTypeOptions NeedleGuideType_Enum
        {
            get
            {
                // Enum.Parse also accepts the numeric text, so a stored 1008 gives Gripper, and a
                // number with no named member comes back as that raw value rather than failing.
                return (NeedleGuideTypeOptions)Enum.Parse(typeof(NeedleGuideTypeOptions), NeedleGuideType.ToString());
            }
        }

        /// <summary>
        /// Gets the NeedleGuideType.
        /// </summary>
        public Int32? NeedleGuideType
        {
            get
            {
                Int32 value;
                // Reading into a plain Int32 and wrapping it keeps a missing value as null instead
                // of zero, so zero stays a real stored code.
                if (TryGetValue("NeedleGuideType", out value))
                    return value;
                return null;
            }
        }

        /// <summary>
        /// Gets the maximum release current.
        /// </summary>
        public Quantity MaxReleaseCurrent
        {
            get
            {
                Quantity value;
                if (TryGetValue("MaxReleaseCurrent", out value))
                    return value;
                return null;
            }
        }
    }
}
