namespace Telbezo.Palplus.Base.Cryptography
{
	/// <summary>
	/// CRC-32 as used by zip and Ethernet (reflected polynomial 0xEDB88320, initial value and
	/// final xor 0xFFFFFFFF).
	/// </summary>
	internal class CRC32
	{
		private const uint Polynomial = 0xEDB88320;
		private readonly uint[] table = new uint[256];

		public CRC32()
		{
			for (uint i = 0; i < table.Length; ++i)
			{
				uint value = i;
				for (int j = 0; j < 8; ++j)
				{
					value = (value & 1) != 0 ? (value >> 1) ^ Polynomial : value >> 1;
				}
				table[i] = value;
			}
		}

		public uint ComputeChecksum(byte[] bytes, int offset, int count)
		{
			uint crc = 0xFFFFFFFF;
			for (int i = offset; i < offset + count; ++i)
			{
				crc = (crc >> 8) ^ table[(crc ^ bytes[i]) & 0xFF];
			}
			return ~crc;
		}
	}
}
