/*
 * Exposes the "SetLcToolPosition" activity's parameters over the base Activity's keyed store. They
 * are a Target module, an integer WashSource, and an LcPosition integer that has an enum wrapper,
 * LcPosition_Enum. The wrapper writes through the raw LcPosition property, so both views read and
 * write one "LcPosition" entry.
 */
using System;
using System.Diagnostics;
using NLog;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Entities;


namespace Telbezo.Palplus.Integration.Driver.Activities
{
    /// <summary>
    /// The attribute's name must match TypeName, because Metadata reads it back by reflection.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Activity, "SetLcToolPosition")]
    public class SetLcToolPosition : Activity
    {
        #region Private

        private static DriverModelObjectAttribute Metadata { get { return (typeof(SetLcToolPosition).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        // basic constructor used by derived classes
        public SetLcToolPosition(IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        // internal constructor used to interpret Palplus Object
        internal SetLcToolPosition(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        public SetLcToolPosition()
        {
        }
        #endregion
        public static string TypeName
        {
            get { return "SetLcToolPosition"; }
        }


        /// <summary>
        /// Target
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.IModuleReference Target
        {
            get
            {
                // Returns null when no IModuleReference is stored under "Target".
                IModuleReference value;
                if (TryGetValue<IModuleReference>("Target", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["Target"] = value;
            }
        }

        /// <summary>
        /// Target_Definition
        /// </summary>
        public IParameterDefinition Target_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("Target");
            }
        }

        /// <summary>
        /// WashSource
        /// </summary>
        public int? WashSource
        {
            get
            {
                // Here WashSource is read as an int, not as a module reference. A stored 0 returns
                // 0, and only a missing entry returns null.
                int value;
                if (TryGetValue<int>("WashSource", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["WashSource"] = value;
            }
        }

        /// <summary>
        /// WashSource_Definition
        /// </summary>
        public IParameterDefinition WashSource_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("WashSource");
            }
        }

        /// <summary>
        /// LcPosition
        /// </summary>
        public LcPositionOptions LcPosition_Enum
        {
            get
            {
                // Formats the stored integer as text and parses it as the enum. For example, 3
                // becomes "3" and then Loop. Numeric text outside 1 to 4 still parses into an
                // unnamed enum value. When LcPosition has no value, Enum.Parse has no number to
                // read and throws an ArgumentException.
                return (LcPositionOptions)System.Enum.Parse(typeof(LcPositionOptions), LcPosition.ToString());
            }
            set
            {
                // Wash converts to 4 and is stored through the LcPosition setter under the
                // "LcPosition" key.
                LcPosition = (Int32)value;
            }
        }
        public int? LcPosition
        {
            get
            {
                int value;
                // The raw integer view. Null means no position is stored, and the enum wrapper
                // cannot convert that.
                if (TryGetValue<int>("LcPosition", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["LcPosition"] = value;
            }
        }

        /// <summary>
        /// LcPosition_Definition
        /// </summary>
        public IParameterDefinition LcPosition_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("LcPosition");
            }
        }


        /// <summary>
        /// The stored values run from 1 to 4, and 0 has no named member.
        /// </summary>
        public enum LcPositionOptions {
			Open = 1,
			Closed = 2,
			Loop = 3,
			Wash = 4,
		}
	}//End of Class
}//End of namespace
