namespace Telbezo.Palplus.Base.Units
{
    /// <summary>
    /// Class representing a candela unit
    /// </summary>
  class UnitCandela : Unit
  {
    /// <inheritdoc/>
    protected override string[] Symbols => new string[]
    {
      "cd"    // SI
    };

    /// <inheritdoc/>
    protected override double[] Factors => new double[]
    {
      1.0
    };

    /// <inheritdoc/>
    protected override double[] Offsets => new double[1];


    /// <summary>
    /// Initializes a new instance of the <see cref="UnitCandela"/> class with the value 0.
    /// </summary>
    public UnitCandela()
      : base()
    {
      // The default instance uses "cd", the only symbol.
      this.InitializeFrom("cd");
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="UnitCandela"/> class with 
    /// the value <paramref name="value"/>.
    /// </summary>
    public UnitCandela(double value)
      : this()
    {
      // This value is taken as the SI value.
      this.baseValue = value;
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="UnitCandela"/> class with 
    /// the value <paramref name="value"/> in unit <paramref name="unit"/>.
    /// </summary>
    protected UnitCandela(double value, int unit)
      : this()
    {
      this[unit] = value;
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="UnitCandela"/> class with 
    /// the value <paramref name="value"/> in the unit defined by its symbol.
    /// </summary>
    protected UnitCandela(double value, string unit)
      : this()
    {
      this[unit] = value;
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="UnitCandela"/> class with the 
    /// value of <paramref name="unit"/>opt with a value of 0.
    /// </summary>
    public UnitCandela(string unit)
    {
      // Any symbol other than "cd" throws ArgumentException.
      this.InitializeFrom(unit);
    }
  }
}
