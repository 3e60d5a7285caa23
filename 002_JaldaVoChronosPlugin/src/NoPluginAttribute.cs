using System;

namespace JaldaVo.Chronos.Plugin
{
    ///<summary>
    /// Attribute to hide a class from the framework that does not provide a plugin. So no name or base classes checking is being performed. 
    /// To be put on as a class attribute 
    ///</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NoPluginAttribute : Attribute
    {
    }
}
