/*
 * Formats a byte array as a hex dump. Each line holds bytesPerLine two-digit hex values, then "-
 * ", then the same bytes as text, where any byte outside 32..126 is shown as ".".
 */
using System;
using System.Text;
namespace Telbezo.Palplus.Base.SmartInterface
{
    public class SmartInterfaceDumpHelper
    {
        public static String ToHexString(Byte[] dumpBytes, int bytesPerLine = 16)
        {
            var bytesAppended = 0;
            var data = new StringBuilder();
            var printableText = "";
            foreach (var dumpByte in dumpBytes)
            {
                bytesAppended++;
                data.AppendFormat("{0:X2} ", dumpByte);
                printableText = printableText + GetString(dumpByte);
                if (bytesAppended == bytesPerLine)
                {
                    data.Append("- " + printableText + "\n");
                    bytesAppended = 0;
                    printableText = "";
                }
            }

            // A partial last line is padded with three spaces for each missing byte so that its
            // text column lines up. With 20 bytes and 16 per line, the second line gets 12 pads.
            // An empty array, or one whose length is an exact multiple of bytesPerLine, adds no
            // extra line.
            if (!string.IsNullOrEmpty(printableText))
            {
                for (int i = 0; i < (bytesPerLine - bytesAppended); i++)
                {
                    data.Append("   ");
                }
                data.Append("- " + printableText + "\n");
            }

            return data.ToString();
        }

        private static string GetString(Byte b)
        {
            if (!IsPrintable(b))
            {
                return ".";    
            }
            return string.Format("{0}", (Char)b);
        }

        private static bool IsPrintable(Byte b)
        {
            return 32 <= b && 127 > b;
            
        }
    }
}
