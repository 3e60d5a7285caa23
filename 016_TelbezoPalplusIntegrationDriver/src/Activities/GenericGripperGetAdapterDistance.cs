/*
 * Declares the "GenericGripperGetAdapterDistance" activity with no parameter properties. It only
 * supplies the three base constructors, the registration attribute, and a TypeName that matches
 * the attribute's name, so any values live in the base Activity.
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
    [DriverModelObject(DriverModelObjectType.Activity, "GenericGripperGetAdapterDistance")]
    public class GenericGripperGetAdapterDistance : Activity
    {
        #region Private

        /// <summary>
        /// Reads the first DriverModelObjectAttribute on this type by reflection on every access.
        /// It relies on the attribute above being present.
        /// </summary>
        private static DriverModelObjectAttribute Metadata { get { return (typeof(GenericGripperGetAdapterDistance).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        // basic constructor used by derived classes
        public GenericGripperGetAdapterDistance(IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        // internal constructor used to interpret Palplus Object
        internal GenericGripperGetAdapterDistance(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        public GenericGripperGetAdapterDistance()
        {
        }
        #endregion
        public static string TypeName
        {
            // Must stay identical to the name in the attribute on the class.
            get { return "GenericGripperGetAdapterDistance"; }
        }
	}//End of Class
}//End of namespace
