/*
 * Exposes localized text for machine-object descriptions and their settings as read-only static
 * string properties, one property per resource key. Each getter passes a string literal, spelled
 * exactly like its own property name, to the class's ResourceManager along with the
 * resourceCulture field, and returns whatever GetString yields. The getters cache nothing, so
 * every read is a fresh lookup, and a change to resourceCulture shows up on the next read. The
 * keys come in a few shapes: a bare label with a leading underscore, a description name, that name
 * plus a doubled-underscore suffix, or that name plus a single underscore and a setting name.
 */
namespace Telbezo.Palplus.Resources {
    public partial class CoreMachineObjectResources {
        
        /// <summary>
        /// The property has no setter, so its text can change only through the resource data or
        /// through the culture used for the lookup. The string literal on the return line is the
        /// real key. The property name is only what callers compile against, so the two can drift
        /// apart without any build error, and a typo in the literal still compiles and then returns
        /// null.
        /// </summary>
        public static string _ToolLength {
            get {
                // GetString returns null when the key is absent from every culture in the fallback
                // chain. It throws MissingManifestResourceException when no usable resource set
                // can be found at all. Callers of any getter in this class must therefore allow
                // for a null result as well as a thrown exception.
                return ResourceManager.GetString("_ToolLength", resourceCulture);
            }
        }
        
