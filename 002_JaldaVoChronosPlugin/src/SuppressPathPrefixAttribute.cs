using System;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Attribute class to suppress showing the class name in the GUI path if a task contains elements from other tasks (nested)
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SuppressPathPrefixAttribute : Attribute
    {
    }
}
