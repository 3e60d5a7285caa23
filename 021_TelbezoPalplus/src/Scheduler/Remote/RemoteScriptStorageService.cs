using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusApi.Exceptions;

using ScriptStorageException = Telbezo.Palplus.PalPlusApi.Exceptions.ScriptStorageException;
using System.ServiceModel;
using Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice;
using System.ServiceModel.Channels;

namespace Telbezo.Palplus.Scheduler.Remote
{
    /// <summary>
    ///   Representing a remote storage service.
    /// </summary>
    public class RemoteScriptStorageService : RemoteServiceBase, IScriptStorageService
    {
        private Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice.PalPlusSchedulerWebserviceSoapClient soapClient;

        private bool disposed;
        private readonly IMachineRemoteService remoteService;
        private bool connected;
        private Uri connectedEndpoint;
        private readonly ITransportFactory transportFactory;
        private readonly Binding binding;

        /// <summary>
        ///   Constructor for a remote storage service.
        /// </summary>
        /// <param name="remoteService"> Remote service to be used. </param>
        public RemoteScriptStorageService(IMachineRemoteService remoteService)
        {
            if (remoteService == null)
            {
                throw new ArgumentNullException("remoteService");
            }

            this.remoteService = remoteService;
            transportFactory = remoteService.TransportFactory;
            binding = transportFactory.CreateBinding();

            // The subscription is never removed in the shown code, so the remote service keeps
            // this instance alive for as long as it lives.
            this.remoteService.ConnectionStateChanged += HandleConnectionStateChanged;
        }

        /// <summary>
        /// Any state other than Disconnected, or a Connected event that does not come from
        /// Disconnected, leaves the connected flag as it is.
        /// </summary>
        private void HandleConnectionStateChanged(object sender, ConnectionStateEventArgs e)
        {
            // Connects the scheduler service only on the transition from disconnected to connected.
            if ((e.State == ConnectionState.Connected) && (e.PreviousState == ConnectionState.Disconnected))
            {
                // The endpoint is read from the remote service at event time rather than from the
                // event arguments.
                ConnectSchedulerService(remoteService.ConnectedEndpoint);
            }
            else if (e.State == ConnectionState.Disconnected)
            {
                // Only the flag is reset here; the proxy object stays assigned, and the next
                // connect replaces it with a new one.
                connected = false;
            }
        }

        private void ConnectSchedulerService(Uri endPoint)
        {
            // Guards against opening a second proxy when the service is already marked connected,
            // for example after Connect was called first.
            if (IsConnected == false)
            {
                // The transport factory builds the service URI from the host and port of the
                // instrument connection plus the fixed service name.
                var storageEndpoint = remoteService.TransportFactory.GetEndpointUri(
                    endPoint.Host, endPoint.Port, "PalPlusSchedulerWebservice");
                OpenProxy(storageEndpoint);
                // The flag is set only after OpenProxy returns, so a failure while building the
                // proxy leaves the service disconnected.
                connected = true;
            }
        }

        private Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice.PalPlusSchedulerWebserviceSoapClient ClientProxy
        {
            get { return soapClient; }
            set { soapClient = value; }
        }

        #region RemoteServiceBase

        /// <summary>
        ///   Gets the endpoint that should be considered connected. This means address and port number.
        /// </summary>
        public override Uri ConnectedEndpoint
        {
            get { return connectedEndpoint; }
        }

        /// <summary>
        ///   Opens the client proxy.
        /// </summary>
        /// <param name="endpoint"> Endpoint of the service. </param>
        protected internal override void OpenProxy(Uri endpoint)
        {
            // The binding comes from the transport factory at construction, so every proxy opened
            // here uses the same transport settings.
            ClientProxy =
                new Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice.PalPlusSchedulerWebserviceSoapClient(binding,
                    new EndpointAddress(endpoint));
            // ConnectedEndpoint reports the last endpoint opened here; it is not cleared on
            // disconnect and is not set by Connect.
            connectedEndpoint = endpoint;
        }

