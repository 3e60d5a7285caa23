using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;


namespace Telbezo.Palplus.Integration.Driver.Modules.Updateable
{
    /// <summary>
    /// Updateable used to edit <see cref="ITemperatureControl"/> modules.
    /// </summary>
    public class ITemperatureControlUpdateable : UpdateableModule
    {
        protected override void ValidateAndInitializeParameters()
        {
            // The module must have the ITemperatureControl capability; otherwise this throws.
            if (!module.Definition.HasCapability("ITemperatureControl"))
            {
                throw new ArgumentException("Not an ITemperatureControl");
            }

            RegisterWritableParameter("StandbyTemperature");
            // StandbyTempControl is registered only when the definition has it; reading the
            // property when it is not registered depends on how the indexer handles unknown names.
            if (module.Definition.HasParameter("StandbyTempControl"))
            {
                RegisterWritableParameter("StandbyTempControl");
            }

        }

        /// <summary>
        /// Gets or sets the Standby temperature.
        /// </summary>
        public Quantity StandbyTemperature
        {
            get { return (Quantity)this["StandbyTemperature"]; }
            set { this["StandbyTemperature"] = value; }
        }

        /// <summary>
        /// Gets or sets the Standby temperature control.
        /// </summary>
        public bool StandbyTempControl
        {
            // The value is unboxed straight to bool, so a null stored value throws here.
            get { return (bool)this["StandbyTempControl"]; }
            set { this["StandbyTempControl"] = value; }
        }
    }
}
