/*
 * Holds a red, green, blue and white colour, each channel from 0 to 255, and converts it to and
 * from a text form of four semicolon-separated hexadecimal fields. Parsing checks the field count
 * and the digits, then leaves the range check to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.Base
{
	public class RGBWColor
	{
		public RGBWColor(int red, int green, int blue, int white = 0)
		{
			ValidateRange(red, green, blue, white);
			 
			Red = red;
			Green = green;
			Blue = blue;
			White = white;
		}

		public static RGBWColor FromHexStringRepresentation(string rgbwValue)
		{
			string[] colorSegments = rgbwValue.Split(';');
			if (colorSegments.Length != 4)
			{
				throw new ArgumentException(String.Format("{0} does not contain four colors!", rgbwValue));
			}

			if (!colorSegments.All(IsHexadecimal))
			{
				throw new ArgumentException(String.Format("{0} must only contain hexadecimal values!", rgbwValue));
			}

			// A field may have any number of hex digits in either case. "FF;80;00;0A" gives 255,
			// 128, 0 and 10, while "100" parses to 256 and is rejected by ValidateRange.
			List<int> colors = colorSegments.Select(
				segment =>
				{
					return Convert.ToInt32(segment, 16);
				}).ToList();

			return new RGBWColor(colors[0], colors[1], colors[2], colors[3]);
		}

		private static void ValidateRange(params int[] numericValues)
		{
			if (numericValues.Any(value => value > 255 || value < 0))
			{
				throw new ArgumentException("Each color must be in range between 0 and 255!");
			}
		}

		public string ToHexStringRepresentation()
		{
			// Writes two upper-case digits per channel; for example, 10 becomes 0A.
			return Red.ToString("X2") + ';' + Green.ToString("X2") + ';' + Blue.ToString("X2") + ';' + White.ToString("X2");
		}

		private static bool IsHexadecimal(string value)
		{
			return value.All(
				ch => (ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F')
				);
		}
		
		public int Red { get; private set; }
		
		public int Green { get; private set; }
		
		public int Blue { get; private set; }
		
		public int White { get; private set; }
	}
}
