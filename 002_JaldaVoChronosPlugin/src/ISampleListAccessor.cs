using System.Collections.Generic;

namespace JaldaVo.Chronos.Plugin
{
    public interface ISampleListAccessor
    {
        string DefaultMethodPath { get; }
        string DefaultSampleListPath { get; }

        /// <summary>
        /// Saves current content into file.
        /// </summary>
        void Save(string filename);

        void Load(string filename);

        IEnumerable<ISampleListLine> Lines { get; }

        /// <summary>
        /// The default of -1 lets callers omit the position; the new row is returned.
        /// </summary>
        ISampleListLine Insert(int index = -1);

        void RemoveAt(int index);

        /// <summary>
        /// Pair each BeginUpdate with an EndUpdate, even when the work in between throws.
        /// </summary>
        void BeginUpdate();

        void EndUpdate();

        void Clear();

        /// <summary>
        /// The silent overloads hand strings back to the caller, while the plain Load overloads
        /// return nothing.
        /// </summary>
        IList<string> LoadSilently(string filename);
        void Load(string[] filenames);
        IList<string> LoadSilently(string[] filenames);

        bool IsFocused { get; set; }

        string Name { get; }

        /// <summary>
        /// Closes the representation of this sample list in CHRONOS's
        /// user interface leaving the data present.
        /// </summary>
        /// <returns>True if successful.</returns>
        bool Close();

        /// <summary>
        /// Closes the representation of this sample list in CHRONOS's
        /// user interface discarding the data silently.
        /// </summary>
        void CloseSilently();

        /// <summary>
        /// This is an overload, not an override, so object.Equals and GetHashCode are unaffected.
        /// </summary>
        bool Equals(ISampleListAccessor someAccessor);
    }

    public interface ISampleListLine
    {
        string Method { get; set; }
        Dictionary<string, ICellAccessor> Cells { get; }

        /// <summary>Row is selected.</summary>
        bool IsSelected { get; }
    }
}
