using System;
namespace Telbezo.Palplus.Base.SmartInterface
{
    /// <summary>
    /// Provides the list of the SmartSyringe fields names
    /// </summary>
    public static class SmartInterfaceFields
    {
        /// <summary>
        /// A field storing the Hardware Revision number of the Smart Interface
        /// </summary>
        public readonly static String HwVersion = "HwVersion";

        /// <summary>
        /// A field storing the Status of the Smart Interface
        /// </summary>
        public readonly static String Status = "Status";

        /// <summary>
        /// A field storing the number of writes in the Smart Interface
        /// </summary>
        public readonly static String WritesCount = "WritesCount";

        /// <summary>
        /// A field storing the data revision used by the Smart Interface
        /// </summary>
        public readonly static String DataRevision = "DataRevision";

        /// <summary>
        /// A field storing the Branding ID used by the Smart Interface
        /// </summary>
        public readonly static String BrandingID = "BrandingID";

        /// <summary>
        /// A field storing the manufacturer of the Head
        /// </summary>
        public readonly static String Manufacturer = "Manufacturer";

        /// <summary>
        /// A field storing the proruct number of the Head.
        /// </summary>
        public readonly static String ProductNumber = "ProductNumber";

        /// <summary>
        /// A field storing the lot of the head
        /// </summary>
        public readonly static String Lot = "Lot";

        /// <summary>
        /// A field storing the manufacturing data of the head
        /// </summary>
        public readonly static String ManufacturingDate = "ManufacturingDate";

        /// <summary>
        /// A field storing the replacement plunger Reference of the head.
        /// </summary>
        public readonly static String ReplacementPlunger = "ReplacementPlunger";

        /// <summary>
        /// A field storing the edition of the head
        /// </summary>
        public readonly static String Edition = "Edition";

        /// <summary>
        /// A field storing the number of strokes since the head first usage of the head
        /// </summary>
        public readonly static String StrokesCount = "StrokesCount";

        /// <summary>
        /// A field storing the distance travelled by the needle since the first usage of the head
        /// </summary>
        public readonly static String StrokesDistance = "StrokesDistance";

        /// <summary>
        /// A field storing the maximum authorized number of strokes for the head
        /// </summary>
        public readonly static String MaximumStrokesCount = "MaximumStrokesCount";

        /// <summary>
        /// A field storing the date of the first usage of the head
        /// </summary>
        public readonly static String FirstUsageDate = "FirstUsageDate";

        /// <summary>
        /// A field storing the date of the most recent usage (eg. day the head is connected) of the head
        /// </summary>
        public readonly static String LastUsageDate = "LastUsageDate";

        /// <summary>
        /// A field storing the remaining usable time of the SPME head after its first usage relative to the one-week expiration policy
        /// </summary>
        public readonly static String ExpiryDuration = "ExpiryDuration";

        /// <summary>
        /// A field storing the number of couplings (on/off cycles) of the head.
        /// </summary>
        /// <remarks>
        /// Counted only if SortSampling policy has been turned on in the chromatograph firmware
        /// </remarks>
        public readonly static String CouplingCount = "CouplingCount";

        /// <summary>
        /// A field storing the number vial penetrations performed by the head
        /// </summary>
        public readonly static String VialPenetrationCount = "VialPenetrationCount";

        /// <summary>
        /// A field storing the number of injector penetrations performed by the head
        /// </summary>
        public readonly static String InjectorPenetrationCount = "InjectorPenetrationCount";

        /// <summary>
        /// A field storing the number of fast injections performed by the head
        /// </summary>
        /// <remarks>
        /// Fast Injection occurs when the time between the moment the needle exits the inlet and the moment it enters is shorter than  FastInjectionDuration.
        /// </remarks>
        public readonly static String FastInjectionCount = "FastInjectionCount";

        /// <summary>
        /// A field storing the absolute  time when the needle is below 50 °C since the last first usage of the head
        /// </summary>
        public readonly static String TempBelow50 = "TempBelow50";

