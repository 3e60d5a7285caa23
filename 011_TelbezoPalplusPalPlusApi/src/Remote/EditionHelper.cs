using System;
using System.Reflection;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// The edition of this client and the token that identifies the client software towards the
    /// instrument.
    /// </summary>
    internal static class EditionHelper
    {
        /// <summary>
        /// Gets the edition of the client: the configuration the PalPlusApi assembly was built
        /// with, "Standard" when it names none.
        /// </summary>
        public static string Current
        {
            get
            {
                var attribute = (AssemblyConfigurationAttribute)Attribute.GetCustomAttribute(typeof(EditionHelper).Assembly, typeof(AssemblyConfigurationAttribute));
                return attribute == null || string.IsNullOrEmpty(attribute.Configuration) ? "Standard" : attribute.Configuration;
            }
        }

        /// <summary>
        /// Gets the token identifying the client software: the name and version of the
        /// PalPlusApi assembly and the edition.
        /// </summary>
        public static string GetClientIdentityToken()
        {
            var name = typeof(EditionHelper).Assembly.GetName();
            return name.Name + "/" + name.Version + "/" + Current;
        }
    }
}
