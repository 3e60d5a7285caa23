/*
 * Gives the "PickToolAdapter" activity a single parameter, ToolAdapter, an IModuleReference stored
 * in the base Activity's keyed values. The getter returns null when TryGetValue finds nothing, and
 * the setter writes through the indexer. ToolAdapter_Definition fetches the matching parameter
 * definition.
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
    [DriverModelObject(DriverModelObjectType.Activity, "PickToolAdapter")]
    public class PickToolAdapter : Activity
    {
        #region Private

        /// <summary>
        /// Reads the class's DriverModelObject attribute by reflection each time. The [0] index
        /// relies on that attribute existing.
        /// </summary>
        private static DriverModelObjectAttribute Metadata { get { return (typeof(PickToolAdapter).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        // basic constructor used by derived classes
        public PickToolAdapter(IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        // internal constructor used to interpret Palplus Object
        internal PickToolAdapter(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        public PickToolAdapter()
        {
        }
        #endregion
        public static string TypeName
        {
            // Must stay equal to the name given in the attribute on the class.
            get { return "PickToolAdapter"; }
        }


        /// <summary>
        /// ToolAdapter
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.IModuleReference ToolAdapter
        {
            get
            {
                IModuleReference value;
                // Returns null when no IModuleReference is stored under "ToolAdapter".
                if (TryGetValue<IModuleReference>("ToolAdapter", out value))
                    return value;
                else
                    return null;
            }
            set
            {
                // The same key literal is used here, in the getter and in the definition lookup.
                // Changing one without the others splits reads from writes.
                this["ToolAdapter"] = value;
            }
        }

        /// <summary>
        /// ToolAdapter_Definition
        /// </summary>
        public IParameterDefinition ToolAdapter_Definition
        {
            get
            {
                return Definition.GetParameterDefinition("ToolAdapter");
            }
        }

	}//End of Class
}//End of namespace