        /// <summary>
        /// A field storing the absolute absolute time when the needle is above 50 °C and below 100 °C
        /// since the last first usage of the head
        /// </summary>
        public readonly static String TempBetween50_100 = "TempBetween50_100";
        /// <summary>
        /// A field storing the absolute time when the needle is between 100 °C and 150°C  since the last first usage of the head
        /// </summary>
        public readonly static String TempBetween100_150 = "TempBetween100_150";
        /// <summary>
        ///  A field storing the absolute time when the needle is above 150°C  since the last first usage of the head
        /// </summary>
        public readonly static String TempAbove150 = "TempAbove150";
        /// <summary>
        /// A field storing the cumulated absolute time  where the needle is above 50°C since the last first usage of the head.
        /// </summary>
        /// <remarks>
        /// It includes injections and conditioning duration
        /// </remarks>
        public readonly static String InjectionDuration = "InjectionDuration";
        /// <summary>
        /// A field storing the cumulated absolute time  where the inlet is heated at a temperature above  50°C since the last first usage of the head.
        /// </summary>
        /// <remarks>
        /// It includes injections and conditioning durations
        /// </remarks>
        public readonly static String TotalConditioningDuration = "TotalConditioningDuration";
        /// <summary>
        /// A field storing the absolute time when the needle is below 250°C  since the last first usage of the head
        /// </summary>
        public readonly static String TempBelow250 = "TempBelow250";
        /// <summary>
        /// A field storing the absolute time when the needle is above 250°C and below 265°C
        /// since the last first usage of the head
        /// </summary>
        public readonly static String TempBetween250_265 = "TempBetween250_265";
        /// <summary>
        /// A field storing the absolute time when the needle is above 265°C and below 280°C
        /// since the last first usage of the head
        /// </summary>
        public readonly static String TempBetween265_280 = "TempBetween265_280";
        /// <summary>
        /// A field storing the absolute time when the needle is above 280°C and below 295°C
        /// since the last first usage of the head
        /// </summary>
        public readonly static String TempBetween280_295 = "TempBetween280_295";
        /// <summary>
        /// A field storing the absolute time when the needle is above 295°C and below 310°C
        /// since the last first usage of the head
        /// </summary>
        public readonly static String TempBetween295_310 = "TempBetween295_310";
        /// <summary>
        /// A field storing the absolute time when the needle is above 310°C and below 325°C
        /// since the last first usage of the head
        /// </summary>
        public readonly static String TempBetween310_325 = "TempBetween310_325";
        /// <summary>
        /// A field storing the absolute time when the needle is above 325°C
        /// since the last first usage of the head
        /// </summary>
        public readonly static String TempAbove325 = "TempAbove325";
        /// <summary>
        /// A field storing the cumulated absolute time  where the microinjector is heated at a temperature above  50°C since the last first usage of the head.
        /// </summary>
        /// <remarks>
        /// It includes injections durations and idle leftover duration.
        /// </remarks>
        public readonly static String InjectorConditioningDuration = "InjectorConditioningDuration";
        /// <summary>
        /// A field storing the cumulated nubmber of vial bottom penetrations occurred for bottom sense calibration for the head
        /// </summary>
        public readonly static String BottomSenseCount = "BottomSenseCount";
        /// <summary>
        /// A field storing the calculated default customer gain or calibration volume for the head  
        /// </summary>
        public readonly static String VolumeCalCustomerGain = "VolumeCalCustomerGain";
        /// <summary>
        /// A field storing the calculated default customer offset or calibration volume for the head
        /// </summary>
        public readonly static String VolumeCalCustomerOffset = "VolumeCalCustomerOffset";
        /// <summary>
        /// A field storing the Corrected eedle Len for coiled fiber head
        /// </summary>
        public readonly static String LengthCorrection = "LengthCorrection";
        /// <summary>
        /// A field storing the holding capacity of coiled fiber and SPME LC Head
        /// </summary>
        public readonly static String SyringeVolume = "SyringeVolume";
        /// <summary>
        /// A field storing the safe value for coiled fiber head
        /// </summary>
        public readonly static String BodyOnly = "BodyOnly";
        /// <summary>
        /// A field storing syringe body style
        /// </summary>
        public readonly static String BodyType = "BodyType";
        /// <summary>
        /// A field storing the Head Connector and Adapter types
        /// </summary>
        public readonly static String NeedleFlangeType = "NeedleFlangeType";
        /// <summary>
        /// A field storing style of the inner needle tubing
        /// </summary>
        public readonly static String NeedleCoating = "NeedleCoating";
        /// <summary>
        /// A field storing the lenght of the inner needle tubing
        /// </summary>
        public readonly static String NeedleLength = "NeedleLength";
        /// <summary>
        /// A field storing the style of the point of the head's needle
        /// </summary>
        public readonly static String PointStyle = "PointStyle";
        /// <summary>
        /// A field storing the style of the end of the Plunger Rod
        /// </summary>
        public readonly static String PlungerTip = "PlungerTip";
        /// <summary>
        ///  A field storing the lenght of the Barrel's marked scale (or body of a SPME Head).
        /// </summary>
        public readonly static String ScaleLength = "ScaleLength";
        /// <summary>
        /// A field storing the outside diameter of the barrel's marked scale (or in the case of a PAL SPME Head, the inner needle)
        /// </summary>
        public readonly static String Gauge = "Gauge";
        /// <summary>
        /// A field storing the outside diameter of the needle of the head
        /// </summary>
        public readonly static String NeedleOutDia = "NeedleOutDia";
        /// <summary>
        /// A field storing the inside diameter of the needle of the head.
        /// </summary>
        public readonly static String NeedleInnerDia = "NeedleInnerDia";
        /// <summary>
        /// A field storing the maximum authorized depth of penetration in the sample vial (in mm)
        /// </summary>
        public readonly static String PenDepthMax = "PenDepthMax";
        /// <summary>
        /// A field storing the maximum authorized needle speed during vial penetration (in mm/s)
        /// </summary>
        public readonly static String PenVelMax = "PenVelMax";
        /// <summary>
        /// A field storing the default needle speed during vial penetration (in mm/s)
        /// </summary>
        public readonly static String PenVelDef = "PenVelDef";
        /// <summary>
        /// A field storing the depth of penetration in the sample vial used in BS mode (in mm)
        /// </summary>
        public readonly static String BottomSense = "BottomSense";
        /// <summary>
        /// A filed storing the maximum authorized volume of sample to aspirate (in µl)
        /// </summary>
        public readonly static String AspirateMax = "AspirateMax";
        /// <summary>
        /// A field storing the default syringe or injector aspiration volume (in µl)
        /// </summary>
        public readonly static String AspirateDef = "AspirateDef";
        /// <summary>
        /// A field storing the default needle delay after sample aspiration (in s) prior to exiting the vial
        /// </summary>
        public readonly static String AspirateDelayDef = "AspirateDelayDef";
        /// <summary>
        /// A field storing the maximum authorized volume to dispense (in µl)
        /// </summary>
        public readonly static String DispenseMax = "DispenseMax";
        /// <summary>
        /// A field storing the default syringe or injector dispense volume
        /// </summary>
        public readonly static String DispenseDef = "DispenseDef";
        /// <summary>
        /// A field storing the default needle delay after sample dispensing (in s) prior to exiting the vial
        /// </summary>
        public readonly static String DispenseDelayDef = "DispenseDelayDef";
        /// <summary>
        /// A field storing the default number of strokes to Fill.
        /// </summary>
        /// <remarks>
        /// If the value stored is 0, the software will ignore the value and initiate as many strokes as necessary to pump
        /// enough solvent to reach the specified liquid level in the vial (see FillPosition).
        /// </remarks>
        public readonly static String FillStrokesCountDef = "FillStrokesCountDef";
        /// <summary>
        /// A field storing the default volume of solvent aspirated and dispensed at each stroke in Fill mode.
        /// </summary>
        /// <remarks>
        /// If the value stored is 0, the software will ignore the value and initiate as many strokes as necessary to pump
        /// enough solvent to reach the specified liquid level in the vial (see FillPosition).
        /// </remarks>
        public readonly static String FillStrokesVolDef = "FillStrokesVolDef";
        /// <summary>
        /// A field storing the distance between the marked scale gas inlet port and the top of the syringe needle hub or the center of the manual plunger coupling.
        /// </summary>
        public readonly static String GasInletPos = "GasInletPos";
        /// <summary>
        /// A finled storing the marked user description 1
        /// </summary>
        public readonly static String UserDescription1 = "UserDescription1";
        /// <summary>
        /// A finled storing the marked user description 2
        /// </summary>
        public readonly static String UserDescription2 = "UserDescription2";
        /// <summary>
        /// A field storing the corrected needle length for coiled fiber head
        /// </summary>
        public readonly static String FiberLengthCorrection = "FiberLengthCorrection";
        /// <summary>
        /// A field storing the (estimated) fiber length
        /// </summary>
        public readonly static String PhaseLength = "PhaseLength";
        /// <summary>
        /// A field storing the color of the fiber handle hub of a coiled fiber head. Color codification :
        /// </summary>
        /// <remarks>
        /// 0xFF = White <br />
        /// 0 = Black<br />
        /// 1 = Red<br />
        /// 2 = Dark Blue<br />
        /// 3 = Orange<br />
        /// 4 = Clear<br />
        /// 5 = Silver<br />
        /// 6 = Olive Green<br />
        /// 7 = Violet<br />
        /// 8 = Cream<br />
        /// 9 = Khaki<br />
        /// 10 = Tan<br />
        /// 11 = Navy Blue<br />
        /// 12 = Turquoise<br />
        /// 13 = Yellow<br />
        /// 14 = Copper<br />
        /// 15 = Coral<br />
        /// 16 = Lavender<br />
        /// 17 = Fushia-Pink<br />
        /// 18 = Purple<br />
        /// 19 = Lime<br />
        /// 20 = Maroon<br />
        /// 21 = Stainless-Steel
        /// </remarks>
        public readonly static String HeadColour = "HeadColour";
        /// <summary>
        /// A field storing the nature of the inner phase.
        /// </summary>
        public readonly static String InnerPhase = "InnerPhase";
        /// <summary>
        /// A field storing the nominal thickneness of the inner phase
        /// </summary>
        public readonly static String InnerPhaseThickness = "InnerPhaseThickness";
        /// <summary>
        /// A field storing the theoretical internal volume of the inner phase
        /// </summary>
        public readonly static String InnerPhaseVolume = "InnerPhaseVolume";
        /// <summary>
        /// A field storing the theoretical surface of the inner phase
        /// </summary>
        public readonly static String InnerPhaseSurface = "InnerPhaseSurface";
        /// <summary>
        /// A field storing the nature of the middle phase
        /// </summary>
        public readonly static String MiddlePhase = "MiddlePhase";
        /// <summary>
        /// A field storing the nominal thickness of the middle phase
        /// </summary>
        public readonly static String MiddlePhaseThickness = "MiddlePhaseThickness";
        /// <summary>
        /// A field storing the theoretical internal volume of the middle phase
        /// </summary>
        public readonly static String MiddlePhaseVolume = "MiddlePhaseVolume";
        /// <summary>
        /// A field storing the theoretical surface of the middle phase
        /// </summary>
        public readonly static String MiddlePhaseSurface = "MiddlePhaseSurface";
        /// <summary>
        /// A field storing the nature of the outer phase
        /// </summary>
        public readonly static String OuterPhase = "OuterPhase";
        /// <summary>
        /// A field storing the nominal thicknese of the outer phase. 
        /// </summary>
        public readonly static String OuterPhaseThickness = "OuterPhaseThickness";
        /// <summary>
        /// A field storing the theoretical internal volume of the outer phase
        /// </summary>
        public readonly static String OuterPhaseVolume = "OuterPhaseVolume";
        /// <summary>
        /// A field storing the theoretical surface of the outer phase
        /// </summary>
        public readonly static String OuterPhaseSurface = "OuterPhaseSurface";
        /// <summary>
        /// A field storing the the sum of the volume for all phases within the fiber
        /// </summary>
        public readonly static String TotalPhasesVolume = "TotalPhasesVolume";
        /// <summary>
        /// A field storing the configuration of the fiber used within the coiled fiber head
        /// </summary>
        public readonly static String FiberCoreType = "FiberCoreType";

