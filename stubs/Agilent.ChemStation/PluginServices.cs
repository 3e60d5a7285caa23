// Stand-in for ChemStation's Agilent.ChemStation.Util.PluginServices: the attribute by which the
// Component Manager finds a plug-in class and the interface it installs and removes it through.
using System;

namespace Agilent.ChemStation.Util.PluginServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public PluginAttribute(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; }

        public string Description { get; }
    }

    public interface ICommandPlugin
    {
        /// <summary>Called when ChemStation starts.</summary>
        void Install();

        /// <summary>Called when ChemStation shuts down.</summary>
        void Remove();
    }
}
