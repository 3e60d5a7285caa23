/*
 * Keeps scripts as files in one directory, each named by a caller's name plus a fixed extension,
 * and serves them through IScriptStore. Every public operation first turns a name into a path with
 * BuildFilePath, which rejects names that resolve outside the directory. The work then runs under
 * one static lock, so calls from all instances in the process go one at a time. Save removes an
 * existing file through Delete before writing, and Load checks the name against GetFileNames
 * before reading through TryReadXmlText. Load, Save and Copy throw PalInvalidResourceException for
 * a missing directory or file, while list, delete and copy I/O errors are only logged.
 */
namespace Telbezo.Palplus.Scheduler.JobExecution
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using NLog;

    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.SchedulerInterface;


    internal class StorageAccess : IScriptStore
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetLogger(typeof(StorageAccess).FullName);
        
        /// <summary>
        /// Static, so one lock covers every instance in the process, even instances that point at
        /// different directories.
        /// </summary>
        private static readonly object syncObject = new object();
        /// <summary>
        /// Appended to names as is, with no separator added, and also used in the "*" + extension
        /// search pattern of GetFileNames.
        /// </summary>
        private readonly string fileExtension;
        private readonly string storageDirectory;


        /// <summary>
        /// Initializes a new instance of the <see cref="StorageAccess"/> class.
        /// </summary>
        /// <param name="storageDirectory">The storage directory.</param>
        /// <param name="fileExtension">The file extension.</param>
        public StorageAccess(string storageDirectory, string fileExtension)
        {
            if (string.IsNullOrEmpty(storageDirectory))
            {
                throw new ArgumentException("storageDirectory");
            }
            if (string.IsNullOrEmpty(fileExtension))
            {
                throw new ArgumentException("fileExtension");
            }

            this.storageDirectory = storageDirectory;
            this.fileExtension = fileExtension;

            // A failure here is only logged and the instance is still built. Each later method
            // checks on every call that the directory exists.
            try
            {
                if (!Directory.Exists(storageDirectory))
                {
                    Directory.CreateDirectory(storageDirectory);
                }
            }
            catch (IOException exception)
            {
                var message = string.Format(CultureInfo.InvariantCulture, "Error while creating storage Directories");
                logger.WarnException(message, exception);
            }
            catch (UnauthorizedAccessException exception)
            {
                var message = string.Format(CultureInfo.InvariantCulture, "Error while creating storage Directories");
                logger.WarnException(message, exception);
            }
            
        }

        /// <summary>
        /// Try to read the XML text from the given file path. 
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="xmlText">On success the xmlText is filled with the content of the file. Else a empty string.</param>
        /// <returns>
        /// True document was read successful. Otherwise false.
        /// </returns>
        private bool TryReadXmlText(string path, out string xmlText)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("path");
            }

            // Assigned before the try so the out parameter holds a value on every path, including
            // when an exception is caught.
            xmlText = string.Empty;
            bool fileRead = false;

            try
            {
                lock (syncObject)
                {
                    logger.Debug("reading file {0}.", path);
                    // With Encoding.UTF8 the reader also detects a byte order mark and leaves it
                    // out of the returned text.
                    using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
                    {
                        xmlText = reader.ReadToEnd();
                        reader.Close();
                    }
                }

                // Set only after the read finished without an exception.
                fileRead = true;
            }
            catch (IOException exception)
            {
                var message = string.Format(CultureInfo.InvariantCulture, "Error while reading file {0}.", path);
                logger.WarnException(message, exception);
            }
            catch (UnauthorizedAccessException exception)
            {
                var message = string.Format(CultureInfo.InvariantCulture, "Error while reading file {0}.", path);
                logger.WarnException(message, exception);
            }

            return fileRead;
        }



        /// <summary>
        /// Gets the file names.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetFileNames()
        {
            // A missing directory yields an empty list rather than an error.
            if (!Directory.Exists(this.storageDirectory))
            {
                return new List<string>();
            }

            try
            {
                lock (syncObject)
                {
                    List<String> filePaths = new List<string>();
                    // GetFiles returns a full array, so the file system is read inside the lock.
                    // The deferred Select only strips paths, for example "store\job1.xml" becomes
                    // "job1".
                    filePaths.AddRange(Directory.GetFiles(this.storageDirectory, "*" + this.fileExtension));
                    return filePaths.Select(path => Path.GetFileNameWithoutExtension(path));
                }
            }
            catch (IOException exception)
            {
                var message = string.Format(CultureInfo.InvariantCulture, "Error while getting filenames to update mehtod cache.");
                logger.WarnException(message, exception);
            }
            catch (UnauthorizedAccessException exception)
            {
                var message = string.Format(CultureInfo.InvariantCulture, "Error while getting filenames to update mehtod cache.");
                logger.WarnException(message, exception);
            }

            // Reached only after one of the exceptions above was logged.
            return new List<string>();
        }

        /// <summary>
        /// Loads the specified fileName.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        /// <exception cref="Telbezo.Palplus.Base.Exceptions.PalResourceNotAvailableException"></exception>
        /// <exception cref="Telbezo.Palplus.Base.Exceptions.PalInvalidResourceException"></exception>
        public string Load(String fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("fileName");
            }

            // The lock is a Monitor and re-entrant, so the nested locks in GetFileNames and
            // TryReadXmlText run on the same thread without blocking.
            lock (syncObject)
            {
                if (!Directory.Exists(storageDirectory))
                {
                    throw new PalInvalidResourceException("File does not exists.");
                }

                // Throws ArgumentException when the name resolves outside the storage directory.
                string filePath = this.BuildFilePath(fileName);

                if (!File.Exists(filePath))
                {
                    throw new PalInvalidResourceException("File does not exists.");
                }

                string xmlText;

                // The name must also appear in the directory listing, compared without the
                // extension. For example "job1" matches the entry taken from job1 plus the
                // extension. A failed read also falls through to the throw below.
                if (this.GetFileNames().Contains(fileName) && this.TryReadXmlText(filePath, out xmlText))
                {
                    return xmlText;
                }

                // Reached when the name is not listed or the read failed.
                throw new PalResourceNotAvailableException("There is no script with the given name.");
            }
        }

        /// <summary>
        /// Saves the specified file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="content">The content.</param>
        /// <exception cref="System.ArgumentNullException">fileName</exception>
        /// <exception cref="Telbezo.Palplus.Base.Exceptions.PalInvalidResourceException">content</exception>
        public void Save(String fileName, String content)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }

            if (string.IsNullOrEmpty(content))
            {
                throw new ArgumentNullException("content");
            }

            logger.Debug(string.Format("Save(..)"));

            // Built before the lock, so a name that escapes the directory throws ArgumentException
            // before the file system is touched.
            string filePath = this.BuildFilePath(fileName);
            lock (syncObject)
            {
                // A missing folder makes Save throw without writing.
                if (!Directory.Exists(this.storageDirectory))
                {
                    throw new PalInvalidResourceException(string.Format("Storage directory {0} does not exists.", this.storageDirectory));
                }

                // Delete clears a read-only flag before removing the file. Its own errors are only
                // logged, so the write below may still fail and be reported.
                if (File.Exists(filePath))
                {
                    this.Delete(fileName);
                }

                try
                {
                    // The false argument truncates any existing file. Encoding.UTF8 makes the
                    // writer emit a byte order mark, which the reader in TryReadXmlText skips.
                    using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.UTF8))
                    {
                        sw.Write(content);
                        sw.Close();
                    }
                }
                catch (IOException exception)
                {
                    var message = string.Format(CultureInfo.InvariantCulture, "Error while writing file: {0}", filePath);
                    logger.WarnException(message, exception);
                    // Write failures, unlike read and delete failures, reach the caller as
                    // PalInvalidResourceException carrying the original message.
                    throw new PalInvalidResourceException(string.Format("IO Exception: {0}", exception.Message));
                }
                catch (UnauthorizedAccessException exception)
                {
                    var message = string.Format(CultureInfo.InvariantCulture, "Error while writing file: {0}", filePath);
                    logger.WarnException(message, exception);
                    throw new PalInvalidResourceException(string.Format("UnauthorizedAccessException: {0}", exception.Message));
                }
            }
        }

        /// <summary>
        /// Deletes the specified file name.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <exception cref="System.ArgumentException"></exception>
        public void Delete(String fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("fileName");
            }

            string filePath = this.BuildFilePath(fileName);

            lock (syncObject)
            {
                // A missing directory or file counts as already deleted, so Delete returns quietly
                // and repeated calls do no harm.
                if (!Directory.Exists(this.storageDirectory))
                {
                    return;
                }

                if (!File.Exists(filePath))
                {
                    return;
                }
                try
                {
                    FileInfo fileInfo = new FileInfo(filePath);
                    // File.Delete refuses a read-only file, so the flag is cleared first and every
                    // other attribute is kept.
                    if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        fileInfo.Attributes = fileInfo.Attributes & ~FileAttributes.ReadOnly;
                    }

                    // Any error here is logged and swallowed. Save relies on that and then tries
                    // to write anyway.
                    File.Delete(filePath);
                }
                catch (IOException exception)
                {
                    var message = string.Format(CultureInfo.InvariantCulture, "Error while deleting method: {0}", filePath);
                    logger.WarnException(message, exception);
                }
                catch (UnauthorizedAccessException exception)
                {
                    var message = string.Format(CultureInfo.InvariantCulture, "Error while deleting method: {0}", filePath);
                    logger.WarnException(message, exception);
                }
            }
        }

        /// <summary>
        /// Copies the specified source file name.
        /// </summary>
        /// <param name="sourceFileName">Name of the source file.</param>
        /// <param name="destinationFileName">Name of the destination file.</param>
        /// <exception cref="System.ArgumentNullException">
        /// sourceFileName
        /// or
        /// destinationFileName
        /// </exception>
        /// <exception cref="Telbezo.Palplus.Base.Exceptions.PalInvalidResourceException"></exception>
        public void Copy(string sourceFileName, string destinationFileName)
        {
            if (string.IsNullOrEmpty(sourceFileName))
            {
                throw new ArgumentNullException("sourceFileName");
            }

            if (string.IsNullOrEmpty(destinationFileName))
            {
                throw new ArgumentNullException("destinationFileName");
            }

            // The source name goes through BuildFilePath unchanged, so the fixed extension is
            // appended after whatever the name already holds.
            string sourceFilePath = this.BuildFilePath(sourceFileName);
            // Takes the second dot-separated part of the source name. For example, a source
            // "job1.v2" gives "v2", and the destination "copy" becomes "copy.v2" plus the fixed
            // extension.
            var sourceFileExtension = sourceFileName.Split('.').ElementAt(1);
            String destinationFilePath = this.BuildFilePath(destinationFileName + "." + sourceFileExtension);

            lock (syncObject)
            {
                if (!Directory.Exists(this.storageDirectory))
                {
                    throw new PalInvalidResourceException(string.Format("Storage directory {0} does not exists.", this.storageDirectory));
                }

                if (!File.Exists(sourceFilePath))
                {
                    throw new PalInvalidResourceException(string.Format("File {0} does not exists.", sourceFilePath));
                }

                // Copy never overwrites. An existing destination is reported before any copying is
                // attempted.
                if (File.Exists(destinationFilePath))
                {
                    throw new PalInvalidResourceException(string.Format("File {0} already exists.", destinationFilePath));
                }

                try
                {
                    // File.Copy without the overwrite argument also fails if the destination
                    // appears between the check above and this call, since another process is not
                    // held back by the lock.
                    File.Copy(sourceFilePath, destinationFilePath);
                    FileInfo fileInfo = new FileInfo(destinationFilePath);
                    // The new file can carry the source's read-only flag, so the flag is cleared
                    // to leave the copy writable for later Save or Delete calls.
                    if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        fileInfo.Attributes = fileInfo.Attributes & ~FileAttributes.ReadOnly;
                    }
                }
                catch (IOException exception)
                {
                    // Failures while copying are logged but not rethrown, so the caller sees Copy
                    // return normally.
                    var message = string.Format(CultureInfo.InvariantCulture, "Error while copying method {0} to {1}", sourceFilePath, destinationFilePath);
                    logger.WarnException(message, exception);
                }
                catch (UnauthorizedAccessException exception)
                {
                    var message = string.Format(CultureInfo.InvariantCulture, "Error while copying method {0} to {1}", sourceFilePath, destinationFilePath);
                    logger.WarnException(message, exception);
                }
            }
        }

        /// <summary>
        /// Builds the file path.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        private string BuildFilePath(String fileName)
        {
            // The fixed extension is added to the name here, so callers pass bare names
            // everywhere.
            string filePath = Path.Combine(this.storageDirectory, fileName + this.fileExtension);

            // Both sides are resolved to full paths so that relative directories and ".." segments
            // compare on equal terms.
            string basePath = Path.GetFullPath(this.storageDirectory);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                // The trailing separator keeps a sibling folder from matching as a prefix. For
                // example, a base of "C:\store" alone would accept "C:\store2\x", but "C:\store\"
                // does not.
                basePath += Path.DirectorySeparatorChar;
            }

            // Case is ignored, matching file systems that ignore case. A name such as
            // "..\other\job" resolves outside the base and is rejected.
            if (!Path.GetFullPath(filePath).StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("fileName");
            }

            return filePath;
        }
    }
}
