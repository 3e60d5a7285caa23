/*
 * Marker attribute with no data, allowed at most once per method and not inherited.
 */
namespace Telbezo.Palplus.Base.Extensions
{
    using System;

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public class ExtensionTypeInitializerAttribute : Attribute
    {
    }
}