        /// <summary>
        ///   Closes the client proxy.
        /// </summary>
        protected internal override void CloseProxy()
        {
            var proxy = ClientProxy;
            // Closing an aborted or faulted channel throws; those two cases are ignored so that
            // closing never fails for a dead channel.
            try
            {
                if (proxy != null)
                {
                    proxy.Close();
                }
            }
            catch (CommunicationObjectAbortedException)
            {
            }
            catch (CommunicationObjectFaultedException)
            {
            }
        }

        /// <summary>
        ///   Connects to a remote endpoint
        /// </summary>
        public void Connect()
        {
            // The instrument connection must already be up, because the host and port are taken
            // from it.
            if (remoteService.IsConnected == false)
            {
                throw new PalInvalidOperationException(
                    "RemoteService has to be connected before the scheduler connects to the endpoint.");
            }

            if (connected == false)
            {
                var endPoint = remoteService.ConnectedEndpoint;
                var uri =
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "http://{0}:{1}/{2}",
                        endPoint.Host,
                        endPoint.Port,
                        "PalPlusSchedulerWebservice"
                    );

                // Unlike OpenProxy, this path uses the named client endpoint configuration from
                // the application config for its binding.
                var endPointConfiguration = "PalPlusSchedulerWebserviceSoap";

                ClientProxy =
                    new Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice.PalPlusSchedulerWebserviceSoapClient(
                        endPointConfiguration, uri);

                // Calling Connect again while connected does nothing, so the first proxy stays in
                // use.
                connected = true;
            }
        }

        /// <summary>
        ///   Returns true, if the service is connected to a remote endpoint.
        /// </summary>
        public override bool IsConnected
        {
            get { return connected; }
        }

        #endregion

        /// <summary>
        ///   Store a script on the device.
        /// </summary>
        /// <param name="scriptToStore"> The script description to store. </param>
        public void Store(IScriptDescription scriptToStore)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   Remove a script from the cycle scripts.
        /// </summary>
        /// <param name="scriptToRemove"> Name of the script to be removed. </param>
        public bool RemoveCycleScript(string scriptToRemove)
        {
            throw new NotImplementedException();
        }

