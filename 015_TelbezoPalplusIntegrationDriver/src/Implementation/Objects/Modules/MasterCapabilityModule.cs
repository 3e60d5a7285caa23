using Telbezo.Palplus.Integration.Driver.Modules;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules
{
    /// <summary>
    /// Module of every capability: stands for a PalPlus object that has no module class of its own
    /// (or, like a custom tray slot, must be usable as any capability), so it can be handed out as
    /// whatever capability its definition names.
    /// </summary>
    internal class MasterCapabilityModule : DynamicModule, ICapability, IToolControl, IPlugInLightObject, I3SlotTrayHolder, IAgitator, IAttachable, ICartridge, ICentrifuge, IClipHolder, IConditioningStation, IConstForceInjector, IDilutor, IInjector, IMinPenetrationDepthTarget, IMoveTarget, INeedleGuideDependentTeachTarget, IObjectContainer, IParkSlot, IParkStation, IPenetratorVolatileObject, IPlugInObject, IPumpModule, IRack, IRackItemType, IRobotArm, IRotator, ISignal, IStack, IStirrer, ITeachTarget, ITemperatureControl, ITemperatureControlStack, ITool, IToolDilutor, IToolFlipTube, IToolFluid, IToolGSTGripper, IToolGripper, IToolLiquid, IToolNeedle, IToolPipette, ITray, ITraySlot, ITraySlotType, ITrayType, IVial, IVialContainer, IVolatileObject, IVolatileObjectFactory, IWashSource, IWashStation, IWaste, IWasteContainer, IWasteTarget, IWellPlate, TrayContainer
    {
        internal MasterCapabilityModule() : base()
        {
        }

        public string ParkStationName
        {
            get
            {
                string value;
                return TryGetValue("ParkStationName", out value) ? value : null;
            }
        }
    }
}
