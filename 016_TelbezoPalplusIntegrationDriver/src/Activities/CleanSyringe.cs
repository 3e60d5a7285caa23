/*
 * Defines the parameter set for the "CleanSyringe" activity as typed properties over the base
 * Activity's name-keyed value store. Each parameter has a getter that reads through TryGetValue
 * and returns null when the lookup reports no value, a setter that writes through the indexer, and
 * a companion _Definition property that asks the activity's Definition for that key's parameter
 * definition. The class adds no fields or execution logic. It inherits all storage, definition
 * lookup and session handling from Activity and only fixes the key strings and value types. The
 * properties come in two parallel groups, wash and waste, plus volumes and a cycle count.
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
    /// Registers the class as an Activity under the name "CleanSyringe". The Metadata property
    /// reads this attribute back by reflection, and TypeName returns the same literal, so a rename
    /// must change both strings.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Activity, "CleanSyringe")]
    public class CleanSyringe : Activity
    {
        #region Private

        /// <summary>
        /// Reads the first non-inherited DriverModelObjectAttribute on this exact type (the false
        /// argument skips base classes). Reflection runs again on every access because nothing is
        /// cached. The [0] index relies on the attribute above being present; without it the array
        /// is empty and indexing throws.
        /// </summary>
        private static DriverModelObjectAttribute Metadata { get { return (typeof(CleanSyringe).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        // basic constructor used by derived classes
        public CleanSyringe(IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        // internal constructor used to interpret Palplus Object
        internal CleanSyringe(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Runs only the base default constructor, with no session and no activity data. Parameters
        /// can then be filled in through the property setters.
        /// </summary>
        public CleanSyringe()
        {
        }
        #endregion
        /// <summary>
        /// A static constant that needs no instance, so callers can name the activity type before
        /// creating one.
        /// </summary>
        public static string TypeName
        {
            get { return "CleanSyringe"; }
        }


        /// <summary>
        /// WashSource
        /// </summary>
        public IModuleReference WashSource
        {
            // TryGetValue reports success and fills value. On failure the getter returns null
            // instead of throwing, so null here means only that the store produced no
            // IModuleReference under this key.
            get
            {
                IModuleReference value;
                if (TryGetValue<IModuleReference>("WashSource", out value))
                    return value;
                else
                    return null;
            }
            // Writes under the same "WashSource" key the getter reads. Each key literal must be
            // spelled identically in the getter, the setter and the _Definition property, or reads
            // and writes will address different entries.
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
                // Returns the parameter's definition from the activity's Definition, not its
                // current value. It depends on Definition being set on the base class.
                return Definition.GetParameterDefinition("WashSource");
            }
        }

        /// <summary>
        /// WashIndex
        /// </summary>
        public int? WashIndex
        {
            get
            {
                // Reads a plain int and lifts it into int?, so a stored 0 comes back as 0 while a
                // missing entry comes back as null. Callers can therefore tell "zero" apart from
                // "not set".
                int value;
                if (TryGetValue<int>("WashIndex", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                // The int? value, including null, goes to the indexer as it is. A null int? boxes
                // to a null reference, so clearing the property stores null under "WashIndex".
                this["WashIndex"] = value;
            }
        }

        /// <summary>
        /// WashIndex_Definition
        /// </summary>
        public IParameterDefinition WashIndex_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("WashIndex");
            }
        }

        /// <summary>
        /// WashPenetrationDepth
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity WashPenetrationDepth
        {
            get
            {
                // A Quantity value for the wash penetration depth. As with the other Quantity
                // parameters, null means no value was found.
                Quantity value;
                if (TryGetValue<Quantity>("WashPenetrationDepth", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["WashPenetrationDepth"] = value;
            }
        }

        /// <summary>
        /// WashPenetrationDepth_Definition
        /// </summary>
        public IParameterDefinition WashPenetrationDepth_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("WashPenetrationDepth");
            }
        }

        /// <summary>
        /// AspirateFlowRate
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity AspirateFlowRate
        {
            get
            {
                // A Quantity for the aspirate flow rate. It follows the same read, write and null
                // pattern as the other wash parameters.
                Quantity value;
                if (TryGetValue<Quantity>("AspirateFlowRate", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["AspirateFlowRate"] = value;
            }
        }

        /// <summary>
        /// AspirateFlowRate_Definition
        /// </summary>
        public IParameterDefinition AspirateFlowRate_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("AspirateFlowRate");
            }
        }

        /// <summary>
        /// PullupDelay
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity PullupDelay
        {
            get
            {
                // A Quantity for the pull-up delay. It is stored under "PullupDelay", with a
                // lower-case u, and that exact spelling must match in the setter and the
                // definition lookup.
                Quantity value;
                if (TryGetValue<Quantity>("PullupDelay", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["PullupDelay"] = value;
            }
        }

        /// <summary>
        /// PullupDelay_Definition
        /// </summary>
        public IParameterDefinition PullupDelay_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("PullupDelay");
            }
        }

        /// <summary>
        /// WasteTarget
        /// </summary>
        public IModuleReference WasteTarget
        {
            // The waste group mirrors the wash group: WasteTarget pairs with WashSource as an
            // IModuleReference, WasteIndex with WashIndex, and WastePenetrationDepth with
            // WashPenetrationDepth. Each uses its own key.
            get
            {
                IModuleReference value;
                if (TryGetValue<IModuleReference>("WasteTarget", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["WasteTarget"] = value;
            }
        }

        /// <summary>
        /// WasteTarget_Definition
        /// </summary>
        public IParameterDefinition WasteTarget_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("WasteTarget");
            }
        }

        /// <summary>
        /// WasteIndex
        /// </summary>
        public int? WasteIndex
        {
            get
            {
                // Same int-to-nullable lifting as WashIndex: 0 stays 0 and a missing entry gives
                // null.
                int value;
                if (TryGetValue<int>("WasteIndex", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["WasteIndex"] = value;
            }
        }

        /// <summary>
        /// WasteIndex_Definition
        /// </summary>
        public IParameterDefinition WasteIndex_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("WasteIndex");
            }
        }

        /// <summary>
        /// WastePenetrationDepth
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity WastePenetrationDepth
        {
            get
            {
                Quantity value;
                if (TryGetValue<Quantity>("WastePenetrationDepth", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["WastePenetrationDepth"] = value;
            }
        }

        /// <summary>
        /// WastePenetrationDepth_Definition
        /// </summary>
        public IParameterDefinition WastePenetrationDepth_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("WastePenetrationDepth");
            }
        }

        /// <summary>
        /// DispenseFlowRate
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity DispenseFlowRate
        {
            get
            {
                // A Quantity for the dispense flow rate, the waste-side counterpart of
                // AspirateFlowRate.
                Quantity value;
                if (TryGetValue<Quantity>("DispenseFlowRate", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["DispenseFlowRate"] = value;
            }
        }

        /// <summary>
        /// DispenseFlowRate_Definition
        /// </summary>
        public IParameterDefinition DispenseFlowRate_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("DispenseFlowRate");
            }
        }

        /// <summary>
        /// WashVolume
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity WashVolume
        {
            get
            {
                // A Quantity for the wash volume. WashAirGapVolume below is a separate key and is
                // read and written independently of it.
                Quantity value;
                if (TryGetValue<Quantity>("WashVolume", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["WashVolume"] = value;
            }
        }

        /// <summary>
        /// WashVolume_Definition
        /// </summary>
        public IParameterDefinition WashVolume_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("WashVolume");
            }
        }

        /// <summary>
        /// WashAirGapVolume
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity WashAirGapVolume
        {
            get
            {
                // A Quantity for the air-gap volume, kept apart from WashVolume under its own key.
                Quantity value;
                if (TryGetValue<Quantity>("WashAirGapVolume", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["WashAirGapVolume"] = value;
            }
        }

        /// <summary>
        /// WashAirGapVolume_Definition
        /// </summary>
        public IParameterDefinition WashAirGapVolume_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("WashAirGapVolume");
            }
        }

        /// <summary>
        /// Cycles
        /// </summary>
        public int? Cycles
        {
            get
            {
                // The cycle count as int?, where null means no count is stored. The getter does no
                // range check, so 0 or a negative number comes back as it was stored.
                int value;
                if (TryGetValue<int>("Cycles", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["Cycles"] = value;
            }
        }

        /// <summary>
        /// Cycles_Definition
        /// </summary>
        public IParameterDefinition Cycles_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("Cycles");
            }
        }

	}//End of Class
}//End of namespace
