using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// A very basic script storage.
    /// </summary>
    public interface IScriptStore
    {
        /// <summary>
        /// Gets the file names.
        /// </summary>
        /// <returns></returns>
        IEnumerable<string> GetFileNames();

        /// <summary>
        /// Loads the named script.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        string Load(string fileName);

        /// <summary>
        /// Saves the content under the given name.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="content">The content.</param>
        void Save(string fileName, string content);

        /// <summary>
        /// Deletes the named script.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        void Delete(string fileName);

        /// <summary>
        /// Copies a script file.
        /// </summary>
        /// <param name="sourceFileName">Name of the source file.</param>
        /// <param name="destinationFileName">Name of the destination file.</param>
        void Copy(string sourceFileName, string destinationFileName);
    }
}
