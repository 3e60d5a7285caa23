using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Objects;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Odtwarza część <see cref="DynamicObject"/> modułu Stirrera.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "HeatexStirrerDescription")]
    public class HeatexStirrer : DynamicModule, ITeachTarget, IVolatileObjectFactory, IObjectContainer, IMoveTarget, IStirrer, IRotator
    {

        #region Statics

        //-- Powtórzenie z Metadata

        /// <summary>
        /// Nazwa odzwierciedlająca typ modułu w DM. 
        /// </summary>
        public static string TypeName
        {
            // This string must match the name given in the DriverModelObject attribute. Metadata
            // reads that attribute, so change both together.
            get { return "HeatexStirrerDescription"; }
        }

        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 is valid because the attribute is declared on this class. Inherited
                // attributes are not searched.
                return (DriverModelObjectAttribute)typeof(HeatexStirrer)
                    .GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0];
            }
        }

        #endregion


        #region Constructors / Consolidation

        /// <summary>
        /// Konstruktor odtwarzający obiekt modułu <see cref="HeatexStirrer"/>.
        /// </summary>
        internal HeatexStirrer()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Maksymalny index obiektu ObjectContainer. 
        /// </summary>
        public int? MaxIndex
        {
            get
            {
                int var;
                // Returns null when the lookup fails. It is the largest index of the object
                // container, so a valid index must not exceed it.
                if (TryGetValue("MaxIndex", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Typ vialu
        /// </summary>
        public IModuleReference VialType
        {
            get
            {
                IModuleReference var;
                // The value is a reference to another module, not an object held directly. Returns
                // null when the lookup fails.
                return TryGetValue("VialType", out var) ? var : null;
            }
        }

        /// <summary>
        /// Temperatura stadby dla Stirrera 
        /// </summary> 
        public Quantity StandbyTemperature
        {
            get
            {
                Quantity var;
                return TryGetValue("StandbyTemperature", out var) ? var : null;
            }
        }

        /// <summary>
        /// the actual temperature in °C 
        /// </summary>
        public Quantity ActualTemperature
        {
            get
            {
                Quantity var;
                return TryGetValue("ActualTemperature", out var) ? var : null;
            }
        }

        /// <summary>
        /// Zadana temperatura na urządzeniu.
        /// </summary>
        public Quantity TemperatureSetpoint
        {
            get
            {
                Quantity var;
                return TryGetValue("TemperatureSetpoint", out var) ? var : null;
            }
        }

        /// <summary>
        /// Informuje, czy w trybie standby będzie używana regulacja temperatury. 
        /// </summary>
        public bool? StandbyTempControl
        {
            get
            {
                bool var;
                if (TryGetValue("StandbyTempControl", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Determines if the centrifuge shall perform a center relocation after a vial has been approached. 
        /// </summary>
        public bool? CenterAfterApproach
        {
            get
            {
                bool var;
                // A null result means the setting is absent. Use it together with
                // CenterSpeedAfterApproach and the two approach durations.
                if (TryGetValue("CenterAfterApproach", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Determines if the stirring direction is inverted. 
        /// </summary>
        public bool? InvertStirDirection
        {
            get
            {
                bool var;
                // A null result means the setting is absent, which is not the same as false, the
                // non-inverted direction.
                if (TryGetValue("InvertStirDirection", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Speed for center move after approach (0...200) 
        /// </summary>
        public Quantity CenterSpeedAfterApproach
        {
            get
            {
                Quantity var;
                // The documented range is 0 to 200. The getter does not clamp the value.
                return TryGetValue("CenterSpeedAfterApproach", out var) ? var : null;
            }
        }

        /// <summary>
        /// Duration for center move after approach with small vial. 
        /// </summary>
        public Quantity CenterDurationSVialAfterApproach
        {
            get
            {
                Quantity var;
                // Small and large vials each have their own duration, so the caller has to choose
                // the one that matches the vial.
                return TryGetValue("CenterDurationSVialAfterApproach", out var) ? var : null;
            }
        }

        /// <summary>
        /// Duration for center move after approach with large vial. 
        /// </summary>
        public Quantity CenterDurationLVialAfterApproach
        {
            get
            {
                Quantity var;
                return TryGetValue("CenterDurationLVialAfterApproach", out var) ? var : null;
            }
        }

        /// <summary>
        /// Determines if the centrifuge shall perform an automatic center relocation after the door has been closed. 
        /// </summary>
        public bool? CenterAfterCoverClosed
        {
            get
            {
                bool var;
                // A null result means the setting is absent. Use it together with the cover-closed
                // speed and the two cover-closed durations.
                if (TryGetValue("CenterAfterCoverClosed", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Speed for center move (0...200) 
        /// </summary>
        public Quantity CenterSpeedAfterCoverClosed
        {
            get
            {
                Quantity var;
                // The documented range is 0 to 200, the same as the after-approach speed. The
                // getter does not clamp the value.
                return TryGetValue("CenterSpeedAfterCoverClosed", out var) ? var : null;
            }
        }

        /// <summary>
        /// Duration for center move with small vial. 
        /// </summary> 
        public Quantity CenterDurationSVialAfterCoverClosed
        {
            get
            {
                Quantity var;
                return TryGetValue("CenterDurationSVialAfterCoverClosed", out var) ? var : null;
            }
        }

        /// <summary>
        /// Duration for center move with large vial. 
        /// </summary>
        public Quantity CenterDurationLVialAfterCoverClosed
        {
            get
            {
                Quantity var;
                return TryGetValue("CenterDurationLVialAfterCoverClosed", out var) ? var : null;
            }
        }

        /// <summary>
        /// Acceleration factor for the approach move (0...100) 
        /// </summary>
        public Quantity PullOutAccFactor
        {
            get
            {
                Quantity var;
                // The documented range is 0 to 100. The getter does not clamp the value.
                return TryGetValue("PullOutAccFactor", out var) ? var : null;
            }
        }

        #endregion 
    }
}
