/*
 * Value records for the result of comparing two configurations. DiffObjectChanged pairs a module
 * with the change of one of its parameter values. DiffObjectRemovedAdded names a module that
 * exists on one side only. Both are filled once by their internal constructors and are read-only
 * afterwards, and their ToString gives a one-line summary for logs.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    /// <summary>
    /// A module whose parameter value differs between two compared configurations.
    /// </summary>
    internal class DiffObjectChanged : IDiffObjectChanged
    {
        internal DiffObjectChanged(DiffReason diffReason, IModule module, ValueChanged valueChanged)
        {
            DiffReason = diffReason;
            Module = module;
            ValueChanged = valueChanged;
        }

        public DiffReason DiffReason { get; private set; }

        public IModule Module { get; private set; }

        public ValueChanged ValueChanged { get; private set; }

        public override string ToString()
        {
            // A null module formats as an empty name instead of failing, so the text still shows
            // the reason and the change.
            return string.Format("{0} {1}: {2}", DiffReason, Module != null ? Module.Name : null, ValueChanged);
        }
    }

    /// <summary>
    /// A module present in only one of two compared configurations.
    /// </summary>
    internal class DiffObjectRemovedAdded : IDiffObjectRemovedAdded
    {
        internal DiffObjectRemovedAdded(DiffReason diffReason, string moduleName, string moduleDescription)
            : this(diffReason, moduleName, moduleDescription, string.Empty)
        {
        }

        internal DiffObjectRemovedAdded(DiffReason diffReason, string moduleName, string moduleDescription, string parentModuleName)
        {
            DiffReason = diffReason;
            ModuleName = moduleName;
            ModuleDescription = moduleDescription;
            ParentModuleName = parentModuleName;
        }

        public DiffReason DiffReason { get; private set; }

        public string ModuleName { get; private set; }

        public string ModuleDescription { get; private set; }

        public string ParentModuleName { get; private set; }

        public override string ToString()
        {
            return string.Format("{0} {1} ({2}) in {3}", DiffReason, ModuleName, ModuleDescription, ParentModuleName);
        }
    }
}
