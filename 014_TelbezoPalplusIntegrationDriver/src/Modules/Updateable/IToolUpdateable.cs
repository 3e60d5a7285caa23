using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
using EntityQuantity = Telbezo.Palplus.Integration.Driver.Entities.Quantity;


namespace Telbezo.Palplus.Integration.Driver.Modules.Updateable
{
    /// <summary>
    /// Updateable used to edit <see cref="ITool"/> modules.
    /// </summary>
    public class IToolUpdateable : UpdateableModule
    {
        protected override void ValidateAndInitializeParameters()
        {
            // The module must have the ITool capability. After that check, each parameter is
            // registered only if the module definition has it.
            if (!module.Definition.HasCapability("ITool"))
            {
                throw new ArgumentException("Not an ITool");
            }

            if (module.Definition.HasParameter("NeedleType"))
            {
                RegisterWritableParameter("NeedleType");
            }

            if (module.Definition.HasParameter("SyringeType"))
            {
                RegisterWritableParameter("SyringeType");
            }

            // Pipette tools expose NeedleGuideTypeFacade, and all other tools expose
            // NeedleGuideType.
            if (!module.Definition.HasCapability("IToolPipette"))
            {
                if (module.Definition.HasParameter("NeedleGuideType"))
                {
                    RegisterWritableParameter("NeedleGuideType");
                }
            }
            else
            {
                if (module.Definition.HasParameter("NeedleGuideTypeFacade"))
                {
                    RegisterWritableParameter("NeedleGuideTypeFacade");
                }
            }

            if (module.Definition.HasParameter("AdapterType"))
            {
                RegisterWritableParameter("AdapterType");
            }


            if (module.Definition.HasParameter("XAxisLowerBoundary"))
            {
                RegisterWritableParameter("XAxisLowerBoundary");
            }

            if (module.Definition.HasParameter("XAxisUpperBoundary"))
            {
                RegisterWritableParameter("XAxisUpperBoundary");
            }

            if (module.Definition.HasParameter("TransferTubeVolume"))
            {
                RegisterWritableParameter("TransferTubeVolume");
            }
            
            
            if (module.Definition.HasParameter("Dilutor"))
            {
                RegisterWritableParameter("Dilutor");
            }
            if (module.Definition.HasParameter("GenericToolType"))
            {
                RegisterWritableParameter("GenericToolType");
            }

            // NeedleType is checked a second time here; it may already have been registered above.
            if (module.Definition.HasParameter("NeedleType"))
            {
                RegisterWritableParameter("NeedleType");
            }
            if (module.Definition.HasParameter("NeedleMode"))
            {
                RegisterWritableParameter("NeedleMode");
            }
            if (module.Definition.HasParameter("LeftNeedleType"))
            {
                RegisterWritableParameter("LeftNeedleType");
            }
            if (module.Definition.HasParameter("RightNeedleType"))
            {
                RegisterWritableParameter("RightNeedleType");
            }
        }

        /// <summary>
        /// Returns the possible types of syringes.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IModule> GetSyringeTypes()
        {
            return GetMatchingTypes("SyringeType");
        }

        /// <summary>
        /// Gets or sets the syringe type.
        /// </summary>
        public IModuleReference SyringeType
        {
            get { return (IModuleReference)this["SyringeType"]; }
            set { this["SyringeType"] = value; }
        }

        /// <summary>
        /// Gets or sets the needle type.
        /// </summary>
        public IModuleReference NeedleType
        {
            get { return (IModuleReference)this["NeedleType"]; }
            set { this["NeedleType"] = value; }
        }

        /// <summary>
        /// Gets or sets the adapter type.
        /// </summary>
        public IModuleReference AdapterType
        {
            get { return (IModuleReference)this["AdapterType"]; }
            set { this["AdapterType"] = value; }
        }

        /// <summary>
        /// Gets or sets the needle guide type.
        /// </summary>
        public int NeedleGuideType
        {
            get { return (int)this["NeedleGuideType"]; }
            set { this["NeedleGuideType"] = value; }
        }

