using System;

using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Objects;
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Odtwarza obiekt <see cref="DynamicModule"/> zawierajacy podstawowe ustawienia systemu, globalne dla calego systemu.  
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "SystemConfigurationDescription")]
    internal class SystemConfiguration : DynamicModule
    {
        #region Statics

        //-- powtórzenie z Metadata

        /// <summary>
        /// Nazwa odzwierciedlająca typ modułu w DM. 
        /// </summary>
        public static string TypeName
        {
            // This string must match the name given in the DriverModelObject attribute. Metadata
            // reads that attribute, so change both together.
            get { return "SystemConfigurationDescription"; }
        }

        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 is valid because the attribute is declared on this class. Inherited
                // attributes are not searched.
                return (DriverModelObjectAttribute)typeof(SystemConfiguration)
                    .GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0];
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Konstruktor odtwarzający obiekt modułu <see cref="SystemConfiguration"/>.
        /// </summary>
        internal SystemConfiguration()
            
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Obiekt przesunięcia wektora odległości pomiędzy głowicą, a punktem 0,0,0 na belce X.
        /// </summary>
        public EuclideanVector HeadToXRailOffset
        {
            get
            {
                EuclideanVector var;
                return TryGetValue("HeadToXRailOffset", out var) ? var : null;
            }
        }

        /// <summary>
        /// Włącza lub wyłącza mechanizm obchodzenia przeszkód.
        /// </summary>
        public bool? ObstacleAvoidance
        {
            get
            {
                bool var;
                // A null result means the setting is absent, which is not the same as false.
                if (TryGetValue("ObstacleAvoidance", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// <para>Enumerator określający typ mapy blokad używany przy pracy z mechanizmem unikania przeszkód.</para>
        /// <para>1: Regular</para>
        /// <para>2: QuadTree</para>
        /// </summary>
        public ObstacleAvoidanceMapTypeOptions ObstacleAvoidanceMapType_Enum
        {
            // A null ObstacleAvoidanceMapType is read as Regular, the first map type. A value other
            // than 1 or 2 parses to an undefined enum value without error.
            get { return (ObstacleAvoidanceMapTypeOptions)Enum.Parse(typeof(ObstacleAvoidanceMapTypeOptions), (ObstacleAvoidanceMapType ?? (int)ObstacleAvoidanceMapTypeOptions.Regular).ToString()); }
        }

        /// <summary>
        /// <para>Właściwość określająca typ mapy blokad używany przy pracy z mechanizmem unikania przeszkód.</para>
        /// <para>1: Regular</para>
        /// <para>2: QuadTree</para>
        /// </summary> 
        public int? ObstacleAvoidanceMapType
        {
            get
            {
                int var;
                // The raw value is kept as an int so a missing entry can be told apart from a set
                // map type. Only 1 and 2 have enum names.
                if (TryGetValue("ObstacleAvoidanceMapType", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Właściwość określająca wielkość komórki blokad używanej przy pracy z mechanizmem unikania przeszkód.
        /// </summary>
        public Quantity ObstacleAvoidanceCellSize
        {
            get
            {
                Quantity var;
                // Returns null when the lookup fails. It is only meaningful when obstacle
                // avoidance is on.
                return TryGetValue("ObstacleAvoidanceCellSize", out var) ? var : null;
            }
        }

        /// <summary>
        /// Włącza lub wyłącza logowanie w driverze i komunikatów DMsetup 
        /// </summary> 
        public bool? VerboseLogging
        {
            get
            {
                bool var;
                if (TryGetValue("VerboseLogging", out var))
                {
                    return var;
                }
                return null;
            }
        }

        #endregion 

        #region Enums

        /// <summary>
        /// Enumerator określający typ mapy blokad używany przy pracy z mechanizmem unikania przeszkód.
        /// </summary>
        public enum ObstacleAvoidanceMapTypeOptions
        {
            /// <summary>
            /// Regular
            /// </summary>
            Regular = 1,

            /// <summary>
            /// QuadTree
            /// </summary>
            QuadTree = 2
        }
        #endregion
    }
}
