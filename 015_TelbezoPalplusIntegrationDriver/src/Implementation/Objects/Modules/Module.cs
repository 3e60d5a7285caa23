/*
 * Base for driver modules. Identity is the module's Address, and all tree navigation is delegated
 * to ModuleManager, always with ModuleFilter.Client. Navigation members dereference ModuleManager
 * without a null check, so it must be assigned before they are used. FullPathName and
 * CalculateLocation derive names by walking up the parent chain. GetChildObjects<T> reads
 * DriverModelObjectAttribute on T to decide whether children are matched by capability or by
 * module type name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules
{
    /// <summary>
    /// Abstract base class for all modules.
    /// @ingroup Modules 
    /// </summary>
    public abstract class Module : DriverObject, IModule, IModuleReference
    {
        /// <summary>
        /// The associated machine data object
        /// </summary>
        protected internal IMachineObjectData DataObject { get; set; }

        /// <summary>
        /// The manager that resolves the module's parents and children
        /// </summary>
        internal IModuleDataManager ModuleManager { get; set; }

        internal Module()
        {
        }

        /// <summary>
        /// Empties the inherited parameter collection in place.
        /// </summary>
        internal void ClearParameters()
        {
            parameters.Clear();
        }

        #region IModule Members
        /// <summary>
        /// The address of the module.
        /// </summary>
        public Uri Address { get; set; }

        /// <summary>
        /// Copies the values of the given collection into the inherited parameter collection.
        /// </summary>
        internal Module(ParameterCollection parameters)
        {
            this.parameters.SetValues(parameters);
        }

        /// <summary>
        /// The PalPlus type name of the object  
        /// (e.g. "Arm", "Slide",...)
        /// </summary>
        public string ModuleTypeName
        {
            get { return TypeName; }
        }

        /// <summary>
        /// Returns a parameter collection containing all modules parameters.
        /// If you change the parameter's values, you have to re-assigin the parameter collection to the module (see *Automant Example*)
        /// </summary>
        /// <returns></returns>
        public ParameterCollection GetParameters()
        {
            // Reads through the virtual Parameters property, so an override such as
            // DynamicModule's lazy load runs first. The cast throws if Parameters is not a
            // ParameterCollection.
            return new ParameterCollection((ParameterCollection)this.Parameters);
        }

        /// <summary>
        /// The parent module
        /// </summary>
        public IModule ParentObject
        {
            get { return this.ModuleManager.GetParentInternal(this, true, ModuleFilter.Client); }
        }

        /// <summary>
        /// The fully qualified path of the module, which can be addressed with
        /// Tool::Module
        /// </summary>
        public string FullPathName
        {
            // Prepends parent names, separated by ":", until it runs out of parents or meets one
            // with the "IToolControl" capability. That parent's name is not included, so Gripper
            // under Arm under a tool control gives "Arm:Gripper".
            get
            {
                StringBuilder name = new StringBuilder(this.Name);
                IModule current = this.ModuleManager.GetParentInternal(this, false, ModuleFilter.Client);
                while (current != null)
                {
                    if (current.Definition.HasCapability("IToolControl"))
                    {
                        break;
                    }
                    name.Insert(0, current.Name + ":");
                    current = this.ModuleManager.GetParentInternal(current, false, ModuleFilter.Client);
                }
                return name.ToString();
            }
        }

        /// <summary>
        /// Returns a list of all the modules children.
        /// </summary>
        public IEnumerable<IModuleReference> Children
        {
            // A null predicate is passed, so no child is filtered out beyond the Client filter.
            get { return this.ModuleManager.GetChildReferencesInternal(this, ModuleFilter.Client, null); }
        }
        #endregion

        #region IGroupObject Members

        public IEnumerable<IModuleReference> GetChildren(Predicate<IModuleReference> predicateFilter)
        {
            return this.ModuleManager.GetChildReferencesInternal(this, ModuleFilter.Client, predicateFilter);
        }

        public IModuleReference GetChildByName(string moduleName)
        {
            // The comparison is case-sensitive, and the result is null when no child has that
            // name.
            return GetChildren(m => m.Name.Equals(moduleName, System.StringComparison.InvariantCulture)).FirstOrDefault();
        }

        public IEnumerable<IModuleReference> GetChildrenByType(string moduleType)
        {
            return GetChildren(m => m.ModuleTypeName.Equals(moduleType, StringComparison.InvariantCulture));
        }

        public IEnumerable<IModule> GetChildObjects(Predicate<IModuleReference> predicateFilter)
        {
            return this.ModuleManager.GetChildModulesInternal(this, true, ModuleFilter.Client, predicateFilter);
        }

        /// <summary>
        /// Because this is an iterator, the attribute checks and their exceptions happen only when
        /// the result is enumerated, not at call time. Capability types match any child whose
        /// definition has the capability named by the attribute. Module types match children by
        /// ModuleTypeName. In both cases the child must also be a T.
        /// </summary>
        public IEnumerable<T> GetChildObjects<T>() where T : IModule
        {
            var attribute = typeof(T).GetCustomAttributes(typeof (DriverModelObjectAttribute), true);
            if (attribute.Length < 1)
            {
                DriverException.ThrowArgumentTypeNotModuleNorCapability<T>();
            }
            var modelAttribute = attribute[0] as DriverModelObjectAttribute;
            if (modelAttribute == null)
            {
                DriverException.ThrowArgumentTypeNotModuleNorCapability<T>();
            }
            switch (modelAttribute.ObjectType)
            {
                case DriverModelObjectType.Capability:
                {
                    var children = GetChildObjects(m => true);
                    foreach (var child in children)
                    {
                        if (child.Definition.HasCapability(modelAttribute.Name))
                        {
                            if (child is T)
                            {
                                yield return (T) child;
                            }
                        }
                    }
                }
                    break;
                case DriverModelObjectType.Module:
                {
                    var children =
                        GetChildObjects(m => m.ModuleTypeName.Equals(modelAttribute.Name, StringComparison.InvariantCulture));
                    foreach (var child in children)
                    {
                        if (child is T)
                        {
                            yield return (T) child;
                        }
                    }
                }
                    break;
                default:
                    DriverException.ThrowArgumentTypeNotModuleNorCapability<T>();
                    break;
            }
        }
        #endregion

        #region OverrideObject Member

        protected override IParameterDefinitionContainer ProvideDefinitionContainer()
        {
            return DefinitionsManager.Modules.GetClientDefinition(this);
        }

        /// <summary>
        /// Two modules are equal when their Address values are equal, so any IModule with the same
        /// Address matches, and two modules with null addresses are equal. GetHashCode uses the
        /// same field, with 0 for a null address, which keeps it consistent with Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            IModule m = obj as IModule;
            if (m == null)
            {
                return false;
            }
            return Equals(this.Address, m.Address);
        }

        public override int GetHashCode()
        {
            return this.Address == null ? 0 : this.Address.GetHashCode();
        }

        /// <summary>
        /// Produces, for example, "[Module: objectId=7, name=Arm, moduleTypeName=Arm]".
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("[Module: ");
            stringBuilder.Append("objectId=" + this.ObjectId);
            stringBuilder.Append(", name=" + this.Name);
            stringBuilder.Append(", moduleTypeName=" + this.ModuleTypeName);
            stringBuilder.Append("]");
            return stringBuilder.ToString();
        }
        #endregion

        #region Internal Methods

        public static string ToModuleClassName(string descriptionName)
        {
            return DefinitionsManager.ToModuleClassName(descriptionName, false);
        }

        /// <summary>
        /// Returns null for any IModule that is not a Module.
        /// </summary>
        internal static IMachineObjectData GetDataObject(IModule aModule)
        {
            var module = aModule as Module;
            return module == null ? null : module.DataObject;
        }

        /// <summary>
        /// A ModuleReference returns its own ReferenceObject; anything else is cast to IModule and
        /// resolved through its data object. A null argument yields null, but a non-null argument
        /// that is neither type throws InvalidCastException.
        /// </summary>
        internal static MachineObjectReference GetMachineObjectReference(IModuleReference aModule)
        {
            var moduleRef = aModule as ModuleReference;
            if(moduleRef != null)
                return moduleRef.ReferenceObject;
            var dataObject = GetDataObject((IModule)aModule);
            return dataObject == null ? null : dataObject.GetReference();
        }

        /// <summary>
        /// Applies only to modules with the "ITool" capability. Here child holds this module's
        /// parent and parent holds its grandparent. With no parent the result is null, and with no
        /// grandparent it is the parent's name. If the parent is a ToolControl* or
        /// AdapterControlDescription definition, only the grandparent's name is used. Otherwise
        /// both names are joined, so a tool in Slot3 of Magazine gives "Magazine:Slot3".
        /// </summary>
        internal string CalculateLocation()
        {
            if(!this.Definition.HasCapability("ITool"))
                return null;

            var child = ParentObject;
            if (child == null)
                return null;
            var parent = child.ParentObject;
            if (parent == null)
                return child.Name;
            if(child.Definition.Name.StartsWith("ToolControl") || child.Definition.Name == "AdapterControlDescription")
                return parent.Name;
            return parent.Name + ":" + child.Name;
        }

        #endregion

        #region IModuleReference "Dummy" Implementation

        /// <summary>
        /// These explicit implementations mark a module as a plain object reference:
        /// IsObjectReference is true and the other three flags are false.
        /// </summary>
        bool IModuleReference.IsCapabilityReference
        {
            get { return false; }
        }

        bool IModuleReference.IsDescriptionReference
        {
            get { return false; }
        }

        bool IModuleReference.IsObjectReference
        {
            get { return true; }
        }

        bool IModuleReference.IsUniqueReference
        {
            get { return false; }
        }

        #endregion
    }
}
