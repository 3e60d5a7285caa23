using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Saves a picture of a part of the screen.
    /// </summary>
    public static class ScreenCapturer
    {
        /// <summary>
        /// Saves the area as PNG file "name_yyyyMMdd_HHmmss.png" in the folder, which is created
        /// when missing. Returns the file's path.
        /// </summary>
        public static string Capture(string name, string path, Rectangle area)
        {
            Directory.CreateDirectory(path);
            string fileName = Path.Combine(path, string.Format(CultureInfo.InvariantCulture, "{0}_{1:yyyyMMdd_HHmmss}.png", name, DateTime.Now));
            using (var bitmap = new Bitmap(Math.Max(1, area.Width), Math.Max(1, area.Height)))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
                }

                bitmap.Save(fileName, ImageFormat.Png);
            }

            return fileName;
        }
    }
}