        /// <summary>
        /// Gets or sets the needle guide type facade.
        /// </summary>
        public int NeedleGuideTypeFacade
        {
            get { return (int)this["NeedleGuideTypeFacade"]; }
            set { this["NeedleGuideTypeFacade"] = value; }
        }

        /// <summary>
        /// Gets or sets the needle guide type as enumeration value.
        /// </summary>
        public NeedleGuideTypeOptions NeedleGuideTypeEnum
        {
            // This reads the same "NeedleGuideType" parameter as NeedleGuideType, but converts the
            // int to the enum.
            get { return (NeedleGuideTypeOptions)this["NeedleGuideType"]; }
            set { this["NeedleGuideType"] = (int)value; }
        }

        /// <summary>
        /// Gets or sets the lower limit for the instrument slide.
        /// </summary>
        public Quantity XAxisLowerBoundary
        {
            get
            {
                var stored = (EntityQuantity)this["XAxisLowerBoundary"];
                // The value is returned in SI units, while the setter passes the value in the
                // caller's own unit. For example, setting 5 in "mm" comes back as 0.005 in the SI
                // unit.
                return new Quantity(stored.ValueSI, stored.UnitSI);
            }
            set { this["XAxisLowerBoundary"] = new EntityQuantity(new Quantity(value.ValueUnit, value.Unit)); }
        }

        /// <summary>
        /// Gets or sets the upper limit for the instrument slide.
        /// </summary>
        public Quantity XAxisUpperBoundary
        {
            get
            {
                var stored = (EntityQuantity)this["XAxisUpperBoundary"];
                return new Quantity(stored.ValueSI, stored.UnitSI);
            }
            set { this["XAxisUpperBoundary"] = new EntityQuantity(new Quantity(value.ValueUnit, value.Unit)); }
        }

        /// <summary>
        /// Gets or sets the transfer tube volume.
        /// </summary>
        public Quantity TransferTubeVolume
        {
            get
            {
                var stored = (EntityQuantity)this["TransferTubeVolume"];
                // The indexer is read twice here; both reads return the same parameter.
                return new Quantity(((EntityQuantity)this["TransferTubeVolume"]).ValueSI, stored.UnitSI);
            }
            set { this["TransferTubeVolume"] = new EntityQuantity(new Quantity(value.ValueUnit, value.Unit)); }
        }
        

        /// <summary>
        /// Gets or sets the dilutor configration.
        /// </summary>
        public IModuleReference Dilutor
        {
            get { return (IModuleReference)this["Dilutor"]; }
            set { this["Dilutor"] = value; }
        }

        /// <summary>
        /// Gets or sets the generic type of the tool.
        /// </summary>
        public IModuleReference GenericToolType
        {
            get { return (IModuleReference)this["GenericToolType"]; }
            set { this["GenericToolType"] = value; }
        }

        /// <summary>
        /// Gets or sets the needle mode.
        /// </summary>
        public int GasbenchNeedleMode
        {
            // These properties add a "Gasbench" prefix to their names, but the parameter keys they
            // use do not have it.
            get { return (int)this["NeedleMode"]; }
            set { this["NeedleMode"] = value; }
        }

        /// <summary>
        /// Gets or sets the configuration of the left needle type.
        /// </summary>
        public IModuleReference GasbenchLeftNeedleType
        {
            get { return (IModuleReference)this["LeftNeedleType"]; }
            set { this["LeftNeedleType"] = value; }
        }

        /// <summary>
        /// Gets or sets the configuration of the right needle type.
        /// </summary>
        public IModuleReference GasbenchRightNeedleType
        {
            get { return (IModuleReference)this["RightNeedleType"]; }
            set { this["RightNeedleType"] = value; }
        }

        /// <summary>
        /// Method that is called directly after the changes have been saved.
        /// </summary>
        protected override void AfterSave()
        {
        }
    }
}
