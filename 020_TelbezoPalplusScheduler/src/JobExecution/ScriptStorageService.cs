namespace Telbezo.Palplus.Scheduler.JobExecution
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.SchedulerInterface;

    /// <summary>
    /// The script storage of the local machine: scripts, methods and jobs kept as files in three
    /// folders of a storage directory through <see cref="StorageAccess"/>, and scripts imported
    /// from the folder of the USB disk.
    /// </summary>
    public class ScriptStorageService : IScriptStorageService
    {
        private const string FileExtension = ".xml";

        private readonly StorageAccess scripts;
        private readonly StorageAccess methods;
        private readonly StorageAccess jobs;
        private readonly StorageAccess usbDisk;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptStorageService"/> class.
        /// </summary>
        /// <param name="storageDirectory">The directory holding the Scripts, Methods and Jobs folders.</param>
        /// <param name="usbDiskDirectory">The directory of the USB disk scripts are imported from.</param>
        public ScriptStorageService(string storageDirectory, string usbDiskDirectory)
        {
            if (string.IsNullOrEmpty(storageDirectory))
            {
                throw new ArgumentException("storageDirectory");
            }
            if (string.IsNullOrEmpty(usbDiskDirectory))
            {
                throw new ArgumentException("usbDiskDirectory");
            }

            scripts = new StorageAccess(Path.Combine(storageDirectory, "Scripts"), FileExtension);
            methods = new StorageAccess(Path.Combine(storageDirectory, "Methods"), FileExtension);
            jobs = new StorageAccess(Path.Combine(storageDirectory, "Jobs"), FileExtension);
            usbDisk = new StorageAccess(usbDiskDirectory, FileExtension);
        }

        public bool HasScript(Guid clientId, string scriptName)
        {
            return scripts.GetFileNames().Contains(scriptName);
        }

        public bool HasMethod(Guid clientId, string methodName)
        {
            return methods.GetFileNames().Contains(methodName);
        }

        public bool HasJob(Guid clientId, string jobName)
        {
            return jobs.GetFileNames().Contains(jobName);
        }

        public bool CanDeleteScript(string clientId, string scriptName)
        {
            return scripts.GetFileNames().Contains(scriptName);
        }

        public bool CanDeleteMethod(string clientId, string methodName)
        {
            return methods.GetFileNames().Contains(methodName);
        }

        public bool CanDeleteJob(string clientId, string jobName)
        {
            return jobs.GetFileNames().Contains(jobName);
        }

        public IScriptDescription GetScript(string scriptName)
        {
            throw new NotSupportedException("No script description can be read from a stored script.");
        }

        public IMethodDescription GetMethod(string methodName)
        {
            throw new NotSupportedException("No method description can be read from a stored method.");
        }

        public IEnumerable<string> GetAllStoredScriptNames()
        {
            return scripts.GetFileNames();
        }

        public IEnumerable<string> GetAllStoredMethodNames()
        {
            return methods.GetFileNames();
        }

        public IEnumerable<string> GetAllStoredMethodNames(bool containsScriptNames)
        {
            throw new NotSupportedException("Method names are not validated against script names.");
        }

        public IEnumerable<string> GetAllStoredJobNames()
        {
            return jobs.GetFileNames();
        }

        /// <summary>
        /// A new method starts as a copy of its script.
        /// </summary>
        public void CreateMethod(string scriptName, string methodName)
        {
            if (HasMethod(Guid.Empty, methodName))
            {
                throw new PalInvalidResourceException(string.Format("Method {0} already exists.", methodName));
            }
            methods.Save(methodName, scripts.Load(scriptName));
        }

        public void CopyMethod(string sourceMethodName, string destinationMethodName)
        {
            if (HasMethod(Guid.Empty, destinationMethodName))
            {
                throw new PalInvalidResourceException(string.Format("Method {0} already exists.", destinationMethodName));
            }
            methods.Save(destinationMethodName, methods.Load(sourceMethodName));
        }

        public void SaveMethod(IMethodDescription methodDescription)
        {
            throw new NotSupportedException("No method description can be written to a stored method.");
        }

        public void DeleteMethod(string methodName)
        {
            methods.Delete(methodName);
        }

        public void CreateJob(string methodName, string jobName)
        {
            throw new NotSupportedException("No job can be created without the method's description.");
        }

        public IJobDescription GetJob(string jobName)
        {
            throw new NotSupportedException("No job description can be read from a stored job.");
        }

        public void MoveJob(string jobName, int desiredIndex)
        {
            throw new NotSupportedException("The job queue has no order of its own.");
        }

        public void SaveJob(IJobDescription jobDescription)
        {
            throw new NotSupportedException("No job description can be written to a stored job.");
        }

        public void DeleteJob(string jobName)
        {
            jobs.Delete(jobName);
        }

        public void CopyJob(string sourceJobName, string destinationJobName)
        {
            if (HasJob(Guid.Empty, destinationJobName))
            {
                throw new PalInvalidResourceException(string.Format("Job {0} already exists.", destinationJobName));
            }
            jobs.Save(destinationJobName, jobs.Load(sourceJobName));
        }

        /// <summary>
        /// The queue holds every stored job.
        /// </summary>
        public IEnumerable<string> GetJobQueue()
        {
            return jobs.GetFileNames();
        }

        public IEnumerable<string> GetScriptFilesOnUsbDisk()
        {
            return usbDisk.GetFileNames();
        }

        public void ImportScriptFile(string fileName)
        {
            scripts.Save(fileName, usbDisk.Load(fileName));
        }

        public string ImportScriptXml(string name, string scriptXml)
        {
            scripts.Save(name, scriptXml);
            return name;
        }

        public void DeleteScript(string scriptName)
        {
            scripts.Delete(scriptName);
        }
    }
}
