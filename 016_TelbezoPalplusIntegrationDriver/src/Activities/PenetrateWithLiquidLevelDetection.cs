/*
 * Describes the "PenetrateWithLiquidLevelDetection" activity's parameters as typed properties over
 * the base Activity's keyed store. They are a Target module, an integer Index, and two Quantity
 * values, a blow-out rate and a retraction distance applied after detection. Every getter reads
 * with TryGetValue and returns null when nothing is found, and every setter writes through the
 * indexer under the same key string. Each _Definition property looks up that key's parameter
 * definition in Definition.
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
    /// The registered name must equal the TypeName literal, since Metadata reads this attribute
    /// back.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Activity, "PenetrateWithLiquidLevelDetection")]
    public class PenetrateWithLiquidLevelDetection : Activity
    {
        #region Private

        /// <summary>
        /// Reflection on every access. The [0] index depends on the attribute above the class.
        /// </summary>
        private static DriverModelObjectAttribute Metadata { get { return (typeof(PenetrateWithLiquidLevelDetection).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        // basic constructor used by derived classes
        public PenetrateWithLiquidLevelDetection(IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        // internal constructor used to interpret Palplus Object
        internal PenetrateWithLiquidLevelDetection(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Uses the base default constructor, with no session or data object attached.
        /// </summary>
        public PenetrateWithLiquidLevelDetection()
        {
        }
        #endregion
        public static string TypeName
        {
            get { return "PenetrateWithLiquidLevelDetection"; }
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
        /// Index
        /// </summary>
        public int? Index
        {
            get
            {
                int value;
                // Lifts the stored int into int?, so index 0 comes back as 0 and only a missing
                // entry comes back as null. No range check is applied.
                if (TryGetValue<int>("Index", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                // Null is passed through to the indexer as a null reference, so clearing the index
                // stores null under "Index".
                this["Index"] = value;
            }
        }

        /// <summary>
        /// Index_Definition
        /// </summary>
        public IParameterDefinition Index_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("Index");
            }
        }

        /// <summary>
        /// BlowOutRate
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity BlowOutRate
        {
            get
            {
                // A Quantity for the blow-out rate, or null when none is stored.
                Quantity value;
                if (TryGetValue<Quantity>("BlowOutRate", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["BlowOutRate"] = value;
            }
        }

        /// <summary>
        /// BlowOutRate_Definition
        /// </summary>
        public IParameterDefinition BlowOutRate_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("BlowOutRate");
            }
        }

        /// <summary>
        /// RetractionAfterDetection
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity RetractionAfterDetection
        {
            get
            {
                // A Quantity stored under "RetractionAfterDetection". The key must match in the
                // setter and the definition lookup.
                Quantity value;
                if (TryGetValue<Quantity>("RetractionAfterDetection", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                this["RetractionAfterDetection"] = value;
            }
        }

        /// <summary>
        /// RetractionAfterDetection_Definition
        /// </summary>
        public IParameterDefinition RetractionAfterDetection_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("RetractionAfterDetection");
            }
        }

	}//End of Class
}//End of namespace
