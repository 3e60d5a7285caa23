namespace Telbezo.Palplus.PalPlusObjects
{
    using System.IO;

    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects.MachineObjects;

    /// <summary>
    /// Extension methods for common objects, provided by the core APIs.
    /// </summary>
    public static class PalPlusObjectsExtensions
    {
        /// <summary>
        /// Converts a <see cref="IActivityData"/> object to a specific typed object.
        /// </summary>
        /// <typeparam name="TActivity">Any type of activity.</typeparam>
        /// <param name="activity">The object to convert.</param>
        /// <returns>A new instance of {TActivity} or null if the given reference is also null.</returns>
        public static TActivity ToModelObject<TActivity>(this IActivityData activity)
            where TActivity : class, IActivityData
        {
            if (activity == null)
            {
                // Null in gives null out. The factories called below throw ArgumentNullException
                // instead.
                return default(TActivity);
            }

            // Throws if TActivity has no ModelObjectAttribute, or if its name differs from the
            // activity's name.
            return ActivityFactory.Create<TActivity>(activity);
        }

        /// <summary>
        /// Converts a <see cref="IMachineObjectData"/> object to a specific typed object.
        /// </summary>
        /// <typeparam name="TMachineObject">Any type of machine object.</typeparam>
        /// <param name="machineObject">The object to convert.</param>
        /// <returns>A new instance of {TMachineObject} or null if the given reference is also null.</returns>
        public static TMachineObject ToModelObject<TMachineObject>(this IMachineObjectData machineObject)
            where TMachineObject : class, IMachineObjectData
        {
            if (machineObject == null)
            {
                return default(TMachineObject);
            }

            // Can return null even for non-null input: when no proxy type is registered, or when
            // the proxy is not a TMachineObject.
            return MachineObjectFactory.Create<TMachineObject>(machineObject);
        }

        /// <summary>
        /// Converts a <see cref="IMachineObjectData"/> object to a specific typed object.
        /// </summary>
        /// <param name="machineObject">The object to convert.</param>
        /// <returns>A new instance of {TMachineObject} or null if the given reference is also null.</returns>
        public static IMachineObjectData ToModelObject(this IMachineObjectData machineObject)
        {
            if (machineObject == null)
            {
                return null;
            }

            // The result's type is decided by the description name, so callers need to test the
            // returned type or null.
            return MachineObjectFactory.Create(machineObject);
        }

        /// <summary>
        /// Gets the default export path for template based objects.
        /// </summary>
        /// <param name="templateBasedMachineObject">The MachineObject.</param>
        /// <returns>The default export filepath.</returns>
        public static string GetDefaultExportFilePath(this ITemplateBasedMachineObject templateBasedMachineObject)
        {
            // Replace removes every occurrence of "Description", not only a trailing one. For
            // example, description "TrayDescription" with name "Tray1" gives "Tray.Tray1.xml".
            string fileName = string.Format(
                "{0}.{1}.xml",
                templateBasedMachineObject.MachineObjectDescription.DescriptionName.Replace("Description", string.Empty),
                templateBasedMachineObject.Name);

            // With the example above, the result is \USBDisk\Templates\Tray.Tray1.xml.
            return Path.Combine(@"\USBDisk\Templates", fileName);
        }
    }
}
