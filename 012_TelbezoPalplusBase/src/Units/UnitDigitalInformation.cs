namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Defines the digital information units.
	/// </summary>
	internal class UnitDigitalInformation : Unit
	{
		/// <summary>
		/// Initializes a new UnitDigitalInformation instance.
		/// </summary>
		public UnitDigitalInformation()
		{
		}

		/// <summary>
		/// Initializes a new UnitDigitalInformation instance with the specified unit.
		/// </summary>
		/// <param name="unit">unit to be used</param>
		public UnitDigitalInformation(string unit)
		{
			// Unlike the other units here, the parameterless constructor does not call
			// InitializeFrom, so only this constructor selects a symbol.
			InitializeFrom(unit);
		}

		/// <summary>
		/// Bytes are the reference unit. Decimal prefixes use powers of 1000 and binary prefixes
		/// use powers of 1024.
		/// </summary>
		protected override string[] Symbols
		{
			get { return new[] { "B", "kB", "MB", "GB", "KiB", "MiB", "GiB" }; }
		}

		protected override double[] Factors
		{
			// 1 kB - kilobyte = 1 000 bytes
			// 1 MB - megabyte = 1 000 000 bytes
			// 1 GB - gigabyte = 1 000 000 000 bytes

			// 1 KiB - kibibyte = 1 024 bytes
			// 1 MiB - mebibyte= 1 048 576 bytes
			// 1 GiB - gibibyte = 1 073 741 824 bytes

			get { return new double[] { 1, 1000, 1000000, 1000000000, 1024, 1048576, 1073741824 }; }
		}

		protected override double[] Offsets
		{
			get { return new double[7]; }
		}
	}
}
