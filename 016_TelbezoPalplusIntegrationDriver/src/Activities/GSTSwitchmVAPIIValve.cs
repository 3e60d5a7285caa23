/*
 * Exposes the parameters of the "GSTSwitchmVAPIIValve" activity as typed properties over the base
 * Activity's keyed value store. The parameters are one IModuleReference Target and six nullable
 * bool valve states, numbered 1 to 6. Each getter reads through TryGetValue and returns null when
 * nothing is found, and each setter writes through the indexer under the same key. Each
 * _Definition property fetches that key's parameter definition from the activity's Definition.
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
    /// The registration name must match the TypeName literal, because Metadata reads this attribute
    /// back by reflection.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Activity, "GSTSwitchmVAPIIValve")]
    public class GSTSwitchmVAPIIValve : Activity
    {
        #region Private

        /// <summary>
        /// Reflection over this type's own attributes, repeated on each access. The [0] index
        /// assumes the DriverModelObject attribute above is present.
        /// </summary>
        private static DriverModelObjectAttribute Metadata { get { return (typeof(GSTSwitchmVAPIIValve).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        // basic constructor used by derived classes
        public GSTSwitchmVAPIIValve(IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        // internal constructor used to interpret Palplus Object
        internal GSTSwitchmVAPIIValve(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Parameterless construction through the base default constructor, with no session or data
        /// object attached.
        /// </summary>
        public GSTSwitchmVAPIIValve()
        {
        }
        #endregion
        public static string TypeName
        {
            get { return "GSTSwitchmVAPIIValve"; }
        }


        /// <summary>
        /// Target
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.IModuleReference Target
        {
            get
            {
                // Returns null when TryGetValue finds no IModuleReference under "Target".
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
        /// Valve1State
        /// </summary>
        public bool? Valve1State
        {
            get
            {
                // Lifts a plain bool into bool?, giving three observable states: true, false, and
                // null when the valve's state is not stored. A stored false is therefore not the
                // same as an unset valve.
                bool value;
                if (TryGetValue<bool>("Valve1State", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                // A null bool? boxes to a null reference, so assigning null writes null under
                // "Valve1State" rather than leaving the old value.
                this["Valve1State"] = value;
            }
        }

        /// <summary>
        /// Valve1State_Definition
        /// </summary>
        public IParameterDefinition Valve1State_Definition
        {
            get
            {
                // Returns the definition for "Valve1State" from Definition, not its value.
                return Definition.GetParameterDefinition("Valve1State");
            }
        }

        /// <summary>
        /// Valve2State
        /// </summary>
        public bool? Valve2State
        {
            get
            {
                // The same pattern repeats for Valve2State through Valve6State. Each uses its own
                // numbered key, so a typo in one digit would link a property to another valve's
                // entry.
                bool value;
                if (TryGetValue<bool>("Valve2State", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["Valve2State"] = value;
            }
        }

        /// <summary>
        /// Valve2State_Definition
        /// </summary>
        public IParameterDefinition Valve2State_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("Valve2State");
            }
        }

        /// <summary>
        /// Valve3State
        /// </summary>
        public bool? Valve3State
        {
            get
            {
                bool value;
                if (TryGetValue<bool>("Valve3State", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["Valve3State"] = value;
            }
        }

        /// <summary>
        /// Valve3State_Definition
        /// </summary>
        public IParameterDefinition Valve3State_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("Valve3State");
            }
        }

        /// <summary>
        /// Valve4State
        /// </summary>
        public bool? Valve4State
        {
            get
            {
                bool value;
                if (TryGetValue<bool>("Valve4State", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["Valve4State"] = value;
            }
        }

        /// <summary>
        /// Valve4State_Definition
        /// </summary>
        public IParameterDefinition Valve4State_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("Valve4State");
            }
        }

        /// <summary>
        /// Valve5State
        /// </summary>
        public bool? Valve5State
        {
            get
            {
                bool value;
                if (TryGetValue<bool>("Valve5State", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["Valve5State"] = value;
            }
        }

        /// <summary>
        /// Valve5State_Definition
        /// </summary>
        public IParameterDefinition Valve5State_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("Valve5State");
            }
        }

        /// <summary>
        /// Valve6State
        /// </summary>
        public bool? Valve6State
        {
            get
            {
                bool value;
                // The last valve key. There are exactly six valve properties and nothing enforces
                // any relation between their states.
                if (TryGetValue<bool>("Valve6State", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["Valve6State"] = value;
            }
        }

        /// <summary>
        /// Valve6State_Definition
        /// </summary>
        public IParameterDefinition Valve6State_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("Valve6State");
            }
        }

	}//End of Class
}//End of namespace
