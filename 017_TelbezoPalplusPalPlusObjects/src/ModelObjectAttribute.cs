namespace Telbezo.Palplus.PalPlusObjects
{
    using System;

    /// <summary>
    /// <see cref="Attribute"/> holding information about a core objects' description name.
    /// </summary>
    public class ModelObjectAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModelObjectAttribute"/> class.
        /// </summary>
        /// <param name="objectType">The type of the core object.</param>
        /// <param name="name">Name of the object as provided in core description.</param>
        public ModelObjectAttribute(ModelObjectType objectType, string name)
        {
            this.ObjectType = objectType;
            // Name must equal the core's description name exactly, because the factories compare
            // it with ==. For example, PlugInLightMachineObjectBaseData uses
            // "PlugInLightMachineObjectBaseDataDescription".
            this.Name = name;
        }

        /// <summary>
        /// Gets the type of the <see cref="ModelObjectAttribute"/>.
        /// </summary>
        public ModelObjectType ObjectType { get; private set; }

        /// <summary>
        /// Gets the name of the <see cref="ModelObjectAttribute"/>.
        /// </summary>
        public string Name { get; private set; }
    }
}
