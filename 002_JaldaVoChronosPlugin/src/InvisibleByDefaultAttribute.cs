using System;
namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Attribute class to declare that a property is invisible by default in the GUI. This means an end user or error message might still see it, but outside normal operation this is not shown.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class InvisibleByDefaultAttribute : Attribute
    {
    }
}
