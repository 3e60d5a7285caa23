using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Looks up the texts of the model: messages by their key (see MessagesKeys) and texts of
    /// descriptions and parameters by prefix, element and attribute. A text that is not found
    /// gives null, so callers can fall back to their own text.
    /// </summary>
    public static class ModelTranslations
    {
        private static readonly ResourceManager messages =
            new ResourceManager("Telbezo.Palplus.Resources.Messages", typeof(MessagesKeys).Assembly);

        /// <summary>
        /// Returns the message of the key in the current UI culture, formatted with the arguments
        /// when there are any; null when the key is unknown.
        /// </summary>
        public static string FormatMessage(string key, params object[] arguments)
        {
            return FormatMessage(key, (IEnumerable<object>)arguments);
        }

        public static string FormatMessage(string key, IEnumerable<object> arguments)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            string text = messages.GetString(key, CultureInfo.CurrentUICulture);
            if (text == null)
            {
                return null;
            }
            object[] args = arguments == null ? new object[0] : arguments.ToArray();
            return args.Length == 0 ? text : string.Format(CultureInfo.CurrentCulture, text, args);
        }

        /// <summary>
        /// Looks up the text named "prefix_element_attribute" ("prefix" alone when element and
        /// attribute are null, "prefix_element" when attribute is null); null when not found.
        /// </summary>
        public static string ResolveText(ResourceManager resourceManager, string prefix, string element, string attribute)
        {
            if (resourceManager == null)
            {
                throw new ArgumentNullException("resourceManager");
            }
            return resourceManager.GetString(ToKey(prefix, element, attribute), CultureInfo.CurrentUICulture);
        }

        public static string ResolveText(ResourceSet resourceSet, string prefix, string element, string attribute)
        {
            if (resourceSet == null)
            {
                throw new ArgumentNullException("resourceSet");
            }
            return resourceSet.GetString(ToKey(prefix, element, attribute));
        }

        public static string ResolveText(IDictionary<string, string> resourceSet, string prefix, string element, string attribute)
        {
            if (resourceSet == null)
            {
                throw new ArgumentNullException("resourceSet");
            }
            string text;
            return resourceSet.TryGetValue(ToKey(prefix, element, attribute), out text) ? text : null;
        }

        private static string ToKey(string prefix, string element, string attribute)
        {
            string key = prefix ?? string.Empty;
            if (element != null || attribute != null)
            {
                key += "_" + element;
            }
            if (attribute != null)
            {
                key += "_" + attribute;
            }
            return key;
        }
    }
}
