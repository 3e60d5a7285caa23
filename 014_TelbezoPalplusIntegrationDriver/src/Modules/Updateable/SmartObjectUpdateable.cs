using System;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;


namespace Telbezo.Palplus.Integration.Driver.Modules.Updateable
{
    /// <summary>
    /// Abstract class providing properties to edit Smart Objects.
    /// </summary>
    public abstract class SmartObjectUpdateable : UpdateableModule
    {
        protected override void ValidateAndInitializeParameters()
        {
            // Parameters are registered only for smart syringe or smart SPME modules; any other
            // module type gets no writable parameters and no exception.
            if (module.ModuleTypeName.Equals(SmartSyringe.TypeName)
                || module.ModuleTypeName.Equals(SmartSpme.TypeName))
            {
                if (((DriverObject)module).Definition.HasParameter("ExpiryDuration"))
                {
                    RegisterWritableParameter("ExpiryDuration");
                }

                if (module.Definition.HasParameter("MaximumStrokesCount"))
                {
                    RegisterWritableParameter("MaximumStrokesCount");
                }

                if (module.Definition.HasParameter("UserDescription1"))
                {
                    RegisterWritableParameter("UserDescription1");
                }

                if (module.Definition.HasParameter("UserDescription2"))
                {
                    RegisterWritableParameter("UserDescription2");
                }

                if (module.Definition.HasParameter("SyringeStatus"))
                {
                    // SyringeStatus is registered in the base class for both smart types, and the
                    // derived syringe class registers it again.
                    RegisterWritableParameter("SyringeStatus");
                }
            }
        }

        /// <summary>
        /// Gets or sets the expiry duration.
        /// </summary>
        public int ExpiryDuration
        {
            get { return (int)this["ExpiryDuration"]; }
            set { this["ExpiryDuration"] = value; }
        }

        /// <summary>
        /// Gets or sets the maximum count of strokes.
        /// </summary>
        public int MaximumStrokesCount
        {
            get { return (int)this["MaximumStrokesCount"]; }
            set { this["MaximumStrokesCount"] = value; }
        }

        /// <summary>
        /// Gets or sets the first user description.
        /// </summary>
        public string UserDescription1
        {
            get { return (string)this["UserDescription1"]; }
            set { this["UserDescription1"] = value; }
        }

        /// <summary>
        /// Gets or sets the second user description.
        /// </summary>
        public string UserDescription2
        {
            get { return (string)this["UserDescription2"]; }
            set { this["UserDescription2"] = value; }
        }
    }

    /// <summary>
    /// Updateable class used to edit the module type smart spme.
    /// </summary>
    public class SmartSpmeUpdateable : SmartObjectUpdateable
    {
        protected override void ValidateAndInitializeParameters()
        {
            base.ValidateAndInitializeParameters();

            // SpmeStatus is added on top of the shared smart-object parameters, and only for the
            // SPME type.
            if (module.ModuleTypeName.Equals(SmartSpme.TypeName))
            {
                if (module.Definition.HasParameter("SpmeStatus"))
                {
                    RegisterWritableParameter("SpmeStatus");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Spme status.
        /// </summary>
        public int SpmeStatus
        {
            get { return (int)this["SpmeStatus"]; }
            set { this["SpmeStatus"] = value; }
        }

        /// <summary>
        /// Gets or sets the Smart Spme status.
        /// </summary>
        public SmartObjectStatusOptions SpmeStatusEnum
        {
            // The status is stored as an int and converted to and from the enum here.
            get { return (SmartObjectStatusOptions)this["SpmeStatus"]; }
            set { this["SpmeStatus"] = (int)value; }
        }
    }

    /// <summary>
    /// Updateable class used to edit the module type smart syringe.
    /// </summary>
    public class SmartSyringeUpdateable : SmartObjectUpdateable
    {
        protected override void ValidateAndInitializeParameters()
        {
            base.ValidateAndInitializeParameters();

            // SyringeStatus is registered again here after the base class may already have
            // registered it.
            if (module.ModuleTypeName.Equals(SmartSyringe.TypeName))
            {
                if (module.Definition.HasParameter("SyringeStatus"))
                {
                    RegisterWritableParameter("SyringeStatus");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Spyringe status.
        /// </summary>
        public int SyringeStatus
        {
            get { return (int)this["SyringeStatus"]; }
            set { this["SyringeStatus"] = value; }
        }

        /// <summary>
        /// Gets or sets the Smart Syringe status.
        /// </summary>
        public SmartObjectStatusOptions SyringeStatusEnum
        {
            // This property maps the same int "SyringeStatus" parameter as SyringeStatus, exposed
            // as SmartObjectStatusOptions.
            get { return (SmartObjectStatusOptions)this["SyringeStatus"]; }
            set { this["SyringeStatus"] = (int)value; }
        }
    }
}
