/*
 * Gathers the extensions of all providers into one list and answers two queries. One returns every
 * extension of a type. The other returns those of a machine-object extension type with a target
 * that fits a given machine object's description. Initialize replaces the list, and DataService
 * must be set before machine-object lookups, which otherwise return empty. Results are copied into
 * new lists, so a later Initialize or Dispose does not change what a caller already holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Extensions;
using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    /// <summary>
    /// Holds the extensions the providers deliver and finds those that apply to a machine object.
    /// </summary>
    internal sealed class LocalTerminalExtensionRegistry : IDisposable
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(LocalTerminalExtensionRegistry).FullName);

        /// <summary>
        /// Entries keep the order of the providers and, within each provider, the order it returned
        /// them in.
        /// </summary>
        private readonly List<ITerminalExtension> extensions = new List<ITerminalExtension>();

        /// <summary>
        /// Gets or sets the data service used to look up the machine objects' descriptions.
        /// </summary>
        public IMachineDataService DataService { get; set; }

        /// <summary>
        /// Collects the extensions of all providers.
        /// </summary>
        public void Initialize(IEnumerable<ITerminalExtensionProvider> providers)
        {
            if (providers == null)
            {
                throw new ArgumentNullException("providers");
            }

            // Clearing first makes a repeated Initialize replace the list instead of appending. A
            // provider given twice still contributes its extensions twice.
            extensions.Clear();
            foreach (var provider in providers)
            {
                // A provider returning null adds nothing, and null entries within a list are
                // dropped below.
                var provided = provider.GetLocalTerminalExtensions();
                if (provided != null)
                {
                    extensions.AddRange(provided.Where(extension => extension != null));
                }
            }

            logger.Info("{0} terminal extensions registered.", extensions.Count);
        }

        public IEnumerable<T> GetExtensions<T>() where T : ITerminalExtension
        {
            // ToList takes a snapshot of the current list.
            return extensions.OfType<T>().ToList();
        }

        public IEnumerable<T> GetMachineObjectExtensions<T>(MachineObjectReference machineObject) where T : ITerminalMachineObjectExtension
        {
            // A missing object or data service gives an empty result rather than an exception.
            if (machineObject == null || DataService == null)
            {
                return Enumerable.Empty<T>();
            }

            IMachineObjectDescriptionData description;
            try
            {
                // Only PalException is caught below. Any other failure of the lookup reaches the
                // caller.
                description = DataService.GetMachineObject(machineObject).MachineObjectDescription;
            }
            catch (PalException e)
            {
                logger.Error(e, "Could not read machine object {0}.", machineObject);
                return Enumerable.Empty<T>();
            }

            // An extension qualifies when at least one of its targets fits the description. An
            // extension with no targets never qualifies.
            return extensions.OfType<T>().Where(extension => extension.Targets.Any(target => Matches(target, description))).ToList();
        }

        /// <summary>
        /// A target names a description, a capability or one object's description.
        /// </summary>
        private static bool Matches(MachineObjectReference target, IMachineObjectDescriptionData description)
        {
            // A capability target asks whether the description has that capability. Any other
            // target compares description names ordinally, ignoring case, so "Tray" matches
            // "TRAY".
            if (target.IsCapabilityReference)
            {
                return description.HasCapability(target.CapabilityName);
            }

            return string.Equals(target.DescriptionName, description.Name, StringComparison.OrdinalIgnoreCase);
        }

        public void Dispose()
        {
            extensions.Clear();
            // After disposal, machine-object lookups return empty until DataService is set again.
            DataService = null;
        }
    }
}
