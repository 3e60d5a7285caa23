using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel
{
    /// <summary>
    /// Abstract which represents an item in the SyringeType listbox.
    /// </summary>
    public abstract class SyringeType : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Must be set before anything reads Name or a value property, because the getters use it
        /// without a null check.
        /// </summary>
        private IMachineObjectData machineObject;

        #endregion

        /// <summary>
        /// Gets the underlying machine object that represents the syringe type instance.
        /// </summary>
        internal IMachineObjectData MachineObject
        {
            get { return this.machineObject; }
            set { this.machineObject = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the item is a fiber. This is only valid if <see cref="IsSyringe" />
        /// is set to true.
        /// </summary>
        public virtual bool IsFiber
        {
            get { return false; }
            // The base setter discards the value, so only Syringe stores IsFiber. On every other
            // type it always reads false.
            set { }
        }

        /// <summary>
        /// Gets a value indicating whether the item represents a syringe.
        /// </summary>
        public virtual bool IsSyringe
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the item represents a needle.
        /// </summary>
        public virtual bool IsNeedle
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the item represents a GenericTool.
        /// </summary>
        public virtual bool IsGenericTool
        {
            get { return false; }
        }
        /// <summary>
        /// Gets the name of the specific syringe type configuration.
        /// </summary>
        public virtual string Name
        {
            get { return this.MachineObject.Name; }
        }

        /// <summary>
        /// Gets the syringe volume in SI units.
        /// </summary>
        public virtual double SyringeVolumeSI
        {
            // NaN is the "no volume" marker, also returned by Syringe.SyringeVolumeSI when the
            // read fails. Test it with double.IsNaN, because every comparison with NaN is false.
            get { return double.NaN; }
        }

        /// <summary>
        /// Gets the syringe volume of the configuration in human readable format.
        /// </summary>
        public virtual string SyringeVolume
        {
            // Types without a value show an empty string in bindings. The other string defaults
            // below follow the same rule.
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the needle length of the syringe as configured (human readable format).
        /// </summary>
        public virtual string NeedleLength
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the scale length (or needle length) as configured for the syringe (human readable format).
        /// </summary>
        public virtual string ScaleLength
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the style of the point of the needle as configured for the syringe.
        /// </summary>
        public virtual string PointStyle
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the gauge of the needle as configured for the syringe.
        /// </summary>
        public virtual string Gauge
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the type of the fiber
        /// </summary>
        public virtual string FiberType
        {
            get { return string.Empty; }
        }
    }

    /// <summary>
    /// Gripper entry in the tool list. It overrides none of the Is* flags, so they all read false
    /// for it. Unlike Syringe, its getters let PalException reach the caller.
    /// </summary>
    public class GripperTool : SyringeType
    {
        public GripperTool(IMachineObjectData machineObject)
        {
            this.MachineObject = machineObject;
            this.IsCurrent = false;
        }

        /// <summary>
        /// Gets a value indicating is the item is already mounted on the machine.
        /// </summary>
        public bool IsCurrent { get; set; }

        /// <summary>
        /// Gets the name of the specific gripper tool configuration.
        /// </summary>
        public override string Name
        {
            get { return this.MachineObject.Name; }
        }

        public bool MagnetAttachment
        {
            get
            {
                // The parameter key is "MagneticAttachment", which is not the property name.
                return this.MachineObject.GetValue<bool>("MagneticAttachment");
            }
        }

        public string DefaultGripForce
        {
            get
            {
                Quantity quantity = this.MachineObject.GetQuantity ( "DefaultGripForce" );
                // Force is already in newtons in SI, so converting to "N" leaves the number
                // unchanged: 2.5 shows as "2.5 N". The number uses the current culture's decimal
                // separator.
                return string.Format ( "{0} N" , Telbezo.Palplus.Base.Units.UnitPool.GetUnit ( "N" ).ConvertFromSI ( quantity.ValueSI ) );
            }
        }

        public string DefaultGripDirection
        { 
        get
            {
                Telbezo.Palplus.Base.ParameterFramework.IParameter parameter = this.MachineObject.GetParameter ( "DefaultGripDirection" );
                return GetEnumOptionName(parameter);
            }
        }

        public bool TeachingAllowed
        {
            get
            {
                return this.MachineObject.GetValue<bool>("TeachingAllowed");
            }
        }

        public bool IsSelected { get; set; }

        /// <summary>
        /// Finds the position of the parameter's current value in its enum value list, then returns
        /// the display name stored for that position.
        /// </summary>
        private string GetEnumOptionName(Telbezo.Palplus.Base.ParameterFramework.IParameter parameter)
        {
            var index = parameter.ParameterDescription.EnumValues.IndexOf(parameter.Value);
            return parameter.ParameterDescription.EnumValues.GetEnumOptionName(index);
        }

        public override string ToString()
        {
            return string.Format("GripperTool:{0}", this.Name);
        }
    }

    /// <summary>
    /// Covers both syringes and fibers: setting IsFiber switches IsSyringe off. Every value getter
    /// catches PalException and returns an empty string or NaN, so a broken configuration entry
    /// shows as a blank field instead of raising an error on each binding update.
    /// </summary>
    public class Syringe : SyringeType
    {
        /// <summary>
        /// Constructor for new instance. Uses underlying <see cref="IMachineObjectData" /> instance
        /// to represent the syringe.
        /// </summary>
        public Syringe(IMachineObjectData machineObject)
        {
            this.MachineObject = machineObject;
            this.IsCurrent = false;
        }

        /// <summary>
        /// Gets a value indicating whether the item represents a syringe.
        /// </summary>
        public override bool IsSyringe
        {
            // Derived from IsFiber, so an instance is never a syringe and a fiber at once.
            get { return !this.IsFiber; }
        }

        public override bool IsFiber { get; set; }

        /// <summary>
        /// Gets a value indicating is the item is already mounted on the machine.
        /// </summary>
        public bool IsCurrent { get; set; }

        /// <summary>
        /// Gets the syringe name.
        /// </summary>
        public string SyringeType
        {
            get
            {
                try
                {
                    // Reads the "Name" parameter value, not MachineObject.Name as the Name
                    // property does.
                    return this.MachineObject.GetValue<string>("Name");
                }
                catch (PalException ex)
                {
                    // Use exception handling and return an empty string to avoid MessageBox since the data binds already cause repeated errors, and we would like to avoid MessageBox repetition and changing underlying machine configuration files.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the syringe volume of the configuration.
        /// </summary>
        public override string SyringeVolume
        {
            get
            {
                try
                {
                    Quantity quantity = this.MachineObject.GetQuantity("SyringeVolume");
                    // The number is formatted with default double formatting in the current
                    // culture, without a fixed precision.
                    return string.Format("{0} µL", UnitPool.GetUnit("µL").ConvertFromSI(quantity.ValueSI));
                }
                catch (PalException ex)
                {
                    // Use exception handling and return an empty value rather than showing a MessageBox, because the data bindings already repeatedly cause errors, and we would like to avoid repeated and modal error messages.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the syringe volume of the configuration in SI units.
        /// </summary>
        public override double SyringeVolumeSI
        {
            get
            {
                try
                {
                    Quantity quantity = this.MachineObject.GetQuantity("SyringeVolume");
                    // Unformatted counterpart of SyringeVolume, meant for calculations rather than
                    // display.
                    return quantity.ValueSI;
                }
                catch (PalException ex)
                {
                    // Use exception handling and return an empty value rather than showing a MessageBox, because the data bindings already repeatedly cause errors, and we would like to avoid repeated and modal error messages.
                    return double.NaN;
                }
            }
        }

        /// <summary>
        /// Gets the needle length of the syringe as configured (human readable format).
        /// </summary>
        public override string NeedleLength
        {
            get
            {
                try
                {
                    Quantity quantity = this.MachineObject.GetQuantity("NeedleLength");
                    // Length is in metres in SI, so 0.05 shows as "50 mm".
                    return string.Format("{0} mm", UnitPool.GetUnit("mm").ConvertFromSI(quantity.ValueSI));
                }
                catch (PalException ex)
                {
                    // Use exception handling and return an empty value rather than showing a MessageBox, because the data bindings already repeatedly cause errors, and we would like to avoid repeated and modal error messages.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the scale length.
        /// </summary>
        public override string ScaleLength
        {
            get
            {
                try
                {
                    Quantity quantity = this.MachineObject.GetQuantity("ScaleLength");
                    return string.Format("{0} mm", UnitPool.GetUnit("mm").ConvertFromSI(quantity.ValueSI));
                }
                catch (PalException ex)
                {
                    // Use exception handling and return an empty value rather than showing a MessageBox, because the data bindings already repeatedly cause errors, and we would like to avoid repeated and modal error messages.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the style of the point of the needle.
        /// </summary>
        public override string PointStyle
        {
            get
            {
                try
                {
                    return this.MachineObject.GetValue<string>("PointStyle");
                }
                catch (PalException ex)
                {
                    // Use exception handling and return an empty value rather than showing a MessageBox, because the data bindings already repeatedly cause errors, and we would like to avoid repeated and modal error messages.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the gauge of the needle.
        /// </summary>
        public override string Gauge
        {
            get
            {
                try
                {
                    return this.MachineObject.GetValue<string>("Gauge");
                }
                catch (PalException ex)
                {
                    // Use exception handling and return an empty value rather than showing a MessageBox, because the data bindings already repeatedly cause errors, and we would like to avoid repeated and modal error messages.
                    return string.Empty;
                }
            }
        }

        public override string FiberType
        {
            get
            {
                try
                {
                    return this.MachineObject.GetValue<string>("FiberType");
                }
                catch (PalException ex)
                {
                    // Use exception handling and return an empty value rather than showing a MessageBox, because the data bindings already repeatedly cause errors, and we would like to avoid repeated and modal error messages.
                    return string.Empty;
                }
            }
        }

        public override string ToString()
        {
            return string.Format("Syringe:{0}", this.Name);
        }

        public bool IsSelected { get; set; }
    }

    /// <summary>
    /// Needle entry. IsSyringe keeps the base value false. Its getters have no PalException
    /// handling, so a missing parameter throws into the binding.
    /// </summary>
    public class Needle : SyringeType
    {
        /// <summary>
        /// Constructor for new instance. Uses underlying <see cref="IMachineObjectData" /> instance
        /// to represent the needle.
        /// </summary>
        public Needle(IMachineObjectData machineObject)
        {
            this.MachineObject = machineObject;
            this.IsCurrent = false;
        }

        /// <summary>
        /// Gets a value indicating whether the item is a needle.
        /// </summary>
        public override bool IsNeedle
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating is the item is already mounted on the machine.
        /// </summary>
        public bool IsCurrent { get; set; }

        /// <summary>
        /// Gets the needle length.
        /// </summary>
        public override string NeedleLength
        {
            get
            {
                Quantity quantity = this.MachineObject.GetQuantity("NeedleLength");
                return string.Format("{0} mm", UnitPool.GetUnit("mm").ConvertFromSI(quantity.ValueSI));
            }
        }

        /// <summary>
        /// Gets the style of the point of the needle.
        /// </summary>
        public override string PointStyle
        {
            get
            {
                IParameter parameter = this.MachineObject.GetParameter("PointStyle");
                // Here PointStyle is an enum parameter shown by its option name, while Syringe
                // reads it as a plain string value.
                return GetEnumOptionName(parameter);
            }
        }

        /// <summary>
        /// Gets the gauge of the needle.
        /// </summary>
        public override string Gauge
        {
            get
            {
                return this.MachineObject.GetValue<string>("Gauge");
            }
        }

        public override string ToString()
        {
            return string.Format("Needle:{0}", this.Name);
        }

        private string GetEnumOptionName(Telbezo.Palplus.Base.ParameterFramework.IParameter parameter)
        {
            var index = parameter.ParameterDescription.EnumValues.IndexOf(parameter.Value);
            return parameter.ParameterDescription.EnumValues.GetEnumOptionName(index);
        }
    }

    /// <summary>
    /// Generic tool entry. Like Needle, its getters let PalException propagate to the caller.
    /// </summary>
    public class GenericTool : SyringeType
    {
        public GenericTool(IMachineObjectData machineObject)
        {
            this.MachineObject = machineObject;
            this.IsCurrent = false;
        }

        /// <summary>
        /// Gets a value indicating whether the item is a genericTool.
        /// </summary>
        public override bool IsGenericTool
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating is the item is already mounted on the machine.
        /// </summary>
        public bool IsCurrent { get; set; }

        public string PlungerPresent
        {
            get
            {
                Telbezo.Palplus.Base.ParameterFramework.IParameter parameter = this.MachineObject.GetParameter("PlungerPresent");
                return GetEnumOptionName(parameter);
            }
        }

        public string DriveWHomingDirection
        {
            get
            {
                Telbezo.Palplus.Base.ParameterFramework.IParameter parameter = this.MachineObject.GetParameter("DriveWHomingDirection");
                return GetEnumOptionName(parameter);
            }
        }

        /// <summary>
        /// Reads the "Name" parameter value rather than MachineObject.Name.
        /// </summary>
        public string GenericToolType
        {
            get
            {
                return this.MachineObject.GetValue<string>("Name");
            }
        }

        public override string ToString()
        {
            return string.Format("GenericTool:{0}", this.Name);
        }
        private string GetEnumOptionName(Telbezo.Palplus.Base.ParameterFramework.IParameter parameter)
        {
            var index = parameter.ParameterDescription.EnumValues.IndexOf(parameter.Value);
            return parameter.ParameterDescription.EnumValues.GetEnumOptionName(index);
        }
    }
}