        /// <summary>
        /// A field storing the minimum condition temperature
        /// </summary>
        public static readonly String CondTempMin = "CondTempMin";

        /// <summary>
        /// A field storing the maximum authorized conditionning temperature 
        /// </summary>
        public static readonly String CondTempMax = "CondTempMax";

        /// <summary>
        /// A field storing the recommended condition temperature
        /// </summary>
        public static readonly String RecomCondTemp = "CondTempMax";

        /// <summary>
        /// A field storing the temperature above max value when the needle is inserted in sample vial.
        /// </summary>
        public static readonly String TempAboveMaxValue = "TempAboveMaxValue";

        /// <summary>
        /// A field storing the duration of the head above Temperature.
        /// </summary>
        public static readonly String TempAboveMaxDuration = "TempAboveMaxDuration";

        /// <summary>
        /// A field storing the number of immersion extractions. 
        /// </summary>
        public static readonly String ImmersionExtractionCount = "ImmersionExtractionCount";

        /// <summary>
        /// A field storing the number of samples for the Head.
        /// </summary>
        public static readonly String SamplesCount = "SamplesCount";
        /// <summary>
        /// <para><b>PAL LC and Swinnex use SPME™ and are stand-alone syringes for Thermal Desorption. If the syringe already exists as a syringe that is used with a free neck,
        /// then it must be recognized with a new product name.</b></para>
        /// <para>When Incubator MPE is configured, the head type must be shown instead of the syringe type.</para>
        /// </summary>
        public static class AliasCategories
        {
            /// <summary>
            /// Alias category keys used to look up product names for SPME heads.
            /// </summary>
            public readonly static String SmartSpmeProductName = "SmartSpmeProductName";
            /// <summary>
            /// Alias category key used to look up product names for syringes.
            /// </summary>
            public readonly static String SmartSyringeProductName = "SmartSyringeProductName";
        }
    }
}
