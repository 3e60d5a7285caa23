namespace Telbezo.Palplus.Base.Cryptography
{
	/// <summary>
	/// CRC-16 (polynomial 0x8005, reflected as 0xA001, initial value 0, as CRC-16/ARC). Data
	/// logging packets carry it in their last two bytes.
	/// </summary>
	internal class CRC
	{
		private const ushort Polynomial = 0xA001;
		private readonly ushort[] table = new ushort[256];

		public CRC()
		{
			for (ushort i = 0; i < table.Length; ++i)
			{
				ushort value = 0;
				ushort temp = i;
				for (byte j = 0; j < 8; ++j)
				{
					if (((value ^ temp) & 0x0001) != 0)
					{
						value = (ushort)((value >> 1) ^ Polynomial);
					}
					else
					{
						value >>= 1;
					}
					temp >>= 1;
				}
				table[i] = value;
			}
		}

		public ushort ComputeChecksum(byte[] bytes, int offset, int count)
		{
			ushort crc = 0;
			for (int i = offset; i < offset + count; ++i)
			{
				byte index = (byte)(crc ^ bytes[i]);
				crc = (ushort)((crc >> 8) ^ table[index]);
			}
			return crc;
		}
	}
}
