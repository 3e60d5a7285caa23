using System;
using System.Linq;
using System.Xml.Serialization;
using System.Reflection;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  #region Class OcInjector
  /// <summary>
  ///  One-Click Injector device: The One-Click Injector device allows the robot wrist to be detached from the needle so that the needle can be fed into the Injector body, and in turn so that the wrist and body are able to penetrate the target and the needle dispense liquids through its orifice.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, TypeName)]  
public class OcInjector : MachineObjectData, IAxis, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite, IHomeable, IInjector, IPenetratable, IMoveTarget, IObstacle, IPalBusObject, ITeachable, ITeachTarget
  {
    /// <summary>
    /// Type Name of the Machine Object 
    /// </summary>
    public const string TypeName = "OcInjectorDescription";


    #region Constructors
    /// <summary>
    /// Wraps an existing data object; this class is both an axis and a move target, so it carries
    /// motion and geometry settings.
    /// </summary>
    internal OcInjector(MachineObjectData dataObject)
      : base((IMachineObjectData)dataObject)
    {
    }
    #endregion


    #region Methods
    /// <summary>
    ///   Create a writable but temporary instance of this Machine Object.
    /// </summary>
    /// <returns href="N:Telbezo.Palplus.PalPlusObjects.MachineObjects.OcInjector">The writable copy of this Machine Object.</returns>
    public OcInjector CreateUpdateObject()
    {
      // Returns a typed writable copy; edits go to the copy, not this instance.
      return base.CreateUpdateObject().ToModelObject<OcInjector>();
    }
    #endregion


    #region Parameters
    /// <summary>
    ///  The type of data object behind this object wrapper
    /// </summary>
    private static ModelObjectAttribute Metadata
    {
      get
      {
        // Index zero throws if the ModelObject attribute is missing from this class.
        return typeof(OcInjector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
      }
    }

    /// <summary>
    ///   Device controller error mapped into Pal error number
    /// </summary>
    public ParameterAccessor<Int32> DeviceError
    {
      get
      {
        // DeviceError, DeviceErrorName and DeviceState report controller status; read them as
        // reported values rather than settings.
        return new ParameterAccessor<Int32>(this, "DeviceError");
      }
    }

    /// <summary>
    ///   Device controller error mapped into Pal error name
    /// </summary>
    public ParameterAccessor<String> DeviceErrorName
    {
      get
      {
        return new ParameterAccessor<String>(this, "DeviceErrorName");
      }
    }

    /// <summary>
    ///   Device controller state mapped into Pal device state
    /// </summary>
    public ParameterAccessor<Int32> DeviceState
    {
      get
      {
        return new ParameterAccessor<Int32>(this, "DeviceState");
      }
    }

    /// <summary>
    ///   The Write Map Id of the Injector.
    /// </summary>
    public ParameterAccessor<Int32> DeviceWriteMapId
    {
      get
      {
        return new ParameterAccessor<Int32>(this, "DeviceWriteMapId");
      }
    }

    /// <summary>
    ///   Dynamic Reduction Factor is used to control the speed of the axis by a percentage. Typical value:0.1 to 1.0
    /// </summary>
    public ParameterAccessor<Double> DynRedFactor
    {
      get
      {
        // Scales axis speed as a fraction; the summary gives 0.1 to 1.0, so 0.5 runs at half
        // speed. No range is enforced here.
        return new ParameterAccessor<Double>(this, "DynRedFactor");
      }
    }

    /// <summary>
    ///   This checks hardware "domain" : the Axis has been homed and has been commanded to be in ejection (open) state. True for homed and opened.
    /// </summary>
    public ParameterAccessor<Boolean> IsHomed
    {
      get
      {
        // True only when the axis is homed and also commanded open; a homed but closed axis reads
        // false.
        return new ParameterAccessor<Boolean>(this, "IsHomed");
      }
    }

    /// <summary>
    ///   The position of the OcInjector  Axis in physical reality. The Positions parameter is the desired setting of the axis, this value is the actual physical location of the axis as measured by the hardware in question. In Java this was called RealPosition.
    /// </summary>
    public ParameterAccessor<Double> ActualPosition
    {
      get
      {
        // This is the measured position, which can differ from the commanded position.
        return new ParameterAccessor<Double>(this, "ActualPosition");
      }
    }

    /// <summary>
    ///   This enum specifies the Injector's motor axis homing direction in relation to the home switch.
    /// </summary>
    public ParameterAccessor<Boolean> HomingDirection
    {
      get
      {
        // Declared Boolean although the summary calls it an enum, so only two directions can be
        // stored.
        return new ParameterAccessor<Boolean>(this, "HomingDirection");
      }
    }

    /// <summary>
    ///   This enum specifies the Injector's motor axis homing position in relation to the home switch.
    /// </summary>
    public ParameterAccessor<Boolean> HomingPosition
    {
      get
      {
        return new ParameterAccessor<Boolean>(this, "HomingPosition");
      }
    }

    /// <summary>
    ///   This enum specifies whether the Injector needle is in open or ejected state.
    /// </summary>
    public ParameterAccessor<Boolean> Opened
    {
      get
      {
        return new ParameterAccessor<Boolean>(this, "Opened");
      }
    }

    /// <summary>
    ///   Transmission ratio defines a ratio for a coherent motion with the components tied through a gear.  Eg. The One-Click Injector system uses a gear box with a reduction ratio of 19.2, meaning that every 19.2 motion commands will translate to a full 360 motor rotation.
    /// </summary>
    public ParameterAccessor<Double> GearTransmissionRatio
    {
      get
      {
        // Per the summary, 19.2 commands make one full motor turn, so one command is 360 / 19.2 =
        // 18.75 degrees.
        return new ParameterAccessor<Double>(this, "GearTransmissionRatio");
      }
    }

    /// <summary>
    ///   Conversion factor to convert the "value" into a number of steps of the stepping motor. In the Java implementation, LCF is called LENGTH_CONVERSION_FACTOR.
    /// </summary>
    public ParameterAccessor<Double> LengthConversionFactor
    {
      get
      {
        // Scales a length value into motor steps; it is paired with the velocity and acceleration
        // factors below.
        return new ParameterAccessor<Double>(this, "LengthConversionFactor");
      }
    }

    /// <summary>
    ///   From a number above passed in as velocity, this is the conversion factor to a number of step/second for the stepper. In the Java implementation, VCF is called VELOCITY_CONVERSION_FACTOR.
    /// </summary>
    public ParameterAccessor<Double> VelocityConversionFactor
    {
      get
      {
        return new ParameterAccessor<Double>(this, "VelocityConversionFactor");
      }
    }

    /// <summary>
    ///   From a number above passed in as acceleration, this is the conversion factor to a number of steps/second for the stepper. In the Java implementation, ACF is called ACCELERATION_CONVERSION_FACTOR.
    /// </summary>
    public ParameterAccessor<Double> AccelerationConversionFactor
    {
      get
      {
        return new ParameterAccessor<Double>(this, "AccelerationConversionFactor");
      }
    }

    /// <summary>
    ///   Velocity in mm/s used for search maximum range in home operation.
    /// </summary>
    public ParameterAccessor<Double> HomeSpd
    {
      get
      {
        return new ParameterAccessor<Double>(this, "HomeSpd");
      }
    }

    /// <summary>
    ///   Open (i.e eject - lift the needle out of the orifice) speed. Typical value: 90 mm per sec.
    /// </summary>
    public ParameterAccessor<Double> OpenSpeed
    {
      get
      {
        // Per the summaries these speeds are in mm per second, e.g. 90 to open and 25 to close,
        // unlike the per-minute speeds on the wash liners.
        return new ParameterAccessor<Double>(this, "OpenSpeed");
      }
    }

    /// <summary>
    ///   Close (i.e., actuate - bring the needle into the orifice) speed. Typical value: 25 mm per sec.
    /// </summary>
    public ParameterAccessor<Double> CloseSpeed
    {
      get
      {
        return new ParameterAccessor<Double>(this, "CloseSpeed");
      }
    }

    /// <summary>
    ///   Penetration speed, i.e. needle penetration speed (i.e. the needle is inside and the OC and the mover penetrates.) Typical value: 30 mm per sec.
    /// </summary>
    public ParameterAccessor<Double> PenetrationSpeed
    {
      get
      {
        return new ParameterAccessor<Double>(this, "PenetrationSpeed");
      }
    }

    /// <summary>
    ///   De-penetration speed, i.e. leaving the inner volume of a hardware that has been penetrated. Typical value: 25 mm per sec.
    /// </summary>
    public ParameterAccessor<Double> DepenetrationSpeed
    {
      get
      {
        return new ParameterAccessor<Double>(this, "DepenetrationSpeed");
      }
    }

    /// <summary>
    ///   Needle input depth. Typical value: 29
    /// </summary>
    public ParameterAccessor<Double> DefNdlPenetrDepth
    {
      get
      {
        return new ParameterAccessor<Double>(this, "DefNdlPenetrDepth");
      }
    }

    /// <summary>
    ///   The max default needle penetration depth (how deep can the needle go in a hardware) when a pipetting command is called without specifying a needle penetration depth. Typical value: 29
    /// </summary>
    public ParameterAccessor<Double> MaxNdlPenetrDepth
    {
      get
      {
        // Used when a pipetting command gives no depth; the summaries give 29 here and for the
        // default depth.
        return new ParameterAccessor<Double>(this, "MaxNdlPenetrDepth");
      }
    }

    /// <summary>
    ///   OC Magnet Offset: Default distance between pin and the magnet to slide back injector.
    /// </summary>
    public ParameterAccessor<Double> MagnetOffset
    {
      get
      {
        return new ParameterAccessor<Double>(this, "MagnetOffset");
      }
    }

    /// <summary>
    ///   OC Z Tolerance: OC Z Position tolerance for the inspect value position command. Typical and default value is 0.5 mm.
    /// </summary>
    public ParameterAccessor<Double> ZTolerance
    {
      get
      {
        // Per the summary, the default tolerance is 0.5 mm on the Z position check.
        return new ParameterAccessor<Double>(this, "ZTolerance");
      }
    }

    /// <summary>
    ///   ? Position tolerance for the inspect value position command.
    /// </summary>
    public ParameterAccessor<Double> PositionTolerance
    {
      get
      {
        return new ParameterAccessor<Double>(this, "PositionTolerance");
      }
    }

    /// <summary>
    ///   Max index number of positions on rotary axes. Used to publish Index.ndex < Range = 1 to Siz.xe count of wash vial positions on table. attribute.count value in Limdevice IndexResource element.
    /// </summary>
    public ParameterAccessor<Int32> MaxIndex
    {
      get
      {
        // The name must match the description file exactly.
        return new ParameterAccessor<Int32>(this, "MaxIndex");
      }
    }
    #endregion
  }
  #endregion
}
