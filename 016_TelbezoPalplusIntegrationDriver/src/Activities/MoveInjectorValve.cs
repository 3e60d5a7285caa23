/*
 * Maps the "MoveInjectorValve" activity's parameters onto the base Activity's keyed store. It
 * holds a Target module, two injected-signal module references, and a Position stored as an
 * integer. Position has a raw int? property and an enum wrapper, Position_Enum, that converts
 * between the stored integer and PositionOptions. All writes from the wrapper go through the raw
 * property, so both views always reflect the single "Position" entry.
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
    /// The attribute's name string and TypeName must match, since Metadata reads this attribute
    /// back.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Activity, "MoveInjectorValve")]
    public class MoveInjectorValve : Activity
    {
        #region Private

        private static DriverModelObjectAttribute Metadata { get { return (typeof(MoveInjectorValve).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        // basic constructor used by derived classes
        public MoveInjectorValve(IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        // internal constructor used to interpret Palplus Object
        internal MoveInjectorValve(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Builds the activity through the base default constructor. Parameters are set afterwards
        /// through the properties.
        /// </summary>
        public MoveInjectorValve()
        {
        }
        #endregion
        public static string TypeName
        {
            get { return "MoveInjectorValve"; }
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
        /// Position
        /// </summary>
        public PositionOptions Position_Enum
        {
            get
            {
                // Converts the stored integer to its decimal text and parses that as the enum. For
                // example, a stored 2 becomes "2" and then StandbyInject. Enum.Parse accepts
                // numeric text even when no member has that value, so a stored 7 yields
                // (PositionOptions)7 without an error. When Position has no value, there is no
                // number to parse and Enum.Parse throws an ArgumentException.
                return (PositionOptions)System.Enum.Parse(typeof(PositionOptions), Position.ToString());
            }
            set
            {
                // Casts the enum to its underlying integer (ActiveLoad gives 1) and assigns it
                // through the Position property, so it is stored under the same "Position" key the
                // raw getter reads.
                Position = (Int32)value;
            }
        }
        public int? Position
        {
            get
            {
                int value;
                // Reads the raw integer. A missing entry gives null, which the enum wrapper above
                // cannot convert.
                if (TryGetValue<int>("Position", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["Position"] = value;
            }
        }

        /// <summary>
        /// Position_Definition
        /// </summary>
        public IParameterDefinition Position_Definition
        {
            get
            {
                // A single definition covers both the raw and the enum views, because they share
                // the "Position" key.
                return Definition.GetParameterDefinition("Position");
            }
        }

        /// <summary>
        /// InjectedSignal1
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.IModuleReference InjectedSignal1
        {
            get
            {
                // Returns null when nothing is stored under "InjectedSignal1". InjectedSignal2 is
                // a separate key read the same way.
                IModuleReference value;
                if (TryGetValue<IModuleReference>("InjectedSignal1", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["InjectedSignal1"] = value;
            }
        }

        /// <summary>
        /// InjectedSignal1_Definition
        /// </summary>
        public IParameterDefinition InjectedSignal1_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("InjectedSignal1");
            }
        }

        /// <summary>
        /// InjectedSignal2
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.IModuleReference InjectedSignal2
        {
            get
            {
                IModuleReference value;
                if (TryGetValue<IModuleReference>("InjectedSignal2", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["InjectedSignal2"] = value;
            }
        }

        /// <summary>
        /// InjectedSignal2_Definition
        /// </summary>
        public IParameterDefinition InjectedSignal2_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("InjectedSignal2");
            }
        }


        /// <summary>
        /// The stored integers are 1 and 2 only, and 0 is not a member. A default(PositionOptions)
        /// therefore never matches a named option.
        /// </summary>
        public enum PositionOptions {
			ActiveLoad = 1,
			StandbyInject = 2,
		}
	}//End of Class
}//End of namespace
