using System;
using System.Collections.Generic;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Defines a storage which touses "non-volatile" memory.
    /// </summary>
    public interface IScriptStorageService : IService
    {
        /// <summary>
        /// Determines whether the script with the given identifier exists in <see cref="IScriptStorageService" />.
        /// The script must exist and the script must be currently unlocked. Always returns <see langword="false" /> if CDSID is no owner of the script.
        /// </summary>
        /// <param name="clientId">The CDS ID.</param>
        /// <param name="scriptName">The identifier.</param>
        bool HasScript(Guid clientId, string scriptName);

        /// <summary>
        /// Determines whether the [has method script] [the specified identifier].
        /// </summary>
        /// <param name="clientId">The CDS ID.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <returns></returns>
        bool HasMethod(Guid clientId, string methodName);

        /// <summary>
        /// Determines whether [has job method script] [the specified identifier].
        /// </summary>
        /// <param name="clientId">The CDS ID.</param>
        /// <param name="jobName">Name of the method.</param>
        /// <returns></returns>
        bool HasJob(Guid clientId, string jobName);

        /// <summary>
        /// Determines whether [can delete script] [the specified identifier].
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <param name="scriptName">Name of the script.</param>
        /// <returns></returns>
        bool CanDeleteScript(string clientId, string scriptName);

        /// <summary>
        /// Determines whether [can delete method script] [the specified method name].
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <returns></returns>
        bool CanDeleteMethod(string clientId, string methodName);

        /// <summary>
        /// Determines whether [can delete job method script] [the specified job name].
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <param name="jobName">Name of the job.</param>
        /// <returns></returns>
        bool CanDeleteJob(string clientId, string jobName);

        /// <summary>
        /// Gets scriptname from the specified script.
        /// </summary>
        /// <param name="scriptName">The script name.</param>
        /// <returns>
        /// An <see cref="IScriptDescription" /> object which will be represented to the user.
        /// </returns>
        IScriptDescription GetScript(string scriptName);

        /// <summary>
        /// Gets the method.
        /// </summary>
        /// <param name="methodName">The method identifier.</param>
        /// <returns>An <see cref="IMethodDescription" /> object which will be represented to the user.</returns>
        IMethodDescription GetMethod(string methodName);

        /// <summary>
        /// Gets all stored scriptnames.
        /// </summary>
        /// <returns>
        /// The stored scriptnames as <see cref="IEnumerable{String}" />.
        /// </returns>
        IEnumerable<string> GetAllStoredScriptNames();

        /// <summary>
        /// Gets all stored method script names.
        /// </summary>
        /// <returns>
        /// All stored method script names.
        /// </returns>
        IEnumerable<string> GetAllStoredMethodNames();

        /// <summary>
        /// Gets all stored method script names. The method scripts with name validation.
        /// </summary>
        /// <param name="containsScriptNames">if set to <c>true</c> [contains script names].</param>
        /// <returns>
        /// All stored method script names.
        /// </returns>
        IEnumerable<string> GetAllStoredMethodNames(bool containsScriptNames);

        /// <summary>
        /// Gets all stored job script names.
        /// </summary>
        /// <returns>
        /// All stored job script names.
        /// </returns>
        IEnumerable<string> GetAllStoredJobNames();

        /// <summary>
        /// Creates a method script from origin script.
        /// </summary>
        /// <param name="scriptName">Name of the script.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <returns></returns>
        void CreateMethod(string scriptName, string methodName);

        /// <summary>
        /// Copies the specified method file.
        /// </summary>
        /// <param name="sourceMethodName">Name of the source method.</param>
        /// <param name="destinationMethodName">Name of the destination method.</param>        
        void CopyMethod(string sourceMethodName, string destinationMethodName);

        /// <summary>
        /// Saves the specified method description.
        /// </summary>
        /// <param name="methodDescription">The method description.</param>
        void SaveMethod(IMethodDescription methodDescription);

        /// <summary>
        /// Deletes the method script with the given file name from this <see cref="IScriptStorageService" />.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        void DeleteMethod(string methodName);

        /// <summary>
        /// Creates the job.
        /// </summary>
        /// <param name="methodName">Name of the method which should be assigned to the job.</param>
        /// <param name="jobName">Name of the job.</param>
        /// <returns></returns>
        void CreateJob(string methodName, string jobName);

        /// <summary>
        /// Gets the job.
        /// </summary>
        /// <param name="jobName">Name of the job.</param>
        /// <returns></returns>
        IJobDescription GetJob(string jobName);

        /// <summary>
        /// Moves a job to a new location.
        /// </summary>
        /// <param name="jobName">Name of the job.</param>
        /// <param name="desiredIndex">Index of the desired.</param>
        void MoveJob(string jobName, int desiredIndex);

        /// <summary>
        /// Saves the specified job description.
        /// </summary>
        /// <param name="jobDescription">The job description.</param>
        void SaveJob(IJobDescription jobDescription);

        /// <summary>
        /// Deletes the job method script with the given file name from this <see cref="IScriptStorageService" />.
        /// </summary> 
        /// <param name="jobName">The job name.</param>
        void DeleteJob(string jobName);

        /// <summary>
        /// Copies the specified job file.
        /// </summary>
        /// <param name="sourceJobName">Name of the source method.</param>
        /// <param name="destinationJobName">Name of the destination method.</param>        
        void CopyJob(string sourceJobName, string destinationJobName);

        /// <summary>
        /// Gets the sample queue.
        /// </summary>
        /// <returns>Returns all jobs contained in the sample queue.</returns>
        IEnumerable<string> GetJobQueue();

        /// <summary>
        /// Imports the USB script files.
        /// </summary>
        /// <returns></returns>
        IEnumerable<string> GetScriptFilesOnUsbDisk();

        /// <summary>
        /// Imports the script file as script.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        void ImportScriptFile(string fileName);

        /// <summary>
        /// Imports the script xml as script.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="scriptXml">The script XML.</param>
        /// <returns></returns>
        string ImportScriptXml(string name, string scriptXml);

        /// <summary>
        /// Deletes the script file with the given file name from this <see cref="IScriptStorageService" />
        /// </summary>
        /// <param name="scriptName">The script name.</param>
        void DeleteScript(string scriptName);
    }
}
