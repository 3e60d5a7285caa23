/*
 * Turns bitmaps stored in resource managers into frozen WPF BitmapSource objects and caches each
 * conversion per mapper. Two lazily created shared mappers wrap the terminal and control image
 * resource managers, and the static image properties fetch named images through them. On a cache
 * miss, a lookup loads the Bitmap, re-encodes it as PNG into a memory stream, decodes that stream
 * into a WPF frame and stores the result. A missing resource returns null and is not cached, so
 * every later request for it queries the manager again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Media.Imaging;

namespace Telbezo.Palplus.Resources
{
    public class ResourcesWpfMapper
    {
        private static ResourcesWpfMapper _terminalResource;

        public static ResourcesWpfMapper TerminalImages
        {
            get
            {
                // Created on first access and reused on later reads.
                if (_terminalResource == null)
                {
                    _terminalResource = new ResourcesWpfMapper(Telbezo.Palplus.Resources.TerminalImages.ResourceManager);
                }
                return _terminalResource;
            }
        }

        private static ResourcesWpfMapper _controlResource;

        public static ResourcesWpfMapper ControlImages
        {
            get
            {
                if (_controlResource == null)
                {
                    _controlResource = new ResourcesWpfMapper(ControlsImages.ResourceManager);
                }
                return _controlResource;
            }
        }

        public static BitmapSource ChangeSyringeLsi_Large
        {
            get { return TerminalImages.GetBitmapSource("ChangeSyringeLsi_Large"); }
        }

        public static BitmapSource ChangeToolRsi_Large
        {
            get { return TerminalImages.GetBitmapSource("ChangeToolRsi_Large"); }
        }

        public static BitmapSource MoveExchangePosition_Large
        {
            get { return TerminalImages.GetBitmapSource("MoveExchangePosition_Large"); }
        }

        public static BitmapSource RemoveNeedle_Large
        {
            get { return TerminalImages.GetBitmapSource("RemoveNeedle_Large"); }
        }

        public static BitmapSource ReplaceNeedle_Large
        {
            get { return TerminalImages.GetBitmapSource("ReplaceNeedle_Large"); }
        }

        public static BitmapSource RemoveAndReplaceNeedle_Large
        {
            // This property, ParkingStation_2 and RemoveAndInsertPlunger_Large read from the
            // control image set rather than the terminal set.
            get { return ControlImages.GetBitmapSource("RemoveAndReplaceNeedle_Large"); }
        }

        public static BitmapSource ParkingStation_2
        {
            // The resource key here is ParkStation2, which differs from the property name.
            get { return ControlImages.GetBitmapSource("ParkStation2"); }
        }

        public static BitmapSource RemovePlunger
        {
            get { return TerminalImages.GetBitmapSource("RemovePlunger"); }
        }
        public static BitmapSource InsertPlunger
        {
            get { return TerminalImages.GetBitmapSource("InsertPlunger"); }
        }
        public static BitmapSource RemoveAndInsertPlunger_Large
        {
            get { return ControlImages.GetBitmapSource("RemoveAndInsertPlunger_Large"); }
        }


        private readonly ResourceManager _manager;
        /// <summary>
        /// Keyed by resource name, and it holds only successful conversions.
        /// </summary>
        private readonly Dictionary<string, BitmapSource> _bitmaps;
        /// <summary>
        /// Filled once, on the first call to GetResourceKeys, and returned unchanged afterwards.
        /// </summary>
        private List<string> _keys;

        public ResourcesWpfMapper(ResourceManager manager)
        {
            _manager = manager;
            _bitmaps = new Dictionary<string, BitmapSource>();
        }

        public IEnumerable<string> GetResourceKeys()
        {
            if (_keys == null)
            {
                _keys = new List<string>();
                // Uses the invariant-culture set, loading it if needed and falling back to parent
                // cultures, so the keys come from the neutral resources.
                var resourceSet = _manager.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true);
                foreach (var entry in resourceSet)
                {
                    _keys.Add((string)((System.Collections.DictionaryEntry)entry).Key);
                }
            }
            return _keys;
        }

        public BitmapSource GetBitmapSource(string imageResourceName)
        {
            BitmapSource bmpSrc = null;

            if (!_bitmaps.TryGetValue(imageResourceName, out bmpSrc))
            {
                // Returns null when the name is absent. A resource of a non-Bitmap type makes the
                // cast throw.
                var bitmap = (Bitmap)_manager.GetObject(imageResourceName, System.Globalization.CultureInfo.InvariantCulture);

                if (bitmap == null)
                {
                    return null;
                }

                var ms = new MemoryStream();
                // PNG is lossless and keeps the alpha channel, so transparency survives the round
                // trip into WPF.
                bitmap.Save(ms, ImageFormat.Png);
                // The decoder must read from the start of the data that was just written.
                ms.Seek(0, SeekOrigin.Begin);

                bmpSrc = CreateBitmapSourceFromBitmap(ms);

                _bitmaps[imageResourceName] = bmpSrc;
            }

            return bmpSrc;
        }

        private BitmapSource CreateBitmapSourceFromBitmap(Stream stream)
        {
            // OnLoad reads all pixels during decoding, so the result no longer depends on the
            // stream.
            var bitmapDecoder = BitmapDecoder.Create(stream, BitmapCreateOptions.PreservePixelFormat | BitmapCreateOptions.IgnoreColorProfile, BitmapCacheOption.OnLoad);
            // A PNG stream holds one frame, and Single throws if the decoder yields any other
            // count.
            BitmapSource bitMapSource = bitmapDecoder.Frames.Single();
            WriteableBitmap writable = new WriteableBitmap(bitMapSource);
            // Freezing makes the cached bitmap immutable, so it can be shared and used from other
            // threads.
            writable.Freeze();
            return writable;
        }

    }
}
