/*
 * Creates objects by reflection, including through non-public parameterless constructors, and
 * builds capability objects from a master capability module.
 */
using System;
using System.Globalization;
using System.Reflection;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects
{
    internal static class ObjectActivator
    {
        /// <summary>
        /// Creates a new instance of the type, also through a non-public constructor.
        /// </summary>
        public static object NewObject(Type objectType)
        {
            return Activator.CreateInstance(objectType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, null, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Whatever T is, the object is a MasterCapabilityModule. The cast through object compiles
        /// for any T and throws InvalidCastException at run time if that type does not implement T.
        /// </summary>
        internal static T NewCapability<T>() where T : ICapability
        {
            return (T)(object)NewMasterCapabilityModule();
        }

        internal static DynamicModule NewMasterCapabilityModule()
        {
            return (DynamicModule) NewObject(typeof(MasterCapabilityModule));
        }
    }
}
