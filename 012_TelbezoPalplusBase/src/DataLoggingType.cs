namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// The value types a data logging packet can carry; the value is sent as one byte.
	/// </summary>
	public enum DataLoggingType : byte
	{
		Double = 0,
		Int = 1,
		Float = 2,
		Bool = 3,
		valueInt = Int
	}
}