        /// <summary>
        /// When resourceCulture is null, ResourceManager looks up the current thread's
        /// CurrentUICulture instead. The same property can then return different text on two
        /// threads that have different UI cultures, even though the static getter is shared.
        /// </summary>
        public static string _ToolMapId {
            get {
                // Lookup falls back from specific to general. With a culture of de-CH, the manager
                // tries de-CH, then de, then the neutral resources, and the first set that holds
                // _ToolMapId wins. A translation that exists in de but is missing in de-CH
                // therefore shows the de text, not null.
                return ResourceManager.GetString("_ToolMapId", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key matching is case-sensitive unless the manager's IgnoreCase flag is set. With the
        /// default, a literal spelled _Toolpresent would not find _ToolPresent and the getter would
        /// return null.
        /// </summary>
        public static string _ToolPresent {
            get {
                return ResourceManager.GetString("_ToolPresent", resourceCulture);
            }
        }
        
        /// <summary>
        /// _TotalColumnLengthX and _TotalRowLengthY are two separate keys. Nothing in these getters
        /// links them, so each needs its own entry in every translated resource set, or that
        /// culture falls back independently for each one.
        /// </summary>
        public static string _TotalColumnLengthX {
            get {
                return ResourceManager.GetString("_TotalColumnLengthX", resourceCulture);
            }
        }
        
        public static string _TotalRowLengthY {
            get {
                return ResourceManager.GetString("_TotalRowLengthY", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every getter in this class repeats the same single GetString call with its own literal.
        /// The only per-property difference is the key, so adding a label means adding a resource
        /// entry plus a copy of this getter with the new key spelled identically.
        /// </summary>
        public static string _TouchdownCurrent {
            get {
                return ResourceManager.GetString("_TouchdownCurrent", resourceCulture);
            }
        }
        
        public static string _TouchdownMode {
            get {
                return ResourceManager.GetString("_TouchdownMode", resourceCulture);
            }
        }
        
        /// <summary>
        /// A null result used as the format argument of string.Format raises ArgumentNullException.
        /// A key missing from the resources therefore fails where the text is formatted, not inside
        /// this getter.
        /// </summary>
        public static string _TransferTubeVolume {
            get {
                return ResourceManager.GetString("_TransferTubeVolume", resourceCulture);
            }
        }
        
        /// <summary>
        /// _TubeType is a different key from BRUmicroESRPositionDescription_TubeType further down.
        /// Editing the text of one leaves the other untouched, even where both carry similar
        /// wording.
        /// </summary>
        public static string _TubeType {
            get {
                return ResourceManager.GetString("_TubeType", resourceCulture);
            }
        }
        
        /// <summary>
        /// _UserDescription1 and _UserDescription2 are distinct keys with no shared lookup logic.
        /// No getter here builds a key from an index, so a third variant needs both a new resource
        /// entry and a new accessor.
        /// </summary>
        public static string _UserDescription1 {
            get {
                return ResourceManager.GetString("_UserDescription1", resourceCulture);
            }
        }
        
        public static string _UserDescription2 {
            get {
                return ResourceManager.GetString("_UserDescription2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns only label text. It reads no device state and validates nothing, so
        /// the returned string carries no information about the current value of any valve type.
        /// </summary>
        public static string _ValveType {
            get {
                return ResourceManager.GetString("_ValveType", resourceCulture);
            }
        }
        
        public static string _Velocity {
            get {
                return ResourceManager.GetString("_Velocity", resourceCulture);
            }
        }
        
        /// <summary>
        /// _Velocity and _VelocityMax are independent entries. The lookup does not derive one from
        /// the other, so a culture that translates only _Velocity still falls back separately for
        /// _VelocityMax.
        /// </summary>
        public static string _VelocityMax {
            get {
                return ResourceManager.GetString("_VelocityMax", resourceCulture);
            }
        }
        
        public static string _VialPenetrationCount {
            get {
                return ResourceManager.GetString("_VialPenetrationCount", resourceCulture);
            }
        }
        
        public static string _VialType {
            get {
                return ResourceManager.GetString("_VialType", resourceCulture);
            }
        }
        
        /// <summary>
        /// _Voltage is not the key read by AnalogInputSignalDescription_Voltage below. A rename or
        /// retranslation of this entry does not reach that property, and the reverse is also true.
        /// </summary>
        public static string _Voltage {
            get {
                return ResourceManager.GetString("_Voltage", resourceCulture);
            }
        }
        
        public static string _Volume {
            get {
                return ResourceManager.GetString("_Volume", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other getters, this one performs a dictionary-style lookup through the
        /// manager's resource set for the chosen culture on each read. The manager keeps its loaded
        /// resource sets, so repeated reads do not reload the resource data.
        /// </summary>
        public static string _WaitingTime {
            get {
                return ResourceManager.GetString("_WaitingTime", resourceCulture);
            }
        }
        
        public static string _Width {
            get {
                return ResourceManager.GetString("_Width", resourceCulture);
            }
        }
        
        /// <summary>
        /// _XAxisLowerBoundary and _XAxisUpperBoundary are separate keys from
        /// CollisionAvoidanceSystemDescription_LeftBoundary and _RightBoundary. Each pair must be
        /// maintained on its own in every resource set.
        /// </summary>
        public static string _XAxisLowerBoundary {
            get {
                return ResourceManager.GetString("_XAxisLowerBoundary", resourceCulture);
            }
        }
        
        public static string _XAxisUpperBoundary {
            get {
                return ResourceManager.GetString("_XAxisUpperBoundary", resourceCulture);
            }
        }
        
        /// <summary>
        /// _ZTolerance is the last of the keys with a leading underscore. From the next property
        /// on, every key starts with a description name.
        /// </summary>
        public static string _ZTolerance {
            get {
                return ResourceManager.GetString("_ZTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        /// ActiveWashCupDescription is exposed as a base key and an __ObjectName variant only. No
        /// __Description accessor for it exists in this class, so any code that expects all three
        /// variants for every description finds no property for the third.
        /// </summary>
        public static string ActiveWashCupDescription {
            get {
                return ResourceManager.GetString("ActiveWashCupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// A doubled underscore separates a description name from a suffix such as ObjectName or
        /// Description. A single underscore introduces a setting name, as in
        /// AgitatorDescription_BeltState. Any code that builds keys from these parts must use
        /// exactly the same separators, because GetString gets only the finished string.
        /// </summary>
        public static string ActiveWashCupDescription__ObjectName {
            get {
                return ResourceManager.GetString("ActiveWashCupDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// AdapterControlDescription has the full set of three accessors: the base key,
        /// __Description and __ObjectName. Most of the groups that follow expose some subset of
        /// these three shapes.
        /// </summary>
        public static string AdapterControlDescription {
            get {
                return ResourceManager.GetString("AdapterControlDescription", resourceCulture);
            }
        }
        
        public static string AdapterControlDescription__Description {
            get {
                return ResourceManager.GetString("AdapterControlDescription__Description", resourceCulture);
            }
        }
        
        public static string AdapterControlDescription__ObjectName {
            get {
                return ResourceManager.GetString("AdapterControlDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each adapter key here is exposed only as a base key, with no __Description or
        /// __ObjectName accessor. The digits and underscores inside each name are part of the
        /// literal key and must be kept character for character.
        /// </summary>
        public static string AdapterDilutor_93Description {
            get {
                return ResourceManager.GetString("AdapterDilutor_93Description", resourceCulture);
            }
        }
        
        public static string AdapterLiquidD18_57Description {
            get {
                return ResourceManager.GetString("AdapterLiquidD18_57Description", resourceCulture);
            }
        }
        
        public static string AdapterLiquidD7_57Description {
            get {
                return ResourceManager.GetString("AdapterLiquidD7_57Description", resourceCulture);
            }
        }
        
        public static string AdapterLiquidD7_85Description {
            get {
                return ResourceManager.GetString("AdapterLiquidD7_85Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// AdapterLiquidD8_57Description, AdapterLiquidD8_65Description and
        /// AdapterLiquidD8_85Description differ only in their trailing digits. Any of the three can
        /// be mistyped as another and still compile, silently returning the wrong text.
        /// </summary>
        public static string AdapterLiquidD8_57Description {
            get {
                return ResourceManager.GetString("AdapterLiquidD8_57Description", resourceCulture);
            }
        }
        
        public static string AdapterLiquidD8_65Description {
            get {
                return ResourceManager.GetString("AdapterLiquidD8_65Description", resourceCulture);
            }
        }
        
        public static string AdapterLiquidD8_85Description {
            get {
                return ResourceManager.GetString("AdapterLiquidD8_85Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The base key and its __ObjectName variant are looked up independently. A culture may
        /// translate one and not the other, in which case only the missing one falls back to the
        /// neutral text.
        /// </summary>
        public static string AGIInjectorDescription {
            get {
                return ResourceManager.GetString("AGIInjectorDescription", resourceCulture);
            }
        }
        
        public static string AGIInjectorDescription__ObjectName {
            get {
                return ResourceManager.GetString("AGIInjectorDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The agitator group is the largest in this class. It has the base key, __Description,
        /// __ObjectName and fifteen setting keys, each read through its own getter.
        /// </summary>
        public static string AgitatorDescription {
            get {
                return ResourceManager.GetString("AgitatorDescription", resourceCulture);
            }
        }
        
        public static string AgitatorDescription__Description {
            get {
                return ResourceManager.GetString("AgitatorDescription__Description", resourceCulture);
            }
        }
        
        public static string AgitatorDescription__ObjectName {
            get {
                return ResourceManager.GetString("AgitatorDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Setting keys use a single underscore after the description name. They are looked up
        /// exactly like every other key in this class, with no extra handling for being a setting.
        /// </summary>
        public static string AgitatorDescription_ActualBeltSlip {
            get {
                return ResourceManager.GetString("AgitatorDescription_ActualBeltSlip", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_BeltState {
            get {
                return ResourceManager.GetString("AgitatorDescription_BeltState", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_CoverPlateType {
            get {
                return ResourceManager.GetString("AgitatorDescription_CoverPlateType", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are six numbered positions, each with a Config and a VialType key. For example, a
        /// seventh position would need AgitatorDescription_Pos7Config and
        /// AgitatorDescription_Pos7VialType added as resource entries and as two new getters,
        /// because nothing here generates keys in a loop.
        /// </summary>
        public static string AgitatorDescription_Pos1Config {
            get {
                return ResourceManager.GetString("AgitatorDescription_Pos1Config", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_Pos1VialType {
            get {
                return ResourceManager.GetString("AgitatorDescription_Pos1VialType", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_Pos2Config {
            get {
                return ResourceManager.GetString("AgitatorDescription_Pos2Config", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_Pos2VialType {
            get {
                return ResourceManager.GetString("AgitatorDescription_Pos2VialType", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_Pos3Config {
            get {
                return ResourceManager.GetString("AgitatorDescription_Pos3Config", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_Pos3VialType {
            get {
                return ResourceManager.GetString("AgitatorDescription_Pos3VialType", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbered keys differ by a single digit. Copying a getter to add a position without
        /// updating both the property name and the literal would return the earlier position's text
        /// under the new name.
        /// </summary>
        public static string AgitatorDescription_Pos4Config {
            get {
                return ResourceManager.GetString("AgitatorDescription_Pos4Config", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_Pos4VialType {
            get {
                return ResourceManager.GetString("AgitatorDescription_Pos4VialType", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_Pos5Config {
            get {
                return ResourceManager.GetString("AgitatorDescription_Pos5Config", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_Pos5VialType {
            get {
                return ResourceManager.GetString("AgitatorDescription_Pos5VialType", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_Pos6Config {
            get {
                return ResourceManager.GetString("AgitatorDescription_Pos6Config", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_Pos6VialType {
            get {
                return ResourceManager.GetString("AgitatorDescription_Pos6VialType", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter only supplies label text. Nothing here ties the six numbered position keys
        /// above to whatever value is shown under this label.
        /// </summary>
        public static string AgitatorDescription_PositionCount {
            get {
                return ResourceManager.GetString("AgitatorDescription_PositionCount", resourceCulture);
            }
        }
        
        public static string AgitatorDescription_TemperatureSetpoint {
            get {
                return ResourceManager.GetString("AgitatorDescription_TemperatureSetpoint", resourceCulture);
            }
        }
        
        /// <summary>
        /// The analog input signal group has a base key, an __ObjectName key and three setting
        /// keys: ADCValue, Temperature and Voltage. There is no __Description accessor for this
        /// group.
        /// </summary>
        public static string AnalogInputSignalDescription {
            get {
                return ResourceManager.GetString("AnalogInputSignalDescription", resourceCulture);
            }
        }
        
        public static string AnalogInputSignalDescription__ObjectName {
            get {
                return ResourceManager.GetString("AnalogInputSignalDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string AnalogInputSignalDescription_ADCValue {
            get {
                return ResourceManager.GetString("AnalogInputSignalDescription_ADCValue", resourceCulture);
            }
        }
        
        public static string AnalogInputSignalDescription_Temperature {
            get {
                return ResourceManager.GetString("AnalogInputSignalDescription_Temperature", resourceCulture);
            }
        }
        
        public static string AnalogInputSignalDescription_Voltage {
            get {
                return ResourceManager.GetString("AnalogInputSignalDescription_Voltage", resourceCulture);
            }
        }
        
        /// <summary>
        /// ArrowInjectorDescription has all three base shapes plus one setting key,
        /// ArrowCompatibility. Each of the four is a separate lookup against the same culture.
        /// </summary>
        public static string ArrowInjectorDescription {
            get {
                return ResourceManager.GetString("ArrowInjectorDescription", resourceCulture);
            }
        }
        
        public static string ArrowInjectorDescription__Description {
            get {
                return ResourceManager.GetString("ArrowInjectorDescription__Description", resourceCulture);
            }
        }
        
        public static string ArrowInjectorDescription__ObjectName {
            get {
                return ResourceManager.GetString("ArrowInjectorDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string ArrowInjectorDescription_ArrowCompatibility {
            get {
                return ResourceManager.GetString("ArrowInjectorDescription_ArrowCompatibility", resourceCulture);
            }
        }
        
        /// <summary>
        /// AttachableDescription exposes only the base key and the __ObjectName variant. There are
        /// no setting keys for it in this class.
        /// </summary>
        public static string AttachableDescription {
            get {
                return ResourceManager.GetString("AttachableDescription", resourceCulture);
            }
        }
        
        public static string AttachableDescription__ObjectName {
            get {
                return ResourceManager.GetString("AttachableDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// BarcodeReaderDescription and BarcodeScannerDescription are separate groups with separate
        /// keys. Only the scanner group has setting keys, so translating one group does nothing for
        /// the other.
        /// </summary>
        public static string BarcodeReaderDescription {
            get {
                return ResourceManager.GetString("BarcodeReaderDescription", resourceCulture);
            }
        }
        
        public static string BarcodeReaderDescription__Description {
            get {
                return ResourceManager.GetString("BarcodeReaderDescription__Description", resourceCulture);
            }
        }
        
        public static string BarcodeReaderDescription__ObjectName {
            get {
                return ResourceManager.GetString("BarcodeReaderDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string BarcodeScannerDescription {
            get {
                return ResourceManager.GetString("BarcodeScannerDescription", resourceCulture);
            }
        }
        
        public static string BarcodeScannerDescription__Description {
            get {
                return ResourceManager.GetString("BarcodeScannerDescription__Description", resourceCulture);
            }
        }
        
        public static string BarcodeScannerDescription__ObjectName {
            get {
                return ResourceManager.GetString("BarcodeScannerDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three scanner setting keys are plain labels. The getters do no boolean or state
        /// conversion, even for the setting names that read like flags.
        /// </summary>
        public static string BarcodeScannerDescription_BeepAfterDecode {
            get {
                return ResourceManager.GetString("BarcodeScannerDescription_BeepAfterDecode", resourceCulture);
            }
        }
        
        public static string BarcodeScannerDescription_BidirectionalRedundancy {
            get {
                return ResourceManager.GetString("BarcodeScannerDescription_BidirectionalRedundancy", resourceCulture);
            }
        }
        
        public static string BarcodeScannerDescription_IsWideAngle {
            get {
                return ResourceManager.GetString("BarcodeScannerDescription_IsWideAngle", resourceCulture);
            }
        }
        
        /// <summary>
        /// BrandomatTrayHolderDescription exposes the three base shapes and no setting keys.
        /// </summary>
        public static string BrandomatTrayHolderDescription {
            get {
                return ResourceManager.GetString("BrandomatTrayHolderDescription", resourceCulture);
            }
        }
        
        public static string BrandomatTrayHolderDescription__Description {
            get {
                return ResourceManager.GetString("BrandomatTrayHolderDescription__Description", resourceCulture);
            }
        }
        
        public static string BrandomatTrayHolderDescription__ObjectName {
            get {
                return ResourceManager.GetString("BrandomatTrayHolderDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys in this group sit before the BRU keys in declaration order even though
        /// alphabetical order would place them later. Lookup does not depend on where a property is
        /// declared, so reordering these getters changes nothing at runtime.
        /// </summary>
        public static string ELVORIAFourier80PositionDescription {
            get {
                return ResourceManager.GetString("ELVORIAFourier80PositionDescription", resourceCulture);
            }
        }
        
        public static string ELVORIAFourier80PositionDescription__Description {
            get {
                return ResourceManager.GetString("ELVORIAFourier80PositionDescription__Description", resourceCulture);
            }
        }
        
        public static string ELVORIAFourier80PositionDescription__ObjectName {
            get {
                return ResourceManager.GetString("ELVORIAFourier80PositionDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The reference rack, its bumper and its recovery each have their own base and
        /// __ObjectName keys. A change to one of these related keys leaves the others untouched.
        /// </summary>
        public static string ELVORIAFourier80ReferenceRackBumperDescription {
            get {
                return ResourceManager.GetString("ELVORIAFourier80ReferenceRackBumperDescription", resourceCulture);
            }
        }
        
        public static string ELVORIAFourier80ReferenceRackBumperDescription__ObjectName {
            get {
                return ResourceManager.GetString("ELVORIAFourier80ReferenceRackBumperDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string ELVORIAFourier80ReferenceRackDescription {
            get {
                return ResourceManager.GetString("ELVORIAFourier80ReferenceRackDescription", resourceCulture);
            }
        }
        
        public static string ELVORIAFourier80ReferenceRackDescription__ObjectName {
            get {
                return ResourceManager.GetString("ELVORIAFourier80ReferenceRackDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// ELVORIAFourier80ReferenceRackDescription_RackItemType and
        /// BRUNMRRackDescription_RackItemType end in the same setting name but are different keys,
        /// looked up and translated separately.
        /// </summary>
        public static string ELVORIAFourier80ReferenceRackDescription_RackItemType {
            get {
                return ResourceManager.GetString("ELVORIAFourier80ReferenceRackDescription_RackItemType", resourceCulture);
            }
        }
        
        public static string ELVORIAFourier80ReferenceRackRecoveryDescription {
            get {
                return ResourceManager.GetString("ELVORIAFourier80ReferenceRackRecoveryDescription", resourceCulture);
            }
        }
        
        public static string ELVORIAFourier80ReferenceRackRecoveryDescription__ObjectName {
            get {
                return ResourceManager.GetString("ELVORIAFourier80ReferenceRackRecoveryDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// BRUmicroESRPositionDescription has the three base shapes and two setting keys,
        /// ResetTeaching and TubeType. Each is resolved with the same culture as every other
        /// getter.
        /// </summary>
        public static string BRUmicroESRPositionDescription {
            get {
                return ResourceManager.GetString("BRUmicroESRPositionDescription", resourceCulture);
            }
        }
        
        public static string BRUmicroESRPositionDescription__Description {
            get {
                return ResourceManager.GetString("BRUmicroESRPositionDescription__Description", resourceCulture);
            }
        }
        
        public static string BRUmicroESRPositionDescription__ObjectName {
            get {
                return ResourceManager.GetString("BRUmicroESRPositionDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns label text only. Reading it performs no reset and changes no teaching
        /// data.
        /// </summary>
        public static string BRUmicroESRPositionDescription_ResetTeaching {
            get {
                return ResourceManager.GetString("BRUmicroESRPositionDescription_ResetTeaching", resourceCulture);
            }
        }
        
        public static string BRUmicroESRPositionDescription_TubeType {
            get {
                return ResourceManager.GetString("BRUmicroESRPositionDescription_TubeType", resourceCulture);
            }
        }
        
        /// <summary>
        /// The heater group has a base key, an __ObjectName key and one setting key, ItemType, with
        /// no __Description accessor.
        /// </summary>
        public static string BRUNMRHeaterDescription {
            get {
                return ResourceManager.GetString("BRUNMRHeaterDescription", resourceCulture);
            }
        }
        
        public static string BRUNMRHeaterDescription__ObjectName {
            get {
                return ResourceManager.GetString("BRUNMRHeaterDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string BRUNMRHeaterDescription_ItemType {
            get {
                return ResourceManager.GetString("BRUNMRHeaterDescription_ItemType", resourceCulture);
            }
        }
        
        /// <summary>
        /// BRUNMRRackDescription carries two setting keys, RackItemType and RackType, which are
        /// distinct entries even though both end in Type.
        /// </summary>
        public static string BRUNMRRackDescription {
            get {
                return ResourceManager.GetString("BRUNMRRackDescription", resourceCulture);
            }
        }
        
        public static string BRUNMRRackDescription__ObjectName {
            get {
                return ResourceManager.GetString("BRUNMRRackDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string BRUNMRRackDescription_RackItemType {
            get {
                return ResourceManager.GetString("BRUNMRRackDescription_RackItemType", resourceCulture);
            }
        }
        
        public static string BRUNMRRackDescription_RackType {
            get {
                return ResourceManager.GetString("BRUNMRRackDescription_RackType", resourceCulture);
            }
        }
        
        /// <summary>
        /// SlotCount here is label text and not a number. Callers that need an actual count cannot
        /// derive one from this property.
        /// </summary>
        public static string BRUNMRTrayHolderDescription {
            get {
                return ResourceManager.GetString("BRUNMRTrayHolderDescription", resourceCulture);
            }
        }
        
        public static string BRUNMRTrayHolderDescription__ObjectName {
            get {
                return ResourceManager.GetString("BRUNMRTrayHolderDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string BRUNMRTrayHolderDescription_SlotCount {
            get {
                return ResourceManager.GetString("BRUNMRTrayHolderDescription_SlotCount", resourceCulture);
            }
        }
        
        /// <summary>
        /// CartridgeDescription and CartridgeTypeDescription are separate groups. The first has a
        /// CartridgeType setting key, and the second exposes only its base and __ObjectName keys.
        /// </summary>
        public static string CartridgeDescription {
            get {
                return ResourceManager.GetString("CartridgeDescription", resourceCulture);
            }
        }
        
        public static string CartridgeDescription__ObjectName {
            get {
                return ResourceManager.GetString("CartridgeDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string CartridgeDescription_CartridgeType {
            get {
                return ResourceManager.GetString("CartridgeDescription_CartridgeType", resourceCulture);
            }
        }
        
        public static string CartridgeTypeDescription {
            get {
                return ResourceManager.GetString("CartridgeTypeDescription", resourceCulture);
            }
        }
        
        public static string CartridgeTypeDescription__ObjectName {
            get {
                return ResourceManager.GetString("CartridgeTypeDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The board's __ObjectName key is declared before the centrifuge's own base key. As
        /// elsewhere, declaration order has no effect on the lookup.
        /// </summary>
        public static string Centrifuge6x10mLBoardDescription__ObjectName {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLBoardDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// All three centrifuge groups in this class (6x10mL, 8x2mL and Combi) expose the same nine
        /// setting suffixes, plus a board key and a drive key with __ObjectName. A new setting
        /// label for every centrifuge therefore needs three entries and three getters.
        /// </summary>
        public static string Centrifuge6x10mLDescription {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription", resourceCulture);
            }
        }
        
        public static string Centrifuge6x10mLDescription__Description {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription__Description", resourceCulture);
            }
        }
        
        public static string Centrifuge6x10mLDescription__ObjectName {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string Centrifuge6x10mLDescription_ActualRotorTemperature {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription_ActualRotorTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys chain both separators: a single underscore before the setting name, then a
        /// doubled underscore before NoneOptionText. Only the 6x10mL group has them, for the three
        /// adapter pairs 1And2, 3And4 and 5And6.
        /// </summary>
        public static string Centrifuge6x10mLDescription_AdapterType1And2__NoneOptionText {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription_AdapterType1And2__NoneOptionText", resourceCulture);
            }
        }
        
        public static string Centrifuge6x10mLDescription_AdapterType3And4__NoneOptionText {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription_AdapterType3And4__NoneOptionText", resourceCulture);
            }
        }
        
        public static string Centrifuge6x10mLDescription_AdapterType5And6__NoneOptionText {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription_AdapterType5And6__NoneOptionText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The belt cycle count and its reset date are two separate keys. The same split appears
        /// for the rotor counts in all three centrifuge groups.
        /// </summary>
        public static string Centrifuge6x10mLDescription_BeltCentrifugationCycleCount {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription_BeltCentrifugationCycleCount", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns label text only. It reads no date and applies no date format, so the
        /// culture affects only the label wording and not how any date value is shown.
        /// </summary>
        public static string Centrifuge6x10mLDescription_BeltCentrifugationCycleCountResetDate {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription_BeltCentrifugationCycleCountResetDate", resourceCulture);
            }
        }
        
        public static string Centrifuge6x10mLDescription_CheckVialGeometry {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription_CheckVialGeometry", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns only the label for the threshold, not a numeric limit. Changing this
        /// resource text has no effect on any threshold value.
        /// </summary>
        public static string Centrifuge6x10mLDescription_ImbalanceThreshold {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription_ImbalanceThreshold", resourceCulture);
            }
        }
        
        public static string Centrifuge6x10mLDescription_RotorCentrifugationCycleCount {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription_RotorCentrifugationCycleCount", resourceCulture);
            }
        }
        
        public static string Centrifuge6x10mLDescription_RotorCentrifugationCycleCountResetDate {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription_RotorCentrifugationCycleCountResetDate", resourceCulture);
            }
        }
        
        /// <summary>
        /// The total cycle count and the total rotor revolution count are distinct keys. Each is
        /// translated separately, with no shared text between them.
        /// </summary>
        public static string Centrifuge6x10mLDescription_TotalCentrifugationCycleCount {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription_TotalCentrifugationCycleCount", resourceCulture);
            }
        }
        
        public static string Centrifuge6x10mLDescription_TotalRotorRevolutionCount {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDescription_TotalRotorRevolutionCount", resourceCulture);
            }
        }
        
        /// <summary>
        /// The drive is exposed only as an __ObjectName key, with no base or __Description accessor
        /// of its own.
        /// </summary>
        public static string Centrifuge6x10mLDriveDescription__ObjectName {
            get {
                return ResourceManager.GetString("Centrifuge6x10mLDriveDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLBoardDescription__ObjectName {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLBoardDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 8x2mL group mirrors the 6x10mL group key for key, except that it has no adapter
        /// NoneOptionText keys.
        /// </summary>
        public static string Centrifuge8x2mLDescription {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDescription", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLDescription__Description {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDescription__Description", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLDescription__ObjectName {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLDescription_ActualRotorTemperature {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDescription_ActualRotorTemperature", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLDescription_BeltCentrifugationCycleCount {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDescription_BeltCentrifugationCycleCount", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLDescription_BeltCentrifugationCycleCountResetDate {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDescription_BeltCentrifugationCycleCountResetDate", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLDescription_CheckVialGeometry {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDescription_CheckVialGeometry", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLDescription_ImbalanceThreshold {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDescription_ImbalanceThreshold", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLDescription_RotorCentrifugationCycleCount {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDescription_RotorCentrifugationCycleCount", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLDescription_RotorCentrifugationCycleCountResetDate {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDescription_RotorCentrifugationCycleCountResetDate", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLDescription_TotalCentrifugationCycleCount {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDescription_TotalCentrifugationCycleCount", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLDescription_TotalRotorRevolutionCount {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDescription_TotalRotorRevolutionCount", resourceCulture);
            }
        }
        
        public static string Centrifuge8x2mLDriveDescription__ObjectName {
            get {
                return ResourceManager.GetString("Centrifuge8x2mLDriveDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// CentrifugeAdapterTypeDescription exposes the three base shapes and is a group separate
        /// from the adapter NoneOptionText keys of the 6x10mL centrifuge.
        /// </summary>
        public static string CentrifugeAdapterTypeDescription {
            get {
                return ResourceManager.GetString("CentrifugeAdapterTypeDescription", resourceCulture);
            }
        }
        
        public static string CentrifugeAdapterTypeDescription__Description {
            get {
                return ResourceManager.GetString("CentrifugeAdapterTypeDescription__Description", resourceCulture);
            }
        }
        
        public static string CentrifugeAdapterTypeDescription__ObjectName {
            get {
                return ResourceManager.GetString("CentrifugeAdapterTypeDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiBoardDescription__ObjectName {
            get {
                return ResourceManager.GetString("CentrifugeCombiBoardDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Combi group repeats the same nine setting suffixes as the other two centrifuges. Its
        /// keys differ only in the CentrifugeCombi prefix.
        /// </summary>
        public static string CentrifugeCombiDescription {
            get {
                return ResourceManager.GetString("CentrifugeCombiDescription", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiDescription__Description {
            get {
                return ResourceManager.GetString("CentrifugeCombiDescription__Description", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiDescription__ObjectName {
            get {
                return ResourceManager.GetString("CentrifugeCombiDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiDescription_ActualRotorTemperature {
            get {
                return ResourceManager.GetString("CentrifugeCombiDescription_ActualRotorTemperature", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiDescription_BeltCentrifugationCycleCount {
            get {
                return ResourceManager.GetString("CentrifugeCombiDescription_BeltCentrifugationCycleCount", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiDescription_BeltCentrifugationCycleCountResetDate {
            get {
                return ResourceManager.GetString("CentrifugeCombiDescription_BeltCentrifugationCycleCountResetDate", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiDescription_CheckVialGeometry {
            get {
                return ResourceManager.GetString("CentrifugeCombiDescription_CheckVialGeometry", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiDescription_ImbalanceThreshold {
            get {
                return ResourceManager.GetString("CentrifugeCombiDescription_ImbalanceThreshold", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiDescription_RotorCentrifugationCycleCount {
            get {
                return ResourceManager.GetString("CentrifugeCombiDescription_RotorCentrifugationCycleCount", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiDescription_RotorCentrifugationCycleCountResetDate {
            get {
                return ResourceManager.GetString("CentrifugeCombiDescription_RotorCentrifugationCycleCountResetDate", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiDescription_TotalCentrifugationCycleCount {
            get {
                return ResourceManager.GetString("CentrifugeCombiDescription_TotalCentrifugationCycleCount", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiDescription_TotalRotorRevolutionCount {
            get {
                return ResourceManager.GetString("CentrifugeCombiDescription_TotalRotorRevolutionCount", resourceCulture);
            }
        }
        
        public static string CentrifugeCombiDriveDescription__ObjectName {
            get {
                return ResourceManager.GetString("CentrifugeCombiDriveDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// ChangeSlotDescription has a base key, an __ObjectName key and one setting key,
        /// ChangeSlotIndex. The getter returns label text and no index value.
        /// </summary>
        public static string ChangeSlotDescription {
            get {
                return ResourceManager.GetString("ChangeSlotDescription", resourceCulture);
            }
        }
        
        public static string ChangeSlotDescription__ObjectName {
            get {
                return ResourceManager.GetString("ChangeSlotDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string ChangeSlotDescription_ChangeSlotIndex {
            get {
                return ResourceManager.GetString("ChangeSlotDescription_ChangeSlotIndex", resourceCulture);
            }
        }
        
        /// <summary>
        /// ChangeStationDescription and ChangeStationGantryDescription are separate groups, each
        /// with only a base key and an __ObjectName key.
        /// </summary>
        public static string ChangeStationDescription {
            get {
                return ResourceManager.GetString("ChangeStationDescription", resourceCulture);
            }
        }
        
        public static string ChangeStationDescription__ObjectName {
            get {
                return ResourceManager.GetString("ChangeStationDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string ChangeStationGantryDescription {
            get {
                return ResourceManager.GetString("ChangeStationGantryDescription", resourceCulture);
            }
        }
        
        public static string ChangeStationGantryDescription__ObjectName {
            get {
                return ResourceManager.GetString("ChangeStationGantryDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// CocInjectorDescription exposes the three base shapes and no setting keys.
        /// </summary>
        public static string CocInjectorDescription {
            get {
                return ResourceManager.GetString("CocInjectorDescription", resourceCulture);
            }
        }
        
        public static string CocInjectorDescription__Description {
            get {
                return ResourceManager.GetString("CocInjectorDescription__Description", resourceCulture);
            }
        }
        
        public static string CocInjectorDescription__ObjectName {
            get {
                return ResourceManager.GetString("CocInjectorDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The collision avoidance group has a base key and four setting keys but no __ObjectName
        /// or __Description accessor. Code that reads an object name for every description finds no
        /// property for this one.
        /// </summary>
        public static string CollisionAvoidanceSystemDescription {
            get {
                return ResourceManager.GetString("CollisionAvoidanceSystemDescription", resourceCulture);
            }
        }
        
        public static string CollisionAvoidanceSystemDescription_LeftBoundary {
            get {
                return ResourceManager.GetString("CollisionAvoidanceSystemDescription_LeftBoundary", resourceCulture);
            }
        }
        
        public static string CollisionAvoidanceSystemDescription_RightBoundary {
            get {
                return ResourceManager.GetString("CollisionAvoidanceSystemDescription_RightBoundary", resourceCulture);
            }
        }
        
        /// <summary>
        /// Timeout here is label text only. The getter carries no duration and applies no unit.
        /// </summary>
        public static string CollisionAvoidanceSystemDescription_Timeout {
            get {
                return ResourceManager.GetString("CollisionAvoidanceSystemDescription_Timeout", resourceCulture);
            }
        }
        
        public static string CollisionAvoidanceSystemDescription_UseSharedSpace {
            get {
                return ResourceManager.GetString("CollisionAvoidanceSystemDescription_UseSharedSpace", resourceCulture);
            }
        }
        
        /// <summary>
        /// The bracket drive group exposes the three base shapes. Its keys are separate from the
        /// DeCapper group's setting keys that mention the bracket.
        /// </summary>
        public static string DeCapperBracketDriveDescription {
            get {
                return ResourceManager.GetString("DeCapperBracketDriveDescription", resourceCulture);
            }
        }
        
        public static string DeCapperBracketDriveDescription__Description {
            get {
                return ResourceManager.GetString("DeCapperBracketDriveDescription__Description", resourceCulture);
            }
        }
        
        public static string DeCapperBracketDriveDescription__ObjectName {
            get {
                return ResourceManager.GetString("DeCapperBracketDriveDescription__ObjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeCapperDescription has the three base shapes and two setting keys, BracketForceFactor
        /// and BracketRelaxDistanceLarge.
        /// </summary>
        public static string DeCapperDescription {
            get {
                return ResourceManager.GetString("DeCapperDescription", resourceCulture);
            }
        }
        
        public static string DeCapperDescription__Description {
            get {
                return ResourceManager.GetString("DeCapperDescription__Description", resourceCulture);
            }
        }
        
        public static string DeCapperDescription__ObjectName {
            get {
                return ResourceManager.GetString("DeCapperDescription__ObjectName", resourceCulture);
            }
        }
        
        public static string DeCapperDescription_BracketForceFactor {
            get {
                return ResourceManager.GetString("DeCapperDescription_BracketForceFactor", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter in this class, this one can return null if the key is absent from all
        /// resource sets in the fallback chain, so callers must handle a null result.
        /// </summary>
        public static string DeCapperDescription_BracketRelaxDistanceLarge {
            get {
                return ResourceManager.GetString("DeCapperDescription_BracketRelaxDistanceLarge", resourceCulture);
            }
        }
    }
}
