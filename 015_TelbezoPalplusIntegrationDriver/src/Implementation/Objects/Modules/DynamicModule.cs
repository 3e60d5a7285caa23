/*
 * A module whose parameters load lazily: the first read of Parameters asks ModuleManager to reload
 * the module, and a flag stops later reads from reloading. SetParameters also sets the flag, so an
 * explicit assignment counts as loaded. Both paths lock on the instance, so a read does not
 * interleave with an assignment.
 */
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using NLog;


namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules
{
    public abstract class DynamicModule : Module, IModuleReference    
    {
        private bool parametersLoaded;

        internal bool AreParametersLoaded
        {
            get
            {
                return parametersLoaded;
            }
        }

        protected DynamicModule()
            : base()
        {
            this.parametersLoaded = false;
        }

        public override IParameterCollection Parameters
        {
            get
            {
                lock (this)
                {
                    // Without a ModuleManager nothing is loaded and the flag stays false, so a
                    // later read after the manager has been assigned still loads.
                    if (this.ModuleManager != null && !this.parametersLoaded)
                    {
                        this.ModuleManager.ReloadModule(this);
                        // The flag is set only after ReloadModule returns. If it throws, the next
                        // read tries again.
                        this.parametersLoaded = true;
                    }
                }
                return base.Parameters;
            }
        }




        protected internal override void SetParameters(ParameterCollection parameterCollection)
        {
            lock (this)
            {
                base.SetParameters(parameterCollection);
                this.parametersLoaded = true;     
            }
        }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares every reference field with this module and
        /// starts with its current loaded flag.
        /// </summary>
        protected internal IModule Copy()
        {
            return (IModule)this.MemberwiseClone();         
        }
    }
}
