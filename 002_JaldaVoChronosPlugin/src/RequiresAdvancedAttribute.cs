using System;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// This attribute is applied to a task, which requires the installation to run in advanced mode for the task to be available.
    /// </summary>
    public class RequiresAdvancedAttribute : Attribute
    {
    }
}
