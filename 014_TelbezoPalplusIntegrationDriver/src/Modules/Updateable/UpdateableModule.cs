using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Driver.Implementation.Configuration;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules.Updateable
{
    /// <summary>
    /// Base class for updatable modules
    /// </summary>
    public abstract class UpdateableModule
    {
        #region Protected Members

        /// <summary>
        /// The module this UpdateableModule
        /// </summary>
        protected internal Module module;

        #endregion Protected Members

        #region Private Members

        /// <summary>
        /// The set that contains all the valid parameters (writable parameters)
        /// </summary>
        private readonly HashSet<string> writeableParameters = new HashSet<string>();

        /// <summary>
        /// Cache of GetMatchingTypes results keyed by parameter name; entries are replaced only
        /// when a refresh is requested.
        /// </summary>
        private readonly Dictionary<string, List<IModule>> _matchingTypes = new Dictionary<string, List<IModule>>();

        internal PalPlusConfigurationBaseService configService;
        /// <summary>
        /// Holds the intended values for the writable parameters only, so Save writes back just
        /// what was registered or edited.
        /// </summary>
        private ParameterCollection parameters{ get; set; }
        public IEnumerable<string> ParameterNames
        {
            get { return  writeableParameters; }
        }
        internal ModuleDataManager moduleManager;

        #endregion Private Members

        #region internals
        /// <summary>
        /// Internal constructor - instantiation of the update helper is 
        /// managed by the PalPlusDriver class
        /// </summary>
        internal UpdateableModule()
        {
        }

        /// <summary>
        /// Called once after construction; the subclass validation runs last so it can rely on
        /// module, configService and moduleManager being set.
        /// </summary>
        internal void Init(IPalPlusConfigurationService configService, IModule module)
        {
            parameters = new ParameterCollection();
            // The cast throws InvalidCastException if another IPalPlusConfigurationService
            // implementation is passed in.
            this.configService = (PalPlusConfigurationBaseService)configService;
            this.moduleManager = this.configService.ModuleManager;
            this.module = (Module)module;
            this.ValidateAndInitializeParameters();
        }

        protected abstract void ValidateAndInitializeParameters();
        #endregion internals
        
        #region Protected

        /// <summary>
        /// Register a writable parameter
        /// Writable parameters are stored in a set, and only parameters stored in 
        /// this set may be modified. This is a safeguard to ensure that the 
        /// modules are not corrupted
        ///         
        /// NOTE: The ValidateAndInitializeParameters() method *HAS* to call this!
        /// </summary>
        protected void RegisterWritableParameter(string parameterName)
        {
            // Unknown names are rejected here so the writable set only ever holds names the module
            // description knows.
            if (!this.module.DataObject.DescriptionContainer.HasParameter(parameterName))
            {
                throw new ArgumentException(parameterName + " in not known");
            }
            writeableParameters.Add(parameterName);

            //holds read-only-parameters that have been added to the list of writable paramters
            //this is done to allow the update of parameters which are set read-only, necessary
            //as most readonly parameters can be set in the simulator, and only after the 
            //corresponding module object has been updated, they get the readonly attribute.
            //Therefore we need to make a copy of this parameter to store the intended values
            object val = this.module[parameterName];
            // Seeds the copy with the module's current value, so a getter call before any edit
            // returns the live value rather than null.
            this.parameters[parameterName] = val;
        }

        /// <summary>
        /// Overwrite this function to perform actions before a save.
        /// </summary>
        protected virtual void BeforeSave() { }

        /// <summary>
        /// Overwrite this to perform actions after a save
        /// </summary>
        protected virtual void AfterSave() { }

        #endregion Protected

        #region Public

        /// <summary>
        /// Accesses the parameter with name parameterName
        /// Setting a non existing parameter is a no-op
        /// </summary>
        public object this[string parameterName]
        {
            get
            {
                // Unregistered names read as null, the same as a registered parameter that was
                // cleared.
                if (writeableParameters.Contains(parameterName))
                {
                    return parameters[parameterName];
                }
                return null;
            }
            set
            {
                // Writes to unregistered names are silently ignored, which is the safeguard
                // against editing read-only module data.
                if (writeableParameters.Contains(parameterName))
                {
                    // if null, remove the parameter
                    if (value == null)
                    {
                        // Removing rather than storing null drops the key from ParameterNames, so
                        // PrepareToSaveData will not write it at all.
                        parameters.RemoveParameter(parameterName);
                    }
                    else
                    {
                        parameters[parameterName] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Explicit Setter for Properties
        /// </summary>
        public void SetParameterValue(string parameterName, object value)
        {
            // Unlike the indexer, a null value is stored as-is, and PrepareToSaveData then writes
            // an explicit null for it.
            if (writeableParameters.Contains(parameterName))
            {
                this.parameters[parameterName] = value;
            }
        }

        /// <summary>
        /// Returns a list of modules that are the same type (but different modules) as this module
        /// </summary>
        /// <param name="parametrName">Name of the left or right syringe parameter</param>
        /// <returns></returns>
        protected IEnumerable<IModule> GetMatchingTypes(string parametrName)
        {
            return GetMatchingTypes(parametrName, false);
        }

        /// <summary>
        /// Returns a list of modules that are the same type (but different modules) as this module.
        /// Only gets refreshed if Refresh is true
        /// </summary>
        /// <param name="parameterName">Name of the left or right syringe parameter</param>
        /// <param name="refresh">refresh from service</param>
        /// <returns></returns>
        protected IEnumerable<IModule> GetMatchingTypes(string parameterName, bool refresh)
        {
            List<IModule> list;
            // A missing entry is fetched once; later calls for the same name reuse the cached list
            // unless refresh is true.
            if (refresh || !_matchingTypes.TryGetValue(parameterName, out list))
            {
                // ToList materializes the query so the cached result does not re-run against the
                // module manager on each enumeration.
                list = moduleManager.GetMatchingTypes(module , parameterName).ToList();
                _matchingTypes[parameterName] = list;
            }
            return list;
        }
        public IModule Module
        {
            get { return module; }
        }

        /// <summary>
        /// Save the changes made to the module and properly update their 
        /// corresponding objects in the machine.
        /// </summary>
        public void Save()
        {
            // Order matters: BeforeSave can still adjust parameters before they are written,
            // AfterSave sees the saved state, and the refresh comes last so the module reflects
            // what the machine holds.
            BeforeSave();
            this.moduleManager.Save(this);
            AfterSave();
            this.moduleManager.RefreshModule(this.module);
        }

        /// <summary>
        /// Prepares the IMachineObjectData Object for internal save
        /// </summary>
        /// <returns></returns>
        internal protected Telbezo.Palplus.PalPlusApi.IMachineObjectData PrepareToSaveData()
        {
            var newData = module.DataObject.CreateUpdateObject();
            // set the data parameters
            foreach (var key in parameters.ParameterNames)
            {
                ParameterCollection.ParameterValue p = this.parameters.GetParameterValueObject(key);
                
                // A missing entry or a null value becomes an explicit null on the update object
                // instead of being skipped.
                if(p != null &&  p.PalPlusValue != null)
                {
                    // special support for URIs
                    if(p.PalPlusValue is Uri)
                    {
                        (newData).SetValue(key, MachineObjectReference.FromAddress((Uri)p.PalPlusValue)); 
                    }
                    else
                    {
                        (newData).SetValue(key, p.PalPlusValue);
                    }
                }
                else
                {
                    (newData).SetValue(key, null);
                }
            }

            return newData;
        }
        #endregion Public
    }
}
