using System;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    #region MAIN

    /// <summary>
    /// A DynamicModule machine module representing the AdapterControlDescription PlcObject.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, 
                       "AdapterControlDescription")]
    public class AdapterControl
        : DynamicModule
    {
        /// <summary>
        /// The constructor is internal, so instances come only from inside this assembly.
        /// </summary>
        internal AdapterControl()
        {
        }

        #region META

        /// <summary>
        /// Gets the type name of this module, which can be used when calling CreateModule on the Application Object.
        /// </summary>
        public static string TypeName
        {
            // This string must match the name in the DriverModelObject attribute on this class.
            get { return "AdapterControlDescription"; }
        }

        /// <summary>
        /// Fetches metadata from attributes.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { 
                // This throws IndexOutOfRangeException if the DriverModelObject attribute is
                // missing.
                return (DriverModelObjectAttribute)typeof(AdapterControl).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0]; 
            }
        }
        #endregion
    }
    #endregion
}
