/*
 * Keeps a process-wide list of resource sets and resolves translated text by asking each set in
 * the order it was loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    internal static class TextResources
    {
        private static readonly List<ResourceSet> resources = new List<ResourceSet>();

        public static void Load(ResourceSet resourceSet)
        {
            if (resourceSet == null)
                throw new ArgumentNullException(nameof(resourceSet));

            // Reference-duplicate sets are ignored, so loading the same set twice does not change
            // lookup order.
            if (!resources.Contains(resourceSet))
                resources.Add(resourceSet);
        }

        public static string ResolveText(string prefix, string element, string attribute)
        {
            // The first set that returns non-null text wins; null means no loaded set had it.
            foreach (var resourceSet in resources)
            {
                var text = ModelTranslations.ResolveText(resourceSet, prefix, element, attribute);
                if (text != null)
                    return text;
            }

            return null;
        }

        /// <summary>
        /// Looks up only the given dictionary and ignores the loaded sets.
        /// </summary>
        public static string ResolveText(IDictionary<string, string> resourceSet, string prefix, string element, string attribute)
        {
            return ModelTranslations.ResolveText(resourceSet, prefix, element, attribute);
        }
    }
}
