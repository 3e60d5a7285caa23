using System;

using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Objects;
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Odtwarza obiekt <see cref="DynamicModule"/> przechowujący ustawienia wykrywania nie używanych ramion robota. 
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "IdleDriftConfigurationDescription")]
    public class IdleDriftConfiguration : DynamicModule
    {
        #region Statics

        /// <summary>
        /// Nazwa odzwierciedlająca typ modułu w DM. 
        /// </summary>
        public static string TypeName
        {
            // This string must match the name given in the DriverModelObject attribute. Metadata
            // reads that attribute, so change both together.
            get { return "IdleDriftConfigurationDescription"; }
        }

        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 is valid because the attribute is declared on this class. Inherited
                // attributes are not searched.
                return (DriverModelObjectAttribute)typeof(IdleDriftConfiguration)
                    .GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0];
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Konstruktor odtwarzający obiekt modułu <see cref="IdleDriftConfiguration"/>.
        /// </summary>
        internal IdleDriftConfiguration()
        
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Współrzędna X dla pierwszego rogu strefy.
        /// </summary>
        public Quantity XStartPosition
        {
            get
            {
                Quantity var;
                // The start and end values are two opposite corners. Nothing here requires start
                // to be less than end, so callers comparing positions should not assume that
                // order.
                return TryGetValue("XStartPosition", out var) ? var : null;
            }
        }

        /// <summary>
        /// Współrzędna X dla drugiego rogu strefy.
        /// </summary> 
        public Quantity XEndPosition
        {
            get
            {
                Quantity var;
                return TryGetValue("XEndPosition", out var) ? var : null;
            }
        }

        /// <summary>
        /// Współrzędna Y dla pierwszego rogu strefy.
        /// </summary>
        public Quantity YStartPosition
        {
            get
            {
                Quantity var;
                // Returns null when the lookup fails. It pairs with YEndPosition the same way
                // XStartPosition pairs with XEndPosition.
                return TryGetValue("YStartPosition", out var) ? var : null;
            }
        }

        /// <summary>
        /// Współrzędna Y dla drugiego rogu strefy.
        /// </summary> 
        public Quantity YEndPosition
        {
            get
            {
                Quantity var;
                return TryGetValue("YEndPosition", out var) ? var : null;
            }
        }

        /// <summary>
        /// Czas braku aktywności ramienia, po którym włączane jest pozycjonowanie.
        /// 
        /// <para>Najniższa możliwa wartość wynosi 10 s.</para>
        /// </summary> 
        public Quantity TimeToActivation
        {
            get
            {
                Quantity var;
                // The 10 s minimum comes from the doc comment and is not enforced here. A value
                // below it is returned unchanged.
                return TryGetValue("TimeToActivation", out var) ? var : null;
            }
        }

        /// <summary>
        /// Prędkość ruchu ramienia.
        /// </summary> 
        public Quantity Speed
        {
            get
            {
                Quantity var;
                return TryGetValue("Speed", out var) ? var : null;
            }
        }

        /// <summary>
        /// Flaga informująca o tym, czy dla danego ramienia monitoring braku ruchu jest włączony. 
        /// </summary>
        public bool? IsEnabled
        {
            get
            {
                bool var;
                // A null result means the flag is absent, which is not the same as disabled.
                if (TryGetValue("IsEnabled", out var))
                {
                    return var;
                }
                return null;
            }
        }

        #region Enum

        /// <summary>
        /// Identyfikator odzwierciedlający jedno z dostępnych ramion robota. Vialstoker jest zarezerwowany do zastosowań serwisowych.
        /// </summary>
        public RobotArmOptions RobotArm_Enum
        {
            // A null RobotArm is read as None. Values such as
            // 3 parse without error into a combination of flag values, because the arm values are
            // powers of two.
            get { return (RobotArmOptions)Enum.Parse(typeof(RobotArmOptions), (this.RobotArm ?? 0).ToString()); }
        }

        /// <summary>
        /// Identyfikator odzwierciedlający jedno z dostępnych ramion robota. Vialstoker jest zarezerwowany do zastosowań serwisowych.
        /// </summary> 
        public int? RobotArm
        {
            get
            {
                int var;
                // Arm identifiers are 0, 1, 2, 4 and 8, one bit each. Keep new values as distinct
                // powers of two.
                if (TryGetValue("RobotArm", out var))
                {
                    return var;
                }
                return null;
            }
        } 
        #endregion 

        #endregion 
        #region Enums

        /// <summary>
        /// Identyfikator odzwierciedlający jedno z dostępnych ramion robota. Vialstoker jest zarezerwowany do zastosowań serwisowych.
        /// </summary>
        public enum RobotArmOptions
        {
            /// <summary>
            /// Wartość domyślna wskazująca żadne ramie.
            /// </summary>
            None = 0,

            /// <summary>
            /// Lewa głowica.
            /// </summary>
            LeftHead = 1,

            /// <summary>
            /// Prawa głowica.
            /// </summary>
            RightHead = 2,

            /// <summary>
            /// Ramię maintenance.
            /// </summary>
            Maintenance = 4,

            /// <summary>
            /// Ramię do wsuwania/wysuwania zasobów w/z platformy.
            /// </summary>
            TerminalStop = 8
        }
        #endregion
    }
}
