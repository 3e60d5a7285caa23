using System;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
/// <summary>
   /// [RMC] TrayAdapterTypeCustomDescription.
   /// </summary>
   [Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObject(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectType.Module, "TrayAdapterTypeCustomDescription")]
   public class TrayAdapterTypeCustom : Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules.DynamicModule
   {
      /// <summary>
      /// Internal, so instances come only from code in this assembly. Every property reads the
      /// module's stored values by key.
      /// </summary>
      internal TrayAdapterTypeCustom()
      {
      }
      /// <summary>
      /// Type name.
      /// </summary>
      public static string TypeName
      {
         get
         {
            // Must stay equal to the name in this class's DriverModelObject attribute. Both spell
            // the same description name.
            return "TrayAdapterTypeCustomDescription";
         }
      }
      
      
      private static Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute Metadata
      {
         get
         {
            // Indexing [0] relies on the DriverModelObject attribute on this class. Removing that
            // attribute makes this throw IndexOutOfRangeException. The false argument ignores
            // inherited attributes.
            return typeof(TrayAdapterTypeCustom).GetCustomAttributes(typeof(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute), false)[0] as Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute;
         }
      }
      /// <summary>
      /// True, if immutable.
      /// </summary>
      public bool? IsImmutable
      {
         get
         {
            bool val;
            // A null result means the key was not found or not read as bool; it does not mean
            // false. Callers must treat null separately from false.
            if(base.TryGetValue<bool>("IsImmutable", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// True, if an embedded driver model is used.
      /// </summary>
      public bool? IsEmbeddedResource
      {
         get
         {
            bool val;
            // A null result means the value was not read; it does not mean false.
            if(base.TryGetValue<bool>("IsEmbeddedResource", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// The x-axis component representing the length of a single item tray slot.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity LengthX
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            // The key string must match the stored key exactly. Renaming the property does not
            // rename the key.
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("LengthX", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// The y-axis component representing the length of a single item tray slot.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity LengthY
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("LengthY", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// The z-axis component representing the length of a single item tray slot.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity LengthZ
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("LengthZ", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Offset from the parent storage to the location where an automatic teaching can determine the position of this tray item storage.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector SlotOffset
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector>("SlotOffset", out val))
               return val;
            return null;
         }
      }
   }

   /// <summary>
   /// [RMC] TrayAdapterCustomDescription.
   /// </summary>
   [Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObject(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectType.Module, "TrayAdapterCustomDescription")]
   public class TrayAdapterCustom : Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules.DynamicModule, TrayContainer
   {
      /// <summary>
      /// Internal, so instances come only from code in this assembly.
      /// </summary>
      internal TrayAdapterCustom()
      {
      }
      /// <summary>
      /// Type name.
      /// </summary>
      public static string TypeName
      {
         get
         {
            // Must stay equal to the name in this class's DriverModelObject attribute.
            return "TrayAdapterCustomDescription";
         }
      }
      
      
      private static Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute Metadata
      {
         get
         {
            // Indexing [0] relies on the DriverModelObject attribute on this class. Without it
            // this throws IndexOutOfRangeException.
            return typeof(TrayAdapterCustom).GetCustomAttributes(typeof(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute), false)[0] as Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute;
         }
      }
      /// <summary>
      /// Reference to TrayAdapterTypeDescriptionBase.
      /// </summary>
      public IModuleReference TrayAdapterType
      {
         get
         {
            IModuleReference val;
            if(base.TryGetValue<IModuleReference>("TrayAdapterType", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// number of slots.
      /// </summary>
      public int? SlotCount
      {
         get
         {
            int val;
            // Null means no value was read. Do not use it as a slot count of zero.
            if(base.TryGetValue<int>("SlotCount", out val))
               return val;
            return null;
         }
      }
      }
    /// <summary>
   /// BRUNMRTrayHolder : Provides a tray holder this defines the Nmr positions.
   /// </summary>
   [Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObject(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectType.Module, "BRUNMRTrayHolderDescription")]
   public class BRUNMRTrayHolder : Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules.DynamicModule, ITeachTarget, TrayContainer, I3SlotTrayHolder
   {
      /// <summary>
      /// Internal, so instances come only from code in this assembly.
      /// </summary>
      internal BRUNMRTrayHolder()
      {
      }
      /// <summary>
      /// Type name.
      /// </summary>
      public static string TypeName
      {
         get
         {
            // Must stay equal to the name in this class's DriverModelObject attribute.
            return "BRUNMRTrayHolderDescription";
         }
      }
      
      
      private static Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute Metadata
      {
         get
         {
            // Indexing [0] relies on the DriverModelObject attribute on this class. Without it
            // this throws IndexOutOfRangeException.
            return typeof(BRUNMRTrayHolder).GetCustomAttributes(typeof(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute), false)[0] as Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute;
         }
      }
      /// <summary>
      /// number of slots.
      /// </summary>
      public int? SlotCount
      {
         get
         {
            int val;
            // Null means no value was read. Do not use it as a slot count of zero.
            if(base.TryGetValue<int>("SlotCount", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// TrayAdapterType in slot 1.
      /// </summary>
      public string Slot1Config
      {
         get
         {
            string val;
            // Null means the value was not read. An empty string, if stored, comes back as it is.
            if(base.TryGetValue<string>("Slot1Config", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// TrayAdapterType in slot 2.
      /// </summary>
      public string Slot2Config
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("Slot2Config", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// TrayAdapterType in slot 3.
      /// </summary>
      public string Slot3Config
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("Slot3Config", out val))
               return val;
            return null;
         }
      }
    }
   /// <summary>
   /// BRUNMRTraySlot : A slot of the NMR tray holder.
   /// </summary>
   [Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObject(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectType.Module, "BRUNMRTraySlotDescription")]
   public class BRUNMRTraySlot : Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules.DynamicModule, ITraySlot
   {
      /// <summary>
      /// Internal, so instances come only from code in this assembly.
      /// </summary>
      internal BRUNMRTraySlot()
      {
      }
      /// <summary>
      /// Type name.
      /// </summary>
      public static string TypeName
      {
         get
         {
            // Must stay equal to the name in this class's DriverModelObject attribute.
            return "BRUNMRTraySlotDescription";
         }
      }
      
      
      private static Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute Metadata
      {
         get
         {
            // Indexing [0] relies on the DriverModelObject attribute on this class. Without it
            // this throws IndexOutOfRangeException.
            return typeof(BRUNMRTraySlot).GetCustomAttributes(typeof(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute), false)[0] as Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute;
         }
      }
      /// <summary>
      /// Offset of NMR position from TrayHolder location.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector OffsetFromParent
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector>("OffsetFromParent", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Extension of this slot on X.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity ExtensionX
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("ExtensionX", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Extension of this slot on Y.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity ExtensionY
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("ExtensionY", out val))
               return val;
            return null;
         }
      }
    }
    /// <summary>
   /// BRUNMRHeater : Provides support of a ELVORIA Heater system.
   /// </summary>
   [Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObject(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectType.Module, "BRUNMRHeaterDescription")]
   public class BRUNMRHeater : Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules.DynamicModule, IAgitator, IRotator, IObjectContainer, IMoveTarget, ITeachTarget, ITemperatureControl, IVolatileObjectFactory
   {
      /// <summary>
      /// Internal, so instances come only from code in this assembly.
      /// </summary>
      internal BRUNMRHeater()
      {
      }
      /// <summary>
      /// Type name.
      /// </summary>
      public static string TypeName
      {
         get
         {
            // Must stay equal to the name in this class's DriverModelObject attribute.
            return "BRUNMRHeaterDescription";
         }
      }
      
      
      private static Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute Metadata
      {
         get
         {
            // Indexing [0] relies on the DriverModelObject attribute on this class. Without it
            // this throws IndexOutOfRangeException.
            return typeof(BRUNMRHeater).GetCustomAttributes(typeof(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute), false)[0] as Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute;
         }
      }
      /// <summary>
      /// Last valid index.
      /// </summary>
      public int? MaxIndex
      {
         get
         {
            int val;
            // Null means no value was read. This is distinct from a last index of 0.
            if(base.TryGetValue<int>("MaxIndex", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Maximum heating temperature.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity MaxTemperature
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("MaxTemperature", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Minimum heating temperature.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity MinTemperature
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("MinTemperature", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Temperature for standby mode.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity StandbyTemperature
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("StandbyTemperature", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Temperature setpoint.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity TemperatureSetpoint
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("TemperatureSetpoint", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// True if standby control shall be enabled.
      /// </summary>
      public bool? StandbyTempControl
      {
         get
         {
            bool val;
            // Null means no value was read; it does not mean disabled.
            if(base.TryGetValue<bool>("StandbyTempControl", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Actual heating temperature.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity ActualTemperature
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("ActualTemperature", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Device error code.
      /// </summary>
      public int? DeviceError
      {
         get
         {
            int val;
            if(base.TryGetValue<int>("DeviceError", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Name of the error, if any occurred.
      /// </summary>
      public string DeviceErrorName
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("DeviceErrorName", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Current state of the device.
      /// </summary>
      public DeviceStateOptions DeviceState_Enum
      {
         get
         {
            // The value is parsed as the member name or number. Absent DeviceState, not yet read
            // from the device, is reported as Startup. A number outside the enum, such as 7, still
            // parses and yields an undefined DeviceStateOptions value.
            return DeviceState.HasValue ? (DeviceStateOptions)Enum.Parse(typeof(DeviceStateOptions), DeviceState.ToString()) : DeviceStateOptions.Startup;
         }
      }
      /// <summary>
      /// Current state of the device.
      /// </summary>
      public int? DeviceState
      {
         get
         {
            int val;
            // DeviceState_Enum is built on this value and reports Startup when this returns null.
            if(base.TryGetValue<int>("DeviceState", out val))
               return val;
            return null;
         }
      }
      public int? DeviceWriteMapId
      {
         get
         {
            int val;
            // Read by key like the others. Null means no value was read.
            if(base.TryGetValue<int>("DeviceWriteMapId", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Dynamic reduction factor. Value from 0 to 1
      /// </summary>
      public double? DynRedFactor
      {
         get
         {
            double val;
            // The value is returned as stored, with no clamping to the 0 to 1 range named in the
            // summary.
            if(base.TryGetValue<double>("DynRedFactor", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// True, if device is homed.
      /// </summary>
      public bool? IsHomed
      {
         get
         {
            bool val;
            // Null means the homed state is unknown; it does not mean unhomed.
            if(base.TryGetValue<bool>("IsHomed", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Current location.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity ActualPosition
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("ActualPosition", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Transmission ratio with respect to position control.
      /// </summary>
      public double? GearTransmissionRatio
      {
         get
         {
            double val;
            if(base.TryGetValue<double>("GearTransmissionRatio", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Length conversion factor.
      /// </summary>
      public double? LengthConversionFactor
      {
         get
         {
            double val;
            if(base.TryGetValue<double>("LengthConversionFactor", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Velocity conversion factor.
      /// </summary>
      public double? VelocityConversionFactor
      {
         get
         {
            double val;
            if(base.TryGetValue<double>("VelocityConversionFactor", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// acceleration conversion factor.
      /// </summary>
      public double? AccelerationConversionFactor
      {
         get
         {
            double val;
            if(base.TryGetValue<double>("AccelerationConversionFactor", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// First parameter for calibration of temperature measure.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity CalibrationTemperature1
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("CalibrationTemperature1", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Second parameter for calibration of temperature measure.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity CalibrationTemperature2
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("CalibrationTemperature2", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Sensor-Offset of the temperature measurement.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity TemperatureSensorOffset
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("TemperatureSensorOffset", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Sensor gain of the temperature measurement. Unit K/bit.
      /// </summary>
      public double? TemperatureSensorGain
      {
         get
         {
            double val;
            // The value is returned as stored, with no unit conversion applied here.
            if(base.TryGetValue<double>("TemperatureSensorGain", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Number of slots in the MTP
      /// </summary>
      public int? PositionCount
      {
         get
         {
            int val;
            // Null means no value was read. Do not use it as zero positions.
            if(base.TryGetValue<int>("PositionCount", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Speed used to move to home.
      /// </summary>
      public Telbezo.Palplus.Integration.Driver.Entities.Quantity HomeSpd
      {
         get
         {
            Telbezo.Palplus.Integration.Driver.Entities.Quantity val;
            if(base.TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("HomeSpd", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Item type of this container.
      /// </summary>
      public IModuleReference ItemType
      {
         get
         {
            IModuleReference val;
            if(base.TryGetValue<IModuleReference>("ItemType", out val))
               return val;
            return null;
         }
      }
    /// <summary>
      /// Options for DeviceStateOptions
      /// </summary> 
      public enum DeviceStateOptions
            {
                        /// <summary>
                        /// These numbers are the integers stored under DeviceState.
                        /// DeviceState_Enum maps them by value, so renumbering a member changes how
                        /// stored states are read.
                        /// </summary>
                        Startup = 0 ,
         Disabled = 1 ,
         Enabled = 2 ,
         Error = 3 
            }
   }
      /// <summary>
   /// BRUNMRRack : Provides details of a ELVORIA NMR Rack.
   /// </summary>
   [Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObject(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectType.Module, "BRUNMRRackDescription")]
   public class BRUNMRRack : Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules.DynamicModule, IRack, ITray, ITeachTarget, IMoveTarget, IVolatileObjectFactory, IObjectContainer, IWasteContainer, IVialContainer
   {
      /// <summary>
      /// Internal, so instances come only from code in this assembly.
      /// </summary>
      internal BRUNMRRack()
      {
      }
      /// <summary>
      /// Type name.
      /// </summary>
      public static string TypeName
      {
         get
         {
            // Must stay equal to the name in this class's DriverModelObject attribute.
            return "BRUNMRRackDescription";
         }
      }
      
      
      private static Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute Metadata
      {
         get
         {
            // Indexing [0] relies on the DriverModelObject attribute on this class. Without it
            // this throws IndexOutOfRangeException.
            return typeof(BRUNMRRack).GetCustomAttributes(typeof(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute), false)[0] as Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute;
         }
      }
      /// <summary>
      /// Rack description.
      /// </summary>
      public string Description
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("Description", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Tray type name.
      /// </summary>
      public string TrayType
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("TrayType", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Vial type name.
      /// </summary>
      public string TrayVialTypeName
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("TrayVialTypeName", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Item container name.
      /// </summary>
      public string TrayContainerName
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("TrayContainerName", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Reference of item container.
      /// </summary>
      public IModuleReference TrayContainerReference
      {
         get
         {
            IModuleReference val;
            if(base.TryGetValue<IModuleReference>("TrayContainerReference", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Reference of the vial type.
      /// </summary>
      public IModuleReference TrayVialTypeReference
      {
         get
         {
            IModuleReference val;
            if(base.TryGetValue<IModuleReference>("TrayVialTypeReference", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Count
      /// </summary> 
      public int? Count
      {
         get
         {
            int val;
            // Null means no value was read. This is distinct from an empty rack.
            if(base.TryGetValue<int>("Count", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Current slot index.
      /// </summary>
      public int? SlotIndex
      {
         get
         {
            int val;
            if(base.TryGetValue<int>("SlotIndex", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Current slot name.
      /// </summary>
      public string SlotName
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("SlotName", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// True, if the tray has been three point taught.
      /// </summary>
      public bool? IsThreePointTaught
      {
         get
         {
            bool val;
            if(base.TryGetValue<bool>("IsThreePointTaught", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// True if the rack has a cap (lid).
      /// </summary> 
      public bool? HasCover
      {
         get
         {
            bool val;
            if(base.TryGetValue<bool>("HasCover", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Last valid index.
      /// </summary>
      public int? MaxIndex
      {
         get
         {
            int val;
            // Null means no value was read. This is distinct from a last index of 0.
            if(base.TryGetValue<int>("MaxIndex", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Type describing the racks tray position grid and, optionally, its calibration.
      /// </summary>
      public IModuleReference RackType
      {
         get
         {
            IModuleReference val;
            if(base.TryGetValue<IModuleReference>("RackType", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Item Type of Container.
      /// </summary>
      public IModuleReference RackItemType
      {
         get
         {
            IModuleReference val;
            if(base.TryGetValue<IModuleReference>("RackItemType", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Options for CapTypeOptions
      /// </summary> 
      public CapTypeOptions CapType_Enum
      {
         get
         {
            // The value is parsed as the member name or number. Absent CapType gives an empty
            // string and Enum.Parse throws ArgumentException, so check CapType for null first. A
            // number outside 0 to 2 parses to an undefined CapTypeOptions value without error.
            return (CapTypeOptions)Enum.Parse(typeof(CapTypeOptions), CapType.ToString());
         }
      }
      /// <summary>
      /// Options for CapTypeOptions
      /// </summary> 
      public int? CapType
      {
         get
         {
            int val;
            // CapType_Enum is built on this value and throws when this returns null.
            if(base.TryGetValue<int>("CapType", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Number of usable items in the container (excluding trash positions).
      /// </summary>
      public int? PositionCount
      {
         get
         {
            int val;
            // Null means no value was read. Do not use it as zero positions.
            if(base.TryGetValue<int>("PositionCount", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Index in the object container at which the object currently resides.
      /// </summary>
      public int? CurrentIndex
      {
         get
         {
            int val;
            // Null means no value was read. This is distinct from index 0.
            if(base.TryGetValue<int>("CurrentIndex", out val))
               return val;
            return null;
         }
      }
    /// <summary>
      /// Options for CapTypeOptions
      /// </summary> 
      public enum CapTypeOptions
       {
         /// <summary>
         /// These numbers are the integers stored under CapType. CapType_Enum maps them by value,
         /// so renumbering changes what a stored value means.
         /// </summary>
         NoCap = 0 ,
         MagnetCap = 1 ,
         NonMagneticCap = 2 
       }
   }
   /// <summary>
   /// ELVORIAFourier80ReferenceRack : An IItemContainer describes the positions in a (virtual) rack where the movable objects can be stored. The rack data of the PalPlus9 client stores information about the "contents" of racks, i.e., the vessels, containers, tubes, devices, etc. stored in the rack. The ITray module of the rack describes the type of tray on the vector of tray positions. Racks that are not instances of ITray cannot be handled by the Java client. Typically, the IItemContainer of a rack attaches to the virtual rack to hold the movable objects in their current rack position.
   /// </summary>
   [Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObject(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectType.Module, "ELVORIAFourier80ReferenceRackDescription")]
   public class ELVORIAFourier80ReferenceRack : Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules.DynamicModule, IRack, ITray, ITeachTarget, IMoveTarget, IVolatileObjectFactory, IObjectContainer
   {
      /// <summary>
      /// Internal, so instances come only from code in this assembly.
      /// </summary>
      internal ELVORIAFourier80ReferenceRack()
      {
      }
      /// <summary>
      /// Type name.
      /// </summary>
      public static string TypeName
      {
         get
         {
            // Must stay equal to the name in this class's DriverModelObject attribute.
            return "ELVORIAFourier80ReferenceRackDescription";
         }
      }
      
      
      private static Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute Metadata
      {
         get
         {
            // Indexing [0] relies on the DriverModelObject attribute on this class. Without it
            // this throws IndexOutOfRangeException.
            return typeof(ELVORIAFourier80ReferenceRack).GetCustomAttributes(typeof(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute), false)[0] as Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute;
         }
      }
      /// <summary>
      /// visible name
      /// </summary>
      public string Description
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("Description", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// e.g. Vials6x4/VialRackFourier_X_4/Vials10x5GK/Vials10x5GG
      /// </summary>
      public string TrayType
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("TrayType", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Vial type name.
      /// </summary>
      public string TrayVialTypeName
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("TrayVialTypeName", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Item container name.
      /// </summary>
      public string TrayContainerName
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("TrayContainerName", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Reference of item container.
      /// </summary>
      public IModuleReference TrayContainerReference
      {
         get
         {
            IModuleReference val;
            if(base.TryGetValue<IModuleReference>("TrayContainerReference", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Reference of the vial type.
      /// </summary>
      public IModuleReference TrayVialTypeReference
      {
         get
         {
            IModuleReference val;
            if(base.TryGetValue<IModuleReference>("TrayVialTypeReference", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Number of positions of this tray.
      /// </summary>
      public int? Count
      {
         get
         {
            int val;
            // Null means no value was read. This is distinct from a tray with no positions.
            if(base.TryGetValue<int>("Count", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Current slot index.
      /// </summary>
      public int? SlotIndex
      {
         get
         {
            int val;
            if(base.TryGetValue<int>("SlotIndex", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Current slot name.
      /// </summary>
      public string SlotName
      {
         get
         {
            string val;
            if(base.TryGetValue<string>("SlotName", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// True, if the tray has been three point taught.
      /// </summary>
      public bool? IsThreePointTaught
      {
         get
         {
            bool val;
            if(base.TryGetValue<bool>("IsThreePointTaught", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// True if the rack has a cap (lid).
      /// </summary>
      public bool? HasCover
      {
         get
         {
            bool val;
            if(base.TryGetValue<bool>("HasCover", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Last valid index.
      /// </summary>
      public int? MaxIndex
      {
         get
         {
            int val;
            // Null means no value was read. This is distinct from a last index of 0.
            if(base.TryGetValue<int>("MaxIndex", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Type of the item container attached to this location.
      /// </summary>
      public IModuleReference RackItemType
      {
         get
         {
            IModuleReference val;
            if(base.TryGetValue<IModuleReference>("RackItemType", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Index in the object container at which the object currently resides.
      /// </summary>
      public int? CurrentIndex
      {
         get
         {
            int val;
            // Null means no value was read. This is distinct from index 0.
            if(base.TryGetValue<int>("CurrentIndex", out val))
               return val;
            return null;
         }
      }
   }
   /// <summary>
   /// ELVORIAFourier80ReferenceRackRecovery : An IItemContainer describes the positions in a (virtual) rack where the movable objects can be stored. The rack data of the PalPlus9 client stores information about the "contents" of racks, i.e., the vessels, containers, tubes, devices, etc. stored in the rack. The ITray module of the rack describes the type of tray on the vector of tray positions. Racks that are not instances of ITray cannot be handled by the Java client. Typically, the IItemContainer of a rack attaches to the virtual rack to hold the movable objects in their current rack position.
   /// </summary>
   [Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObject(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectType.Module, "ELVORIAFourier80ReferenceRackRecoveryDescription")]
   public class ELVORIAFourier80ReferenceRackRecovery : Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules.DynamicModule, IVolatileObjectFactory, IObjectContainer, IMoveTarget
   {
      /// <summary>
      /// Internal, so instances come only from code in this assembly.
      /// </summary>
      internal ELVORIAFourier80ReferenceRackRecovery()
      {
      }
      /// <summary>
      /// Type name.
      /// </summary>
      public static string TypeName
      {
         get
         {
            // Must stay equal to the name in this class's DriverModelObject attribute.
            return "ELVORIAFourier80ReferenceRackRecoveryDescription";
         }
      }
      
      
      private static Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute Metadata
      {
         get
         {
            // Indexing [0] relies on the DriverModelObject attribute on this class. Without it
            // this throws IndexOutOfRangeException.
            return typeof(ELVORIAFourier80ReferenceRackRecovery).GetCustomAttributes(typeof(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute), false)[0] as Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute;
         }
      }
      /// <summary>
      /// Last valid index.
      /// </summary>
      public int? MaxIndex
      {
         get
         {
            int val;
            // Null means no value was read. This is distinct from a last index of 0.
            if(base.TryGetValue<int>("MaxIndex", out val))
               return val;
            return null;
         }
      }
   }
   /// <summary>
   /// ELVORIAFourier80ReferenceRackBumper : An IItemContainer describes the positions in a (virtual) rack where the movable objects can be stored. The rack data of the PalPlus9 client stores information about the "contents" of racks, i.e., the vessels, containers, tubes, devices, etc. stored in the rack. The ITray module of the rack describes the type of tray on the vector of tray positions. Racks that are not instances of ITray cannot be handled by the Java client. Typically, the IItemContainer of a rack attaches to the virtual rack to hold the movable objects in their current rack position.
   /// </summary>
   [Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObject(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectType.Module, "ELVORIAFourier80ReferenceRackBumperDescription")]
   public class ELVORIAFourier80ReferenceRackBumper : Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules.DynamicModule, IMoveTarget
   {
      /// <summary>
      /// Internal, so instances come only from code in this assembly.
      /// </summary>
      internal ELVORIAFourier80ReferenceRackBumper()
      {
      }
      /// <summary>
      /// Type name.
      /// </summary>
      public static string TypeName
      {
         get
         {
            // Must stay equal to the name in this class's DriverModelObject attribute.
            return "ELVORIAFourier80ReferenceRackBumperDescription";
         }
      }
      
      
      private static Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute Metadata
      {
         get
         {
            // Indexing [0] relies on the DriverModelObject attribute on this class. Without it
            // this throws IndexOutOfRangeException.
            return typeof(ELVORIAFourier80ReferenceRackBumper).GetCustomAttributes(typeof(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute), false)[0] as Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute;
         }
      }
      /// <summary>
      /// Last valid index.
      /// </summary>
      public int? MaxIndex
      {
         get
         {
            int val;
            // Null means no value was read. This is distinct from a last index of 0.
            if(base.TryGetValue<int>("MaxIndex", out val))
               return val;
            return null;
         }
      }
   }
      /// <summary>
   /// BRUmicroESRPosition : micro ESR position provides a container for a ELVORIA ESR tube stand.
   /// </summary>
   [Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObject(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectType.Module, "BRUmicroESRPositionDescription")]
   public class BRUmicroESRPosition : Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules.DynamicModule, ITeachTarget, IVolatileObjectFactory, IObjectContainer, IMoveTarget
   {
      /// <summary>
      /// Internal, so instances come only from code in this assembly.
      /// </summary>
      internal BRUmicroESRPosition()
      {
      }
      /// <summary>
      /// Type name.
      /// </summary>
      public static string TypeName
      {
         get
         {
            // Must stay equal to the name in this class's DriverModelObject attribute.
            return "BRUmicroESRPositionDescription";
         }
      }
      
      
      private static Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute Metadata
      {
         get
         {
            // Indexing [0] relies on the DriverModelObject attribute on this class. Without it
            // this throws IndexOutOfRangeException.
            return typeof(BRUmicroESRPosition).GetCustomAttributes(typeof(Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute), false)[0] as Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions.DriverModelObjectAttribute;
         }
      }
      /// <summary>
      /// Last valid index.
      /// </summary>
      public int? MaxIndex
      {
         get
         {
            int val;
            // Null means no value was read. This is distinct from a last index of 0.
            if(base.TryGetValue<int>("MaxIndex", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Reference to TubeType.
      /// </summary>
      public IModuleReference TubeType
      {
         get
         {
            IModuleReference val;
            if(base.TryGetValue<IModuleReference>("TubeType", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Number of usable items in the container (excluding trash positions).
      /// </summary>
      public int? PositionCount
      {
         get
         {
            int val;
            // Null means no value was read. Do not use it as zero positions.
            if(base.TryGetValue<int>("PositionCount", out val))
               return val;
            return null;
         }
      }
      /// <summary>
      /// Options for ResetTeachingOptions
      /// </summary> 
      public ResetTeachingOptions ResetTeaching_Enum
      {
         get
         {
            // The value is parsed as the member name or number. Absent ResetTeaching gives an
            // empty string and Enum.Parse throws ArgumentException, so check ResetTeaching for
            // null first. A number other than 0 or 1 parses to an undefined ResetTeachingOptions
            // value.
            return (ResetTeachingOptions)Enum.Parse(typeof(ResetTeachingOptions), ResetTeaching.ToString());
         }
      }
      /// <summary>
      /// Options for ResetTeachingOptions
      /// </summary> 
      public int? ResetTeaching
      {
         get
         {
            int val;
            // ResetTeaching_Enum is built on this value and throws when this returns null.
            if(base.TryGetValue<int>("ResetTeaching", out val))
               return val;
            return null;
         }
      }
    /// <summary>
      /// Options for ResetTeachingOptions
      /// </summary> 
      public enum ResetTeachingOptions
       {
         /// <summary>
         /// These numbers are the integers stored under ResetTeaching. ResetTeaching_Enum maps them
         /// by value, so keep them fixed.
         /// </summary>
         No = 0 ,
         ItemTypeChanged = 1 
       }
   }
}
