using System;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions
{
    /// <summary>
    /// Binds a driver model class or interface to its PalPlus model object: the kind of object and
    /// its PalPlus name (description name, activity name or capability name).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public class DriverModelObjectAttribute : Attribute
    {
        public DriverModelObjectAttribute(DriverModelObjectType objectType, string name)
        {
            ObjectType = objectType;
            Name = name;
        }

        /// <summary>
        /// The kind of model object.
        /// </summary>
        public DriverModelObjectType ObjectType { get; private set; }

        /// <summary>
        /// The PalPlus name of the model object.
        /// </summary>
        public string Name { get; private set; }
    }
}
