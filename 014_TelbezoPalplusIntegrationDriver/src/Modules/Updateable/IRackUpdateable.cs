using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;


namespace Telbezo.Palplus.Integration.Driver.Modules.Updateable
{
    /// <summary>
    /// Updateable used to edit <see cref="IRack"/> modules.
    /// </summary>
    public class IRackUpdateable : UpdateableModule
    {
        /// <summary>
        /// The parameter name defaults to "RackItemType" and falls back to "VialType" when that
        /// name cannot be registered.
        /// </summary>
        private string vialTypePropertyName = "RackItemType";

        protected override void ValidateAndInitializeParameters()
        {
            if (!module.Definition.HasCapability("IRack"))
            {
                throw new ArgumentException("Not an IRack");
            }

            RegisterWritableParameter("RackType");
            try
            {
                // Registration throws when the module does not have this parameter; that failure
                // is what triggers the fallback name below.
                RegisterWritableParameter(vialTypePropertyName);
            }
            catch (Exception)
            {
                vialTypePropertyName = "VialType";
                RegisterWritableParameter(vialTypePropertyName);
            }
        }

        /// <summary>
        /// Returns the possible rack types.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IModule> GetRackTypes()
        {
            return GetMatchingTypes("RackType");
        }
        /// <summary>
        /// Gets or sets the rack type.
        /// </summary>
        public IModuleReference RackType
        {
            get { return (IModuleReference)this["RackType"]; }
            set { this["RackType"] = value; }
        }

        IModuleReference lastRack;

        /// <summary>
        /// Returns the possible types of vials.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IModule> GetVialTypes()
        {
            // The vial-type query passes true only when the rack type has changed since the last
            // call or on the first call. A null RackType throws here.
            if ((lastRack == null) || (RackType.ObjectId != lastRack.ObjectId))
            {
                lastRack = RackType;
                return GetMatchingTypes(vialTypePropertyName, true);
            }
            else
            {
                lastRack = RackType;
                return GetMatchingTypes(vialTypePropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the type of vials that a certain rack position can hold.
        /// </summary>
        public IModuleReference VialType
        {
            get { return (IModuleReference)this[vialTypePropertyName]; }
            set { this[vialTypePropertyName] = value; }
        }

        protected override void AfterSave()
        {
            // After saving, the tray system is reloaded so that the rack changes take effect.
            configService.TrayConfiguration.ReloadTraySystem(true);
        }
    }
}