        public bool RemoveMethodScript(string scriptToRemove)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   Gets the method named <paramref name="methodName" />.
        /// </summary>
        /// <param name="methodName"> The name of the method. </param>
        /// <returns> IScriptDescription with the method informations. </returns>
        public IScriptDescription GetMethodScript(string methodName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   Gets all script names stored on the device.
        /// </summary>
        public IEnumerable<string> AllStoredScriptNames
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        ///   Gets all stored method names on the device.
        /// </summary>
        public IEnumerable<string> AllStoredMethodNames
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Tells whether there is a matching script
        /// </summary>
        /// <param name="cdsId">Id of the client desktop software</param>
        /// <param name="scriptName">name of the script assigned by the user</param>
        /// <param name="version">The version of the script, keep version string, blanks are handled as "0.0"</param>
        /// <returns>True= script exists, false= script does not exist</returns>
        public bool HasScript(string cdsId, string scriptName, string version)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Tells whether there is a script with the given name
        /// </summary>
        /// <param name="cdsId">Id of the client desktop software</param>
        /// <param name="scriptName">name of the script assigned by the user</param>
        /// <returns>True= script exists, false= script does not exist</returns>
        public bool HasScript(string cdsId, string scriptName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   Tells, whether there is a script with the given name.
        /// </summary>
        /// <param name="clientId">the name of the client with the script</param>
        /// <param name="scriptName">The name of the script.</param>
        public bool HasScript(Guid clientId, string scriptName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   Tells, whether there is a method with the given name.
        /// </summary>
        /// <param name="clientId">the name of the client with the method</param>
        /// <param name="methodName">The name of the method.</param>
        public bool HasMethod(Guid clientId, string methodName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   Tells, whether there is a job with the given name.
        /// </summary>
        /// <param name="clientId">the name of the client with the job</param>
        /// <param name="jobName">The name of the job.</param>
        public bool HasJob(Guid clientId, string jobName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   Tells whether there is a job that is using the script with the given name and the given client id
        /// </summary>
        /// <param name="clientId">id of the client desktop software</param>
        /// <param name="scriptName">name of the script assigned by the user</param>
        /// <returns>True, if the script can be deleted.</returns>
        public bool CanDeleteScript(string clientId, string scriptName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   Tells whether there is a job or script that is using the method with the given name and the given client id
        /// </summary>
        /// <param name="clientId">id of the client desktop software</param>
        /// <param name="methodName">name of the method assigned by the user</param>
        /// <returns>True, if the method can be deleted.</returns>
        public bool CanDeleteMethod(string clientId, string methodName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   Tells whether there is a job that is using the script with the given name and the given client id
        /// </summary>
        /// <param name="clientId">id of the client desktop software</param>
        /// <param name="jobName">name of the script assigned by the user</param>
        /// <returns>True, if the job can be deleted.</returns>
        public bool CanDeleteJob(string clientId, string jobName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   Gets script stored in the script directory on the device.
        /// </summary>
        /// <param name="scriptName"> The name of the script. </param>
        /// <returns> Script stored on the device. </returns>
        public IScriptDescription GetScript(string scriptName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   Gets method stored in the script directory on the device.
        /// </summary>
        /// <param name="methodName"> The name of the method. </param>
        /// <returns> Method stored on the device. </returns>
        public IMethodDescription GetMethod(string methodName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   extern API for deleting scripts
        /// </summary>
        /// <param name="clientId">the client id of the client desktop software</param>
        /// <param name="scriptName">the name of the script as assigned by the user</param>
        /// <param name="version">the version of the script. Keep string, if script is not versioned => blank will be treated as "0.0"</param>
        public void DeleteScript(string clientId, string scriptName, string version)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets all names of stored scripts.
        /// </summary>
        /// <returns>List of script names.</returns>
        public IEnumerable<string> GetAllStoredScriptNames()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets all names of stored methods.
        /// </summary>
        /// <returns>List of method names.</returns>
        public IEnumerable<string> GetAllStoredMethodNames()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets names of all stored jobs.
        /// </summary>
        /// <returns>List of job names.</returns>
        public IEnumerable<string> GetAllStoredJobNames()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Creates the method.
        /// </summary>
        /// <param name="scriptName">Name of the script.</param>
        /// <param name="methodName">Name of the method.</param>
        public void CreateMethod(string scriptName, string methodName)
        {
            throw new NotImplementedException();
        }

        /// <summary> 
        /// Copies the method.
        /// </summary>
        /// <param name="sourceMethodName">local scriptname, guid:scriptname or CDSID:scriptname</param>
        /// <param name="destinationMethodName">name of the copied script without ID</param>
        /// <exception cref="ScriptStorageException">
        /// Source method <paramref name="sourceMethodName" /> does not exist
        /// or
        /// Destination method <paramref name="destinationMethodName" /> already exists
        /// </exception>
        public void CopyMethod(string sourceMethodName, string destinationMethodName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Deletes the specified given method.
        /// </summary>
        /// <param name="methodName">Full name of the method.</param>
        public void DeleteMethod(string methodName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Create a job with the given name and with the given method.
        /// The name has to be checked for duplicates and must be invalid for use as file name. a job name must not contain a path
        /// </summary>
        /// <param name="methodName">local scriptname, guid:scriptname or CDSID:scriptname</param>
        /// <param name="jobName">local job name</param>
        /// <exception cref="ScriptStorageException">
        /// Path was used for job name.
        /// or
        /// Method or job name was already used.
        /// </exception>
        public void CreateJob(string methodName, string jobName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Get a job from the job collection.
        /// </summary>
        /// <param name="jobName">local, guid:query or cdsid:query</param>
        /// <exception cref="ScriptStorageException">Job does not exist</exception>
        public IJobDescription GetJob(string jobName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Move a job to a position in the job queue.
        /// </summary>
        /// <param name="jobName">name of the job to move</param>
        /// <param name="desiredIndex">the desired new position of the job</param>
        public void MoveJob(string jobName, int desiredIndex)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Updates the job.
        /// </summary>
        /// <param name="jobDescription">The job description.</param>
        public void SaveJob(IJobDescription jobDescription)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Deletes the job in stored job list.
        /// </summary>
        /// <param name="jobName">Name of the job to delete.</param>     
        public void DeleteJob(string jobName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Copies a job.
        /// </summary>
        /// <param name="sourceJobName">local, guid:query or cdsid:query</param>
        /// <param name="destinationJobName">local</param>
        /// <exception cref="ScriptStorageException">
        /// No job with name <paramref name="sourceJobName" /> could be found.
        /// or
        /// A path is only allowed for queries to the source.
        /// or
        /// A job with name <paramref name="destinationJobName" /> already exists.
        /// </exception>
        public void CopyJob(string sourceJobName, string destinationJobName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the job queue.
        /// </summary>
        /// <returns>Array of job names.</returns>
        public IEnumerable<string> GetJobQueue()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Get collections of script files found on an attached USB storage device.
        /// </summary>
        /// <remarks>Scripts includes job, method and cycle script files.</remarks>
        /// <returns>Collection of script name.</returns>
        public IEnumerable<string> GetScriptFilesOnUsbDisk()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Import a script from a file on a storage device to the internal storage.
        /// </summary>
        /// <remarks>Internal storage is the service API /media/LocalScript.</remarks>
        /// <param name="fileName">The file to be imported.</param>
        public void ImportScriptFile(string fileName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Import a script defined in xml string and store it to the internal storage.
        /// </summary>
        /// <remarks>Internal storage is the service API /media/LocalScript.</remarks>
        /// <param name="scriptName">Script name.</param>
        /// <param name="scriptXml">The description for the script.</param>
        public void ImportScriptXml(string scriptName, string scriptXml)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Deletes the script from script storage.
        /// </summary>
        /// <remarks>Internal storage is the service API /media/LocalScript.</remarks>
        /// <param name="scriptName">Script name.</param>
        public void DeleteScript(string scriptName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Sets the job queue.
        /// </summary>
        /// <param name="jobQueue">The job queue.</param>
        public void SetJobQueue(IEnumerable<string> jobQueue)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Save a method description back into scirpt storage.
        /// </summary>
        /// <param name="methodDescription">The method description.</param>
        /// <exception cref="ScriptStorageException">Method with name <paramref name="methodDescription" /> does not exist.</exception>
        public void SaveMethod(IMethodDescription methodDescription)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Deletes all methods on script storage.
        /// </summary>
        public void DeleteAllMethods()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///   Checks whether there is at least space for one more script
        /// </summary>
        public bool HasSpaceForOneScript()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Get all stored script names (without version)
        /// need the cdsId because the name is not unique 
        /// </summary>
        /// <param name="cdsId">id of the client desktop software</param>
        /// <returns>list of script names</returns>
        public IEnumerable<string> GetAllStoredScriptNames(string cdsId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Get all versions of the given script
        /// (if no versions exist: return only one version in the list)
        /// </summary>
        /// <param name="cdsId">id of the client desktop software</param>
        /// <param name="scriptName">name of the script without version</param>
        /// <returns>List of all version</returns>
        public IEnumerable<string> GetAllStoredVersions(string cdsId, string scriptName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Free resources
        /// </summary>
        public void Dispose()
        {
            // Follows the standard dispose pattern; the finalizer suppression is harmless even
            // though no finalizer is shown.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposed == false)
            {
                // Unlike CloseProxy, this calls Close directly, so an aborted or faulted channel
                // can throw out of Dispose.
                if (disposing && ClientProxy != null)
                {
                    ClientProxy.Close();
                }
                // Set even when no proxy exists, so repeated Dispose calls are no-ops.
                disposed = true;
            }
        }

        /// <summary>
        /// Gets all stored method names on the device.
        /// </summary>
        /// <param name="containsScriptNames"> true, if the method name collection also contains script names. </param>
        public IEnumerable<string> GetAllStoredMethodNames(bool containsScriptNames)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Explicit implementation: callers using the interface reach this string-returning
        /// overload, not the public void one.
        /// </summary>
        string IScriptStorageService.ImportScriptXml(string name, string scriptXml)
        {
            throw new NotImplementedException();
        }
    }
}
