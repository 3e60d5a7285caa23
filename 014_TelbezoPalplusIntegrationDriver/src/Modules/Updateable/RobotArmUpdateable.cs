/*
 * Lets robot arm modules be edited through a single writable parameter, the acceleration factor,
 * which is read and written as a Quantity through the inherited indexer.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;


namespace Telbezo.Palplus.Integration.Driver.Modules.Updateable
{
    /// <summary>
    /// Updateable used to edit <see cref="IRobotArm"/> modules.
    /// </summary>
    public class RobotArmUpdateable : UpdateableModule
    {
        protected override void ValidateAndInitializeParameters()
        {
            // Modules whose definition lacks the IRobotArm capability are rejected before any
            // parameter is registered.
            if (!module.Definition.HasCapability("IRobotArm"))
            {
                throw new ArgumentException("Not an IRobotArm");
            }
            
            // The AccelerationFactor property uses this same name, so renaming one means renaming
            // the other.
            RegisterWritableParameter("AccelerationFactor");
        }

        /// <summary>
        /// Gets or sets the acceleration factor.
        /// </summary>
        public Quantity AccelerationFactor
        {
            get { return (Quantity)this["AccelerationFactor"]; }
            set { this["AccelerationFactor"] = value; }
        }
    }
}
