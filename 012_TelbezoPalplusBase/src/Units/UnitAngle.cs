using System;

namespace Telbezo.Palplus.Base.Units
{
    /// <summary>
    /// Represents a unit for angle measure.
    /// </summary>
    class UnitAngle : Unit
    {
        /// <inheritdoc/>
        protected override string[] Symbols => new string[] { "rad", "deg", "°" } ;

        /// <inheritdoc/>
        protected override double[] Factors => new double[] { 1.0, Math.PI / 180.0, Math.PI / 180.0 };

        /// <inheritdoc/>
        protected override double[] Offsets => new double[3];


        /// <summary>
        /// Initializes a new instance of the <see cref="UnitAngle"/> class with the 
        /// symbol "rad" and the value 0;
        /// </summary>
        public UnitAngle()
          : base()
        {
            // The default instance is in radians, the SI unit.
            InitializeFrom("rad");
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="UnitAngle"/> class with the 
        /// symbol "rad" and the value <paramref name="value"/>.
        /// </summary>
        public UnitAngle(double value)
          : this()
        {
            // This value is taken as radians, the SI unit.
            this.baseValue = value;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="UnitAngle"/> class with 
        /// the value <paramref name="value"/> in unit <paramref name="unit"/>.
        /// </summary>
        protected UnitAngle(double value, int unit)
          : this()
        {
            // The value is given in the unit at this index of Symbols and is stored as SI.
            this[unit] = value;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="UnitAngle"/> class with 
        /// the value <paramref name="value"/> in the unit defined by its symbol.
        /// </summary>
        protected UnitAngle(double value, string unit)
          : this()
        {
            this[unit] = value;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="UnitAngle"/> class with the 
        /// value of <paramref name="unit"/>o with a value of 0.
        /// </summary>
        public UnitAngle(string unit)
        {
            // Skips the "rad" default. An unknown symbol throws ArgumentException.
            InitializeFrom(unit);
        }
    }
}
