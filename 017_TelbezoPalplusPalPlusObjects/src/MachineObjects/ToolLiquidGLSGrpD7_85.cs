using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.Base.ParameterFramework;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;



namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    ///<summary>
    /// ToolLiquidGLSGrpD7_85Description
    /// <para />
    /// ARM type declaration.<para />Some liquid handling tool properties.<para />
    ///</summary>
    [ModelObject(ModelObjectType.MachineObject, 
        TypeName)]
    public class ToolLiquidGLSGrpD7_85 : MachineObjectData    , ICalibratable
    ,IMachineObjectData    ,IParameterContainer    ,IXmlSerializable    ,IClipHolder    ,IComposite    ,IHasToolTipType    ,IMountable    ,ITool    ,IToolFluid    ,IToolGLSGripper    ,IToolGripper    ,IToolLiquid    ,IToolWithSmartInterface    {
        /// <summary>
        /// Characterizes the type of this object. 
        /// Used to specify the ModelObjectType field when creating new blocks.
        /// The value must match ModelObjectType of the dataflex block type.
        /// </summary>
        public const string TypeName = "ToolLiquidGLSGrpD7_85Description";
        /// <summary>
        /// Constructor used for classification
        /// </summary>
        /// <param name="dataObject">Internal object that represents this object.</param>
        internal ToolLiquidGLSGrpD7_85(MachineObjectData dataObject)
            : base((IMachineObjectData)dataObject)
        {
        }
        
        

        ///<summary>
        /// Clone the block and return the clone as the same type.
        /// </summary>
        public ToolLiquidGLSGrpD7_85 CreateUpdateObject()
        {
            // The base clone is converted back to this type so callers can change typed parameters
            // on the copy without touching the live object until the update is applied.
            return base.CreateUpdateObject().ToModelObject<ToolLiquidGLSGrpD7_85>();
        }
        
        /// <summary>
        /// Metadata of this object.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reads the ModelObject attribute on this class; index zero is valid because the
                // class always carries exactly that attribute, and removing it would make this
                // throw.
                return (Attribute.GetCustomAttributes(typeof(ToolLiquidGLSGrpD7_85), typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }


        ///<summary>
        /// Parameter for calibration of the left liquid head tool.<para />Represents the location of the compound in a dedicated head position in process coordinates. This is used to record the accurate position of the liquid head installed into a dedicated position in the compound holder.
        ///</summary>
        public ParameterAccessor<Vector> CalibrationLeftHead
        {
            get
            {
                // Each get returns a new accessor bound to this object and the parameter name; the
                // name string must match the block definition exactly, since a typo compiles but
                // addresses no parameter.
                return new ParameterAccessor<Vector>(this, "CalibrationLeftHead");
            }
        }
        ///<summary>
        /// Parameter for calibration of the right liquid head tool.<para />Represents the location of the compound in a dedicated head position in process coordinates. This is used to record the accurate position of the liquid head installed into a dedicated position in the compound holder.
        ///</summary>
        public ParameterAccessor<Vector> CalibrationRightHead
        {
            get
            {
                return new ParameterAccessor<Vector>(this, "CalibrationRightHead");
            }
        }
        ///<summary>
        /// <para />Type ID of the reference point to be used for calibration.
        ///</summary>
        public ParameterAccessor<int> ReferencePointIdLeftHead
        {
            get
            {
                return new ParameterAccessor<int>(this, "ReferencePointIdLeftHead");
            }
        }
        ///<summary>
        /// <para />Type ID of the reference point to be used for calibration.
        ///</summary>
        public ParameterAccessor<int> ReferencePointIdRightHead
        {
            get
            {
                return new ParameterAccessor<int>(this, "ReferencePointIdRightHead");
            }
        }
        ///<summary>
        /// Position of the object within the current parent object.
        ///</summary>
        public ParameterAccessor<string> Location
        {
            get
            {
                return new ParameterAccessor<string>(this, "Location");
            }
        }
        ///<summary>
        /// Displays the location to the user.
        ///</summary>
        public ParameterAccessor<string> DisplayLocation
        {
            get
            {
                return new ParameterAccessor<string>(this, "DisplayLocation");
            }
        }
        ///<summary>
        /// Length of the tool stage without marked phase change section of the needle.
        ///</summary>
        public ParameterAccessor<double> Length
        {
            get
            {
                return new ParameterAccessor<double>(this, "Length");
            }
        }
        /// <summary>
        /// Thickness of the mounting plate, kept as its own parameter next to Length.
        /// </summary>
        public ParameterAccessor<double> MountingPlateThickness
        {
            get
            {
                return new ParameterAccessor<double>(this, "MountingPlateThickness");
            }
        }
        ///<summary>
        /// <para />DataFLEX parameter
        ///</summary>
        public ParameterAccessor<int> ToolMapId
        {
            get
            {
                return new ParameterAccessor<int>(this, "ToolMapId");
            }
        }
        ///<summary>
        /// Number of times this object was coupled
        ///</summary>
        public ParameterAccessor<int> CouplingCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "CouplingCount");
            }
        }
        ///<summary>
        /// <para />Reserved parking slot for this tool
        ///</summary>
        public ParameterAccessor<string> ReservedParkSlot
        {
            get
            {
                return new ParameterAccessor<string>(this, "ReservedParkSlot");
            }
        }
        ///<summary>
        /// Indicates the internal volume of the cylinder inside this dispenser (not the volume of the dispensed liquid).
        ///</summary>
        public ParameterAccessor<double> Volume
        {
            get
            {
                return new ParameterAccessor<double>(this, "Volume");
            }
        }
        ///<summary>
        /// Describes the diameter of the syringe.
        ///</summary>
        public ParameterAccessor<string> Gauge
        {
            get
            {
                return new ParameterAccessor<string>(this, "Gauge");
            }
        }
        ///<summary>
        /// Physical length of the needle from the beginning of the Luer threads to its final tip. Do not be confused with the Length parameter of the tool.
        ///</summary>
        public ParameterAccessor<double> NeedleLength
        {
            get
            {
                return new ParameterAccessor<double>(this, "NeedleLength");
            }
        }
        ///<summary>
        /// Describes the point style of the needle.This is an information parameter.
        ///</summary>
        public ParameterAccessor<string> PointStyle
        {
            get
            {
                return new ParameterAccessor<string>(this, "PointStyle");
            }
        }
        ///<summary>
        /// Scaling factor for imported Picmations.
        ///</summary>
        public ParameterAccessor<double> ScaleLength
        {
            get
            {
                return new ParameterAccessor<double>(this, "ScaleLength");
            }
        }
        ///<summary>
        /// Type of the needle guide. This depends on the needle length. There is a fixed guide and a floating guide.
        ///</summary>
        public ParameterAccessor<int> NeedleGuideType
        {
            get
            {
                return new ParameterAccessor<int>(this, "NeedleGuideType");
            }
        }
        ///<summary>
        /// Product number of the syringe as defined by the manufacturer.
        ///</summary>
        public ParameterAccessor<string> ProductNumber
        {
            get
            {
                return new ParameterAccessor<string>(this, "ProductNumber");
            }
        }
        /// <summary>
        /// Syringe status for the smart interface; the gripper has its own Status parameter, and
        /// the two must not be swapped.
        /// </summary>
        public ParameterAccessor<int> SyringeStatus
        {
            get
            {
                return new ParameterAccessor<int>(this, "SyringeStatus");
            }
        }
        ///<summary>
        /// Description of the plunger tip. The plunger tip parameter is only supported for smart tools.
        ///</summary>
        public ParameterAccessor<string> PlungerTip
        {
            get
            {
                return new ParameterAccessor<string>(this, "PlungerTip");
            }
        }
        public ParameterAccessor<int> BodyType
        {
            get
            {
                return new ParameterAccessor<int>(this, "BodyType");
            }
        }
        /// <summary>
        /// Strokes counted so far, read together with MaximumStrokesCount and RemainingStrokes.
        /// </summary>
        public ParameterAccessor<int> StrokesCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "StrokesCount");
            }
        }
        /// <summary>
        /// Stroke limit used alongside StrokesCount on the same integer scale.
        /// </summary>
        public ParameterAccessor<int> MaximumStrokesCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "MaximumStrokesCount");
            }
        }
        /// <summary>
        /// Strokes still available, kept as its own parameter rather than derived here.
        /// </summary>
        public ParameterAccessor<int> RemainingStrokes
        {
            get
            {
                return new ParameterAccessor<int>(this, "RemainingStrokes");
            }
        }
        /// <summary>
        /// Strokes counted past the maximum, kept separately from RemainingStrokes.
        /// </summary>
        public ParameterAccessor<int> StrokesAboveMaximum
        {
            get
            {
                return new ParameterAccessor<int>(this, "StrokesAboveMaximum");
            }
        }
        /// <summary>
        /// Expiry period as a whole number, read together with DaysTillExpiry and ExpiredDays.
        /// </summary>
        public ParameterAccessor<int> ExpiryDuration
        {
            get
            {
                return new ParameterAccessor<int>(this, "ExpiryDuration");
            }
        }
        /// <summary>
        /// Days left before expiry, kept as its own parameter rather than computed here.
        /// </summary>
        public ParameterAccessor<int> DaysTillExpiry
        {
            get
            {
                return new ParameterAccessor<int>(this, "DaysTillExpiry");
            }
        }
        /// <summary>
        /// Days elapsed since expiry, kept apart from DaysTillExpiry.
        /// </summary>
        public ParameterAccessor<int> ExpiredDays
        {
            get
            {
                return new ParameterAccessor<int>(this, "ExpiredDays");
            }
        }
        ///<summary>
        /// Date on which the syringe was deployed for the first time. Format YYYY-MM-DD
        ///</summary>
        public ParameterAccessor<string> FirstUsageDate
        {
            get
            {
                return new ParameterAccessor<string>(this, "FirstUsageDate");
            }
        }
        ///<summary>
        /// A one-line free text description.
        ///</summary>
        public ParameterAccessor<string> UserDescription1
        {
            get
            {
                return new ParameterAccessor<string>(this, "UserDescription1");
            }
        }
        ///<summary>
        /// A one-line free text description.
        ///</summary>
        public ParameterAccessor<string> UserDescription2
        {
            get
            {
                return new ParameterAccessor<string>(this, "UserDescription2");
            }
        }
        ///<summary>
        /// Indicates whether the currently installed needle of this syringe is exchangeable or not.
        ///</summary>
        public ParameterAccessor<bool> IsNeedleExchangeable
        {
            get
            {
                return new ParameterAccessor<bool>(this, "IsNeedleExchangeable");
            }
        }
        ///<summary>
        /// Only used with certain device (Microlab 600)
        ///</summary>
        public ParameterAccessor<double> WearLevel
        {
            get
            {
                return new ParameterAccessor<double>(this, "WearLevel");
            }
        }
        ///<summary>
        /// Reference to the type of the syringe.
        ///</summary>
        public ParameterAccessor<MachineObjectReference> SyringeType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "SyringeType");
            }
        }
        /// <summary>
        /// Instrument length, a separate value from both Length and NeedleLength.
        /// </summary>
        public ParameterAccessor<double> InstrumentLength
        {
            get
            {
                return new ParameterAccessor<double>(this, "InstrumentLength");
            }
        }
        ///<summary>
        /// Type of control signal needed.
        ///</summary>
        public ParameterAccessor<MachineObjectReference> ControlSignal
        {
            get
            {
                // A reference to another machine object rather than a raw value, so the signal
                // type is resolved through that referenced object.
                return new ParameterAccessor<MachineObjectReference>(this, "ControlSignal");
            }
        }
        ///<summary>
        /// Status signal for smart grippers. Not to be mistaken with the SyringeStatus parameter used for syringes having a smart interface.
        ///</summary>
        public ParameterAccessor<int> Status
        {
            get
            {
                // Parameter name is just "Status", unlike "SyringeStatus", so the two values are
                // stored and read separately on this combined tool.
                return new ParameterAccessor<int>(this, "Status");
            }
        }        
    }
}
