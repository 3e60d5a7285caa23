// Stand-in for the PAL3 task SDK runtime (assembly PAL3TaskSDKRuntime), which can't be had:
// the attribute of its PAL3Driver namespace that tasks put on a text property naming a module.
using System;

namespace PAL3Driver
{
    /// <summary>
    /// The property names a module of the given capability or module type; the task editor offers
    /// the machine's modules of that kind, and the task resolves the text when it runs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ModuleListAttribute : Attribute
    {
        public ModuleListAttribute(string capability)
        {
            Capability = capability;
        }

        public string Capability { get; }
    }
}
