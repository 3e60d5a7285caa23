/*
 * Implements the driver's scheduler service. It keeps a store of method scripts with their
 * left-head and right-head parameter values, validates them, and loads and saves them as XML. It
 * also collects samples in a local queue through QueueForRun; CreateBatch, StartRun,
 * AddSamplesToRunningBatch and StartCalculateSchedule then turn that queue into a job batch for
 * the processor to run or schedule. Starting a batch needs a connection and an operation lock
 * taken through Lock. A configuration set by SetConfiguration reaches the instrument either at
 * once or when that lock is next acquired. Most public entry points map remote and platform
 * exceptions to driver exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Configuration;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Validation;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Signals;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Serialization;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using NLog;
using ISampleExecutionService = Telbezo.Palplus.SchedulerInterface.Interface.ISampleExecutionService;
using IMethodDefinition = Telbezo.Palplus.Integration.Driver.Scheduled.IMethodDefinition;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    /// <summary>
    /// Gets Driver, GetPalPlusService, CheckConnected and the Raise... error helpers from
    /// ServiceBase. Dispose only detaches the connection handlers that the constructor added.
    /// </summary>
    internal class PalPlusDriverScheduledService : ServiceBase, IPalPlusSchedulerService, IDisposable
    {
        private readonly ISchedulerAdministrationService _schedulerAdministrationService;
        private readonly ISampleExecutionService _sampleExecutionService;
        private readonly IMachineDataService _machineDataService;
        private readonly IMachineControlService _machineControlService;
        /// <summary>
        /// Local copy of the scheduler configuration. GetConfiguration returns it while
        /// disconnected, and Lock writes it to the instrument when an operation lock is newly
        /// acquired.
        /// </summary>
        private readonly SchedulerConfiguration _configuration = new SchedulerConfiguration();
        /// <summary>
        /// Samples waiting for the next batch, each paired with its resolved tray position. The
        /// list doubles as the lock object for all queue work. Where locks nest, it is taken after
        /// _batchProcessingSync and before _jobIdsOfSamplesAddedToRunningBatch.
        /// </summary>
        private readonly List<SampleEntry> _queuedSamples = new List<SampleEntry>();
        /// <summary>
        /// Job ids that AddSamplesToRunningBatch has already handed to a running batch, so they are
        /// skipped on a later add; CreateBatch empties it.
        /// </summary>
        private readonly List<string> _jobIdsOfSamplesAddedToRunningBatch = new List<string>();
        /// <summary>
        /// Set by SetConfiguration and cleared on every driver connect or disconnect. While it is
        /// set, acquiring the operation lock pushes _configuration to the instrument.
        /// </summary>
        private bool _schedulerConfigurationExplicitlySet;
        /// <summary>
        /// Counter behind generated sample ids. It is only changed through Interlocked.Increment
        /// and is not reset here, so ids keep rising across batches.
        /// </summary>
        private int _sampleCounter;
        /// <summary>
        /// Raised once any queued sample's method is marked Overlappable and copied onto the next
        /// batch. It is reset whenever the queue is emptied by CreateBatch, ClearQueue or StopRun.
        /// </summary>
        private bool _queueNeedsOverlapping;
        /// <summary>
        /// Lock type this client believes it holds, None when unlocked. Lock, Unlock and
        /// CheckOperationAccess test it before asking the instrument.
        /// </summary>
        private PalPlusLockType _clientLock;
        /// <summary>
        /// Serializes starting a batch against aborting or stopping, so the running-samples check
        /// and RunBatch cannot interleave with AbortAll or StopAll.
        /// </summary>
        private readonly object _batchProcessingSync = new object();
        private static readonly Logger logger = LogManager.GetLogger(typeof(PalPlusDriverScheduledService).FullName);

        /// <summary>
        /// Time resolution used for schedule calculation when the caller gives none; requested
        /// values below the 30-second minimum on the next line are rejected.
        /// </summary>
        private static readonly TimeSpan DefaultCalculationSchedulerFittingResolution = TimeSpan.FromSeconds(120);
        private static readonly TimeSpan MinCalculationSchedulerFittingResolution = TimeSpan.FromSeconds(30);

        internal IPalPlusDriverInternal Driver
        {
            get { return base.Driver; }
        }

        /// <summary>
        /// Job processor reached through the script API and read anew on each access. Every batch
        /// operation and the four forwarded events go through it.
        /// </summary>
        internal IJobProcessorInternal Processor
        {
            get { return Driver.ScriptApi.JobProcessor; }
        }

        /// <summary>
        /// Subscriptions are passed straight to the processor, so the handler is attached to the
        /// processor itself and removal must use the same delegate.
        /// </summary>
        public event EventHandler<Scheduled.JobEventArgs> JobUpdated
        {
            add { Processor.JobUpdated += value; }
            remove { Processor.JobUpdated -= value; }
        }

        public event EventHandler<JobBatchEventArgs> JobBatchStarted
        {
            add { Processor.JobBatchStarted += value; }
            remove { Processor.JobBatchStarted -= value; }
        }

        public event EventHandler<JobBatchEventArgs> JobBatchCompleted
        {
            add { Processor.JobBatchCompleted += value; }
            remove { Processor.JobBatchCompleted -= value; }
        }

        public event EventHandler<JobBatchTimingUpdatedEventArgs> JobBatchTimingUpdated
        {
            add { Processor.JobBatchTimingUpdate += value; }
            remove { Processor.JobBatchTimingUpdate -= value; }
        }

        /// <summary>
        /// Looks up the four remote services once and watches connection changes so that an
        /// explicitly set configuration is forgotten on reconnect. It then registers every built-in
        /// script from the script extensions.
        /// </summary>
        internal PalPlusDriverScheduledService(IPalPlusDriverInternal driver) : base(driver)
        {
            _schedulerAdministrationService = GetPalPlusService<ISchedulerAdministrationService>();
            _sampleExecutionService = GetPalPlusService<ISampleExecutionService>();
            _machineDataService = GetPalPlusService<IMachineDataService>();
            _machineControlService = GetPalPlusService<IMachineControlService>();
            driver.ConnectDriver += HandleConnectionChanged;
            driver.DisconnectDriver += HandleConnectionChanged;
            InitializeMethods();
        }

        private void HandleConnectionChanged(object sender, DriverConnectionEventArgs e)
        {
            // Once the flag is cleared, a later Lock no longer writes _configuration until
            // SetConfiguration is called again.
            _schedulerConfigurationExplicitlySet = false;
        }

        public void Dispose()
        {
            // Guard so disposal does not fail when no driver is present; the handlers removed here
            // were attached in the constructor.
            if (Driver != null)
            {
                Driver.ConnectDriver -= HandleConnectionChanged;
                Driver.DisconnectDriver -= HandleConnectionChanged;
            }
        }

        private void InitializeMethods()
        {
            // Each extension's text resources are loaded before its scripts. Each script is
            // registered under its own name with builtIn true, which makes it read-only for
            // AddMethodScriptInternal afterwards.
            foreach (var extension in Driver.ScriptApi.ScriptExtensions)
            {
                TextResources.Load(extension.GetResources());
                foreach (var script in extension.GetScripts())
                    AddMethodScriptInternal(script.Name, script.Script, true);
            }
        }

        /// <summary>
        /// Acts only when the collection has a gasChromatograph parameter. It sets it to the
        /// address of the first machine object named after the locking role. With no role name or
        /// no such object it is set to a null Uri, which Level1ValidateDriverParameters then
        /// reports as an error.
        /// </summary>
        private void ApplyDriverParameters(ParameterCollection parameters)
        {
            if (parameters.HasParameter("gasChromatograph"))
            {
                if (Driver.ScriptApi.Locking.RoleName != null)
                {
                    var machineObjectReference = _machineDataService.GetMachineObjectByName(Driver.ScriptApi.Locking.RoleName).FirstOrDefault();
                    if (machineObjectReference != null)
                    {
                        parameters.SetValue("gasChromatograph", machineObjectReference.GetReference().Address);
                        return;
                    }
                }
                parameters.SetValue("gasChromatograph", (Uri)null);
            }
        }

        /// <summary>
        /// While connected, the settings are read live from the instrument. Otherwise a new
        /// configuration built from the local copy is returned instead of _configuration itself.
        /// </summary>
        public SchedulerConfiguration GetConfiguration()
        {
            try
            {
                return IsConnected ? ReadConfiguration() : new SchedulerConfiguration(_configuration);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        /// <summary>
        /// Maps the instrument's scheduler settings field by field into a new
        /// SchedulerConfiguration.
        /// </summary>
        private SchedulerConfiguration ReadConfiguration()
        {
            var schedulerSettings = _schedulerAdministrationService.ReadSchedulerSettings();

            var builder = new SchedulerConfiguration
                {
                    AutomaticResetOnAbort = schedulerSettings.AutomaticResetOnAbort,
                    AutomaticResetOnError = schedulerSettings.AutomaticResetOnError,
                    ResetRobotWhenGoingIdle = schedulerSettings.ResetRobotWhenGoingIdle,
                    DisableTerminalStopDuringRun = schedulerSettings.DisableTerminalStopDuringRun,
                    BufferTime = schedulerSettings.BufferTime
                };
            try
            {
                // The error reaction value is cast between two enum types. An exception here is
                // only logged and leaves ErrorReactionMode as the new object had it, so the other
                // settings are still returned.
                builder.ErrorReactionMode = (ErrorReactionMode)schedulerSettings.ErrorReactionMode;
            }
            catch (Exception e)
            {
                logger.Error($"ReadConfiguration Error:{e.Message}");
            }
            return builder;
        }

        /// <summary>
        /// Read-modify-write: the current settings are fetched first so that nullable options left
        /// unset in theConfiguration keep their instrument values. The whole settings object is
        /// then written back under the given client id.
        /// </summary>
        private void WriteConfiguration(string cdsId, SchedulerConfiguration theConfiguration)
        {
            var schedulerSettings = _schedulerAdministrationService.ReadSchedulerSettings();
            if (schedulerSettings == null)
                throw new PalOperationFailedException("Unable to read scheduler settings.");

            if (theConfiguration.AutomaticResetOnAbort.HasValue)
                schedulerSettings.AutomaticResetOnAbort = theConfiguration.AutomaticResetOnAbort.Value;
            if (theConfiguration.AutomaticResetOnError.HasValue)
                schedulerSettings.AutomaticResetOnError = theConfiguration.AutomaticResetOnError.Value;
            if (theConfiguration.ResetRobotWhenGoingIdle.HasValue)
                schedulerSettings.ResetRobotWhenGoingIdle = theConfiguration.ResetRobotWhenGoingIdle.Value;
            if (theConfiguration.DisableTerminalStopDuringRun.HasValue)
                schedulerSettings.DisableTerminalStopDuringRun = theConfiguration.DisableTerminalStopDuringRun.Value;
            // BufferTime has no unset state here and is always overwritten, unlike the four
            // nullable flags above.
            schedulerSettings.BufferTime = theConfiguration.BufferTime;
            try
            {
                schedulerSettings.ErrorReactionMode = (ErrorReaction)theConfiguration.ErrorReactionMode;
            }
            catch (Exception e)
            {
                logger.Error($"ReadConfiguration Error:{e.Message}");
                RaiseInternalDriverError(e);
            }

            _schedulerAdministrationService.WriteSchedulerSettings(cdsId, schedulerSettings);
        }

        /// <summary>
        /// Stores the configuration locally in every case. It writes to the instrument at once only
        /// when connected and holding the operation lock; otherwise Lock applies it later, because
        /// the explicit flag is set first.
        /// </summary>
        public void SetConfiguration(SchedulerConfiguration schedulerConfiguration)
        {
            if (schedulerConfiguration == null)
                throw new ArgumentNullException(nameof(schedulerConfiguration));

            _schedulerConfigurationExplicitlySet = true;
            try
            {
                if (IsConnected && Driver.ScriptApi.Locking.HasOperationLock)
                {
                    try
                    {
                        WriteConfiguration(Driver.ClientId.ToString(), schedulerConfiguration);
                    }
                    catch (PalAccessDeniedException)
                    {
                        // A denied write is only logged, so the local copy below is still updated
                        // and the call returns normally.
                        logger.Warn("Lock seems to have timed out, unable to write settings.");
                    }
                }

                _configuration.SetValues(schedulerConfiguration);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        public void SetMethodParameters(string methodName, ParameterCollection methodParameters)
        {
            SetMethodParameters(methodName, methodParameters, false);
        }

        /// <summary>
        /// Merges the given values into the stored method configuration. With
        /// resetAllParameterToItsDefaults set, the left-head values are first restored to their
        /// defaults. An unknown method name raises DriverException, which is not one of the
        /// exception types caught below.
        /// </summary>
        public void SetMethodParameters(string methodName, ParameterCollection methodParameters, bool resetAllParameterToItsDefaults)
        {
            if (methodName == null)
                throw new ArgumentNullException(nameof(methodName));

            if (methodParameters == null)
                throw new ArgumentNullException(nameof(methodParameters));

            try
            {
                var methodStore = Driver.ScriptApi.MethodStore;
                if (!methodStore.HasCycle(methodName))
                    throw new DriverException("The specified method [" + methodName + "] is not known!");

                var config = methodStore.GetMethodConfiguration(methodName);

                if (resetAllParameterToItsDefaults)
                    config.RestoreDefaultConfiguration(HeadAssignment.LeftOnly);

                config.UpdateParameters(methodParameters);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        /// <summary>
        /// Validates the stored values of a method with no overrides by passing an empty
        /// collection.
        /// </summary>
        public IEnumerable<IValidationMessage> ValidateMethod(string methodName)
        {
            if (methodName == null)
                throw new ArgumentNullException(nameof(methodName));

            try
            {
                return ValidateMethodInternal(methodName, new ParameterCollection());
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        public IEnumerable<IValidationMessage> ValidateMethodParameters(string methodName, ParameterCollection validationParameters)
        {
            if (methodName == null)
                throw new ArgumentNullException(nameof(methodName));

            if (validationParameters == null)
                throw new ArgumentNullException(nameof(validationParameters));

            // Unlike ValidateMethod, the method name is checked here before the try block, so an
            // unknown name surfaces directly as DriverException.
            var methodStore = Driver.ScriptApi.MethodStore;
            if (!methodStore.HasCycle(methodName))
                throw new DriverException("The specified method name is not known.");

            try
            {
                return ValidateMethodInternal(methodName, validationParameters);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        private IEnumerable<IValidationMessage> ValidateMethodInternal(string methodName, ParameterCollection validationParameters)
        {
            var methodStore = Driver.ScriptApi.MethodStore;
            var methodConfiguration = methodStore.GetMethodConfiguration(methodName);

            return ValidateMethodInternal(methodConfiguration, validationParameters);
        }

        /// <summary>
        /// Builds the values to validate in three layers: the stored left-head values, then the
        /// driver-filled gasChromatograph, then the caller's values on top, so a caller-supplied
        /// gasChromatograph wins. The result is attached only to a new MethodConfiguration.
        /// Messages from both levels are collected in order.
        /// </summary>
        private IEnumerable<IValidationMessage> ValidateMethodInternal(MethodConfiguration methodConfiguration, ParameterCollection validationParameters)
        {
            var methodParameters = new ParameterCollection(methodConfiguration.Parameters);
            ApplyDriverParameters(methodParameters);
            methodParameters.SetValues(validationParameters);

            var argsForValidation = new MethodConfiguration(methodConfiguration)
                {
                    Parameters = methodParameters
                };

            var validationResult = new List<IValidationMessage>();
            Level1ValidateDriverParameters(validationResult, argsForValidation);
            Level2ValidateMethodParameters(validationResult, argsForValidation);

            return validationResult;
        }

        /// <summary>
        /// Level 1 applies only when the method defines gasChromatograph. A missing or null value
        /// yields one Error message naming the locking role.
        /// </summary>
        private void Level1ValidateDriverParameters(ICollection<IValidationMessage> validationResult, MethodConfiguration configuration)
        {
            if (configuration.Definition.GetMethodParameter("gasChromatograph") != null)
            {
                if (!configuration.Parameters.HasParameter("gasChromatograph") || configuration.Parameters.GetValue("gasChromatograph") == null)
                    validationResult.Add(new ValidationMessage(null, null, $"The configuration does not contain a GC object with the name '{Driver.ScriptApi.Locking.RoleName}'.", MessageSeverity.Error));
            }
        }

        /// <summary>
        /// Level 2 runs the script parameter validator over all method parameters at full depth.
        /// Each error's topic is looked up first as a method parameter, then as a sample parameter,
        /// and the display name found is used as the label, falling back to the raw topic.
        /// </summary>
        private void Level2ValidateMethodParameters(ICollection<IValidationMessage> validationResult, MethodConfiguration configuration)
        {
            var validator = new ScriptParameterValidator(configuration.Definition.MethodParameters, configuration.Parameters, _machineDataService, MethodValidationDepth.Full);
            var result = validator.Validate();
            if (result != null && result.HasErrors)
            {
                foreach (var error in result.Errors)
                {
                    var methodDefinition = configuration.Definition;
                    var parameterDefinition = methodDefinition.GetMethodParameter(error.Topic) ?? methodDefinition.GetSampleParameter(error.Topic);

                    validationResult.Add(new ValidationMessage(error.Topic, parameterDefinition != null ? parameterDefinition.DisplayName : error.Topic, error.UnformattedMessage, MessageSeverity.Error));
                }
            }
        }

        /// <summary>
        /// Returns a new collection built from the left-head parameters when leftHead is true,
        /// otherwise from the right-head ones. A null configuration from the store becomes
        /// DriverException.
        /// </summary>
        private ParameterCollection GetMethodParameters(string methodName, bool leftHead)
        {
            if (methodName == null)
                throw new ArgumentNullException(nameof(methodName));

            try
            {
                var methodConfiguration = Driver.ScriptApi.MethodStore.GetMethodConfiguration(methodName);
                if (methodConfiguration == null)
                    throw new DriverException("The specified method does not exist.");

                return leftHead
                    ? new ParameterCollection(methodConfiguration.Parameters)
                    : new ParameterCollection(methodConfiguration.ParametersRightHead);
            }

            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        public ParameterCollection GetMethodParametersRight(string methodName)
        {
            return GetMethodParameters(methodName, false);
        }

        public ParameterCollection GetMethodParameters(string methodName)
        {
            return GetMethodParameters(methodName, true);
        }

        /// <summary>
        /// The incoming stream is read to its end into memory and then rewound to position 0. It
        /// must therefore be seekable, and the caller can read it again afterwards.
        /// </summary>
        public bool CheckMethodFile(Stream methodStream, [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")] out IMethodInfo info)
        {
            var stream = new MemoryStream();
            methodStream.CopyTo(stream);
            methodStream.Seek(0, SeekOrigin.Begin);
            return CheckMethodFile(stream.ToArray(), out info);
        }

        /// <summary>
        /// Bytes are decoded as UTF-8 whatever encoding the XML declares.
        /// </summary>
        public bool CheckMethodFile(byte[] methodArray, [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")] out IMethodInfo info)
        {
            string xml = Encoding.UTF8.GetString(methodArray);

            return CheckMethodFile(xml, out info);
        }

        /// <summary>
        /// Returns true with info filled only when the XML parses and contains at least one Cycle
        /// element. Parse errors and any other exception are logged and give false with info null.
        /// The type is PalPlusMethod when a PAL3Method element exists anywhere in the document,
        /// otherwise Script.
        /// </summary>
        private bool CheckMethodFile(string methodXml, out IMethodInfo info)
        {
            try
            {
                // Decoding the UTF-8 preamble yields the byte-order-mark character, which is
                // stripped from the start of the text before parsing.
                string byteOrderMarkUtf8 = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
                if (methodXml.StartsWith(byteOrderMarkUtf8, StringComparison.Ordinal))
                {
                    methodXml = methodXml.Remove(0, byteOrderMarkUtf8.Length);
                }

                // A null XmlResolver stops the document from resolving external resources while
                // loading.
                var doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(methodXml);
                var xmlNodeList = doc.GetElementsByTagName("Cycle");
                if (xmlNodeList.Count > 0)
                {
                    var pal3MethodNodes = doc.GetElementsByTagName("PAL3Method");

                    var methodInfo = new MethodInfo
                        {
                            Type = pal3MethodNodes.Count > 0
                                       ? MethodType.PalPlusMethod
                                       : MethodType.Script
                        };

                    // Only the first Cycle element is inspected; any later ones are ignored.
                    var cycleNode = xmlNodeList[0];

                    foreach (XmlNode cycleChildNode in cycleNode.ChildNodes)
                    {
                        if (cycleChildNode.Name == "Description")
                        {
                            // An element's own Value is null, so the description normally comes
                            // from its first child, and only when that child is a CDATA section.
                            // Plain text content leaves Description null.
                            methodInfo.Description = cycleChildNode.Value;
                            if (string.IsNullOrEmpty(cycleChildNode.Value))
                            {
                                var chn = cycleChildNode.ChildNodes;
                                if (chn.Count > 0)
                                {
                                    var cdat = chn[0];
                                    if (cdat.NodeType == XmlNodeType.CDATA)
                                    {
                                        methodInfo.Description = cdat.Value;
                                    }
                                }
                            }
                        }
                    }

                    var attributes = cycleNode.Attributes;
                    if (attributes != null)
                    {
                        methodInfo.Name = attributes["name"]?.Value;
                        methodInfo.ScriptVersion = attributes["scriptVersion"]?.Value;
                        DateTime created;
                        // Dates are parsed with DateTime.TryParse in the current culture. A
                        // missing or unparsable attribute leaves the date unset instead of failing
                        // the check.
                        if (DateTime.TryParse(attributes["created"]?.Value, out created))
                        {
                            methodInfo.CreationDate = created;
                        }
                        DateTime lastModified;
                        if (DateTime.TryParse(attributes["lastModified"]?.Value, out lastModified))
                        {
                            methodInfo.LastModifiedDate = lastModified;
                        }
                    }

                    info = methodInfo;
                    return true;
                }
            }
            catch (Exception e)
            {
                logger.Error("Error GetMethodInfo! " + e.Message);
            }

            info = null;
            return false;
        }

        /// <summary>
        /// Loads against the driver's own configuration service, so module references are remapped
        /// to it, and keeps the method name stored in the file.
        /// </summary>
        public string LoadMethodOrScript(Stream xmlMethodStream)
        {
            if (xmlMethodStream == null)
                throw new ArgumentNullException(nameof(xmlMethodStream));

            try
            {
                var targetConfiguration = Driver.Services.GetConfigurationService();
                return LoadMethodOrScriptInternal(xmlMethodStream, null, targetConfiguration);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
        }

        /// <summary>
        /// Same as the overload above, but stores the result under newMethodName; an empty name is
        /// rejected as ArgumentNullException.
        /// </summary>
        public string LoadMethodOrScript(Stream xmlMethodStream, string newMethodName)
        {
            if (xmlMethodStream == null)
                throw new ArgumentNullException(nameof(xmlMethodStream));

            if (string.IsNullOrEmpty(newMethodName))
                throw new ArgumentNullException(nameof(newMethodName));

            try
            {
                var targetConfiguration = Driver.Services.GetConfigurationService();
                return LoadMethodOrScriptInternal(xmlMethodStream, newMethodName, targetConfiguration);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
        }

        /// <summary>
        /// Here targetConfiguration may be null, which skips module remapping in
        /// LoadMethodInternal. A null or empty name falls back to the name stored in the file.
        /// </summary>
        public string LoadMethodOrScript(Stream xmlMethodStream, string newMethodName, IPalPlusConfigurationService targetConfiguration)
        {
            if (xmlMethodStream == null)
                throw new ArgumentNullException(nameof(xmlMethodStream));

            try
            {
                return LoadMethodOrScriptInternal(xmlMethodStream, newMethodName, targetConfiguration);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", MessageId = "System.Xml.XmlReader.Create(System.IO.Stream)")]
        internal string LoadMethodOrScriptInternal(Stream xmlStream, string newMethodName, IPalPlusConfigurationService targetConfiguration)
        {
            if (xmlStream == null)
                throw new ArgumentNullException(nameof(xmlStream));

            // Create a MemStream the we can use for storing the xml data or xml reader operations
            var xmlMemStream = new MemoryStream();
            // Copying in 4096-byte chunks reads the source stream from its current position to its
            // end.
            var buffer = new byte[4096];
            var bytesRead = 0;

            // Copy the xmlMethodStream to the xmlMemStream
            while ((bytesRead = xmlStream.Read(buffer, 0, buffer.Length)) > 0)
                xmlMemStream.Write(buffer, 0, bytesRead);

            xmlMemStream.Seek(0, SeekOrigin.Begin);

            // Creates an XmlReader pointing to the first XmlElement
            XmlReader restorableReader = null;
            string firstxmlElement = null;
            int RunCounter;
            try
            {
                restorableReader = XmlReader.Create(xmlMemStream);

                // Move to first node with content in it!
                RunCounter = 0;
                // The loop stops at the first start element or after five iterations;
                // IsStartElement also moves the reader to the next content node. If the reader is
                // not then on PAL3Method or Cycle, the switch below rejects the document.
                while (restorableReader.Read() && RunCounter < 5)
                {
                    RunCounter = RunCounter + 1;
                    if (restorableReader.IsStartElement()) break;
                }

                firstxmlElement = restorableReader.Name;
            }
            catch (XmlException)
            {
                throw new DriverException("Invalid Method or Script Xml!");
            }
            finally
            {
                // Closing the reader does not close xmlMemStream, because XmlReader.Create leaves
                // CloseInput false by default. The branches below can therefore rewind and reuse
                // the stream.
                if (restorableReader != null)
                    restorableReader.Close();
            }

            string resultMethodName;

            switch (firstxmlElement)
            {
                case "PAL3Method":
                    xmlMemStream.Seek(0, SeekOrigin.Begin);
                    resultMethodName = LoadMethodInternal(xmlMemStream, newMethodName, targetConfiguration);
                    break;
                case "Cycle":
                    xmlMemStream.Seek(0, SeekOrigin.Begin);
                    // The StreamReader disposes the memory stream once the script text has been
                    // read.
                    using (var reader = new StreamReader(xmlMemStream))
                    {
                        var xmlScript = reader.ReadToEnd();
                        resultMethodName = AddMethodScriptInternal(newMethodName, xmlScript, false);
                    }
                    break;
                default:
                    throw new DriverException("Invalid Method or Script Xml!");
            }

            return resultMethodName;
        }

        /// <summary>
        /// Deserializes a saved method and registers its embedded Cycle script unless the name
        /// belongs to a built-in method. It then applies the saved left-head values and, if there
        /// are any, the right-head values. A built-in method therefore keeps its own script but
        /// still receives the saved values.
        /// </summary>
        internal string LoadMethodInternal(Stream xmlStream, string methodName, IPalPlusConfigurationService targetConfiguration)
        {
            if (xmlStream == null)
                throw new ArgumentNullException(nameof(xmlStream));

            var serializer = new PalPlusDataContractSerializer("PAL3Method");
            var method = serializer.ReadObject<MethodPersistance>(xmlStream);

            if (string.IsNullOrEmpty(methodName))
            {
                methodName = method.MethodName;
            }

            string script = string.Empty;
            // Only the first descendant whose local name is Cycle is taken, whatever its
            // namespace. If the document has a root but no such descendant, ElementAt(0) throws
            // ArgumentOutOfRangeException.
            if (method.ScriptDocument.Root != null)
                script = method.ScriptDocument.Root.Descendants().Where(p => p.Name.LocalName == "Cycle").ElementAt(0).ToString();

            if (!string.IsNullOrEmpty(script))
            {
                // A new name, or an existing non-built-in one, gets the script added or replaced.
                // A built-in name is skipped, which avoids the exception AddMethodScriptInternal
                // throws for built-ins.
                if (!Driver.ScriptApi.MethodStore.HasCycle(methodName))
                {
                    AddMethodScriptInternal(methodName, script, false);
                }
                else if (!Driver.ScriptApi.MethodStore.HasBuiltInCycle(methodName))
                {
                    //Update Cycle for none builtins
                    AddMethodScriptInternal(methodName, script, false);
                }
            }

            var configuration = Driver.ScriptApi.MethodStore.GetMethodConfiguration(methodName);

            // update leftHead parameters

            var leftHeadParameters = ParameterCollection.FromPalPlusDictionaryValues(method.MethodValues, false);

            // Module addresses saved from another configuration are remapped to modules of the
            // target before the values are stored.
            if (targetConfiguration != null)
            {
                AdjustMethodParameters(leftHeadParameters, targetConfiguration);
            }
            configuration.UpdateParameters(leftHeadParameters);

            // update rightHead parameters

            if (method.MethodValuesRightHead != null && method.MethodValuesRightHead.Any())
            {
                // Right-head values are applied only when the file carries some, so loading a file
                // without them makes no right-head update.
                var rightHeadParameters = ParameterCollection.FromPalPlusDictionaryValues(method.MethodValuesRightHead, false);

                if (targetConfiguration != null)
                    AdjustMethodParameters(rightHeadParameters, targetConfiguration);

                configuration.UpdateParametersRightHead(rightHeadParameters);
            }
            return methodName;
        }

        /// <summary>
        /// Remaps each Uri-valued parameter whose module is not found at the target. It looks for a
        /// module of the same type name whose name matches case-insensitively and stores its
        /// address, or null when none matches. For example, an address of type X named "tray1"
        /// becomes the address of the target's type X module "Tray1". Addresses that resolve
        /// directly, and non-Uri values, are left as they are.
        /// </summary>
        private static void AdjustMethodParameters(ParameterCollection methodParameterCollection, IPalPlusConfigurationService configurationService)
        {
            // Names are taken with ToArray before the loop, so the loop does not enumerate the
            // collection it writes to.
            foreach (var parameterName in methodParameterCollection.ParameterNames.ToArray())
            {
                var moduleAddress = methodParameterCollection.GetValue(parameterName) as Uri;

                if (moduleAddress != null)
                {
                    var module = configurationService.GetModule(moduleAddress);

                    if (module == null)
                    {
                        // module does not exist at target contributor
                        // find an alternative

                        var moduleReference = ModuleReference.FromAddress(moduleAddress);
                        module = configurationService.QueryModules(moduleReference.ModuleTypeName).FirstOrDefault(p => p.Name.Equals(moduleReference.Name, StringComparison.OrdinalIgnoreCase));
                        moduleAddress = null;
                        if (module != null)
                        {
                            moduleAddress = module.Address;
                        }
                        methodParameterCollection.SetValue(parameterName, moduleAddress);
                    }
                }
            }
        }

        /// <summary>
        /// Parses a script and registers it under methodName, or under the script's cycle name when
        /// methodName is null or empty. The built-in check runs before parsing for an explicit name
        /// and again once the final name is known, so neither route can replace a built-in. Parse
        /// failures of any kind become DriverException with the cause attached.
        /// </summary>
        private string AddMethodScriptInternal(string methodName, string cycleDefinitionSource, bool builtIn)
        {
            var methodStore = Driver.ScriptApi.MethodStore;
            if (methodName != null && methodStore.HasBuiltInCycle(methodName))
            {
                throw new InvalidOperationException("Build-in methods scripts may not be modified.");
            }

            MethodDefinition methodDefinition;
            try
            {
                methodDefinition = CreateCycle(cycleDefinitionSource, builtIn);
            }
            catch (Exception e)
            {
                throw new DriverException("Error while reading the MethodDefinition.", e);
            }

            if (string.IsNullOrEmpty(methodName))
            {
                methodName = methodDefinition.CycleName;
            }

            //check again if built-in
            if (methodStore.HasBuiltInCycle(methodName))
            {
                throw new InvalidOperationException("Build-in methods scripts may not be modified.");
            }

            methodStore.AddCycle(methodName, methodDefinition);
            return methodName;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", MessageId = "System.Xml.XmlReader.Create(System.IO.Stream,System.Xml.XmlReaderSettings)")]
        public void SaveMethod(string methodName, Stream xmlStream)
        {
            if (methodName == null)
                throw new ArgumentNullException(nameof(methodName));

            if (xmlStream == null)
                throw new ArgumentNullException(nameof(xmlStream));

            var store = Driver.ScriptApi.MethodStore;
            try
            {
                var config = store.GetMethodConfiguration(methodName);

                var methodPersistance = new MethodPersistance(methodName);

                methodPersistance.MethodValues = (Dictionary<string, object>)config.Parameters.ToPalPlusDictionaryValues();

                var valuesRightHead = config.ParametersRightHead.Count > 0 ? (Dictionary<string, object>)config.ParametersRightHead.ToPalPlusDictionaryValues() : new Dictionary<string, object>();
                methodPersistance.MethodValuesRightHead = valuesRightHead;

                // The script is included only when the definition has a document with a root;
                // otherwise the method is saved as values only.
                if (config.Definition.Document != null && config.Definition.Document.Root != null)
                    methodPersistance.ScriptDocument = config.Definition.Document;

                var serializer = new PalPlusDataContractSerializer("PAL3Method");
                serializer.WriteObject(xmlStream, methodPersistance);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
        }

        /// <summary>
        /// Parses script text into a method definition without storing it.
        /// GetMethodDefinition(name, script) uses this to inspect a script without adding it.
        /// </summary>
        private static MethodDefinition CreateCycle(string cycleDefinitionSource, bool builtIn)
        {
            //Parse again for parameter and validation list
            return MethodDefinition.From(cycleDefinitionSource, builtIn);
        }

        /// <summary>
        /// Removal is passed straight to the store with no built-in or existence check here.
        /// </summary>
        public void RemoveMethod(string methodName)
        {
            if (methodName == null)
                throw new ArgumentNullException(nameof(methodName));

            Driver.ScriptApi.MethodStore.RemoveCycle(methodName);
        }

        public bool IsBuiltInMethod(string methodName)
        {
            return Driver.ScriptApi.MethodStore.HasBuiltInCycle(methodName);
        }

        public bool HasMethod(string methodName)
        {
            return Driver.ScriptApi.MethodStore.HasCycle(methodName);
        }

        public IEnumerable<string> GetMethodNames()
        {
            return Driver.ScriptApi.MethodStore.MethodNames;
        }

        public IMethodDefinition GetMethodDefinition(string methodName)
        {
            if (methodName == null)
                throw new ArgumentNullException(nameof(methodName));

            try
            {
                if (!Driver.ScriptApi.MethodStore.HasCycle(methodName))
                    throw new DriverException("The specified method name is not known.");

                var methodConfiguration = Driver.ScriptApi.MethodStore.GetMethodConfiguration(methodName);

                return methodConfiguration.Definition;
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        public IMethodDefinition GetMethodDefinition(string methodName, string script)
        {
            if (methodName == null)
                throw new ArgumentNullException(nameof(methodName));

            if (script == null)
                throw new ArgumentNullException(nameof(script));

            try
            {
                // allows the generation of a method defintion from a given script without adding it to the driver!
                return CreateCycle(script, false);
            }
            catch (XmlException ex)
            {
                throw new DriverException("Error while reading the CycleDefinition.", ex);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        /// <summary>
        /// Uses the resolved tray location as the display name, or an empty name when the
        /// parameters give no location. Unlike the overload below, sampleParameters is not
        /// null-checked before use.
        /// </summary>
        public string QueueForRun(string methodName, ParameterCollection sampleParameters)
        {
            string displayName = string.Empty;
            var position = GetLocation(sampleParameters);
            if (position != null)
                displayName = position.Location;

            return QueueForRun(methodName, displayName, sampleParameters);
        }

        /// <summary>
        /// Reads the tray system from the driver's configuration service. The cast requires that
        /// service to be a PalPlusConfigurationBaseService, otherwise it throws
        /// InvalidCastException.
        /// </summary>
        internal TraySystemConfiguration TrayConfiguration
        {
            get
            {
                return ((PalPlusConfigurationBaseService)Driver.Services.GetConfigurationService()).TrayConfiguration;
            }
        }

        internal ISamplePosition GetLocation(ParameterCollection sampleParameters)
        {
            // A location already on the parameters wins; otherwise it is resolved from sampleRack
            // and sampleIndex and cached back onto the parameters. Without a sampleRack the job
            // has no location.
            var position = sampleParameters.SampleLocation;
            if (position != null)
                return position;

            var tray = sampleParameters.HasParameter("sampleRack") ? sampleParameters.GetValue<Uri>("sampleRack") : null;
            if (tray != null)
            {
                int index = sampleParameters.GetValue<int>("sampleIndex");
                ISamplePosition location = TrayConfiguration.TraySystem.GetVialLocation(tray, index);
                sampleParameters.SampleLocation = location;
                return location;
            }

            return null;
        }

        /// <summary>
        /// Before anything is queued, rejects unknown methods and, when a sampleRack is given, a
        /// rack and index that the configuration service cannot resolve.
        /// </summary>
        public string QueueForRun(string methodName, string displayName, ParameterCollection sampleParameters)
        {
            if (string.IsNullOrEmpty(methodName))
                throw new ArgumentNullException(nameof(methodName));

            if (!Driver.ScriptApi.MethodStore.HasCycle(methodName))
                throw new DriverException("The specified method is not known.");

            if (sampleParameters.HasParameter("sampleRack"))
            {
                if (sampleParameters.GetLocation(Driver.Services.GetConfigurationService()) == null)
                    throw new DriverResourceNotAvailableException("The given sampleRack and Index are not known!");
            }

            var methodConfiguration = Driver.ScriptApi.MethodStore.GetMethodConfiguration(methodName);

            return QueueForRunInternal(methodConfiguration, displayName, sampleParameters);
        }

        /// <summary>
        /// Resolves and caches the location and refreshes the method builder when the configuration
        /// reports itself dirty. Then, under the queue lock, it creates the sample and appends it.
        /// Returns the generated job id, which identifies the job in later batch calls.
        /// </summary>
        private string QueueForRunInternal(MethodConfiguration methodConfiguration, string displayName, ParameterCollection jobParameters)
        {
            try
            {
                ISamplePosition samplePosition = GetLocation(jobParameters);

                var sampleDefinition = methodConfiguration.Definition;
                var sampleParameters = new ParameterCollection(jobParameters);

                // CreateMethodInternal pushes the method's current parameter values into its
                // builder, so the sample created below carries them.
                if (methodConfiguration.IsDirty)
                    CreateMethodInternal(methodConfiguration);

                lock (_queuedSamples)
                {
                    // The flag is only raised here; a single overlappable method makes the whole
                    // next batch overlapping.
                    if (sampleDefinition.Metadata.GetValue<bool>("Overlappable"))
                        _queueNeedsOverlapping = true;

                    var sample = CreateSampleInternal(methodConfiguration, displayName, sampleParameters);

                    _queuedSamples.Add(new SampleEntry(sample, samplePosition));

                    return sample.JobId;
                }
            }
            catch (PalInvalidResourceException pre)
            {
                throw new DriverResourceException(pre.Message, pre);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
        }

        /// <summary>
        /// Tries to hand the queued samples to the batch that is already running; this needs a
        /// connection and protocol feature V41AddSamplesToRunningBatch. On success the queue is
        /// emptied and the running batch is returned. When the processor declines, the queue is
        /// instead turned into a new batch and started at once, which needs the operation lock.
        /// </summary>
        public IJobInfoBatch AddSamplesToRunningBatch()
        {
            CheckConnected();

            const ProtocolFeatures requiredFeature = ProtocolFeatures.V41AddSamplesToRunningBatch;
            if (!Driver.Features.IsActive(requiredFeature))
                throw new DriverOperationFailedException("Cannot add samples to running batch. Please wait until the current batch is finished and start a new one. The current queue will NOT be cleared.");

            lock (_queuedSamples)
            {
                try
                {
                    lock (_jobIdsOfSamplesAddedToRunningBatch)
                    {
                        IJobInfoBatch queuedJobBatch;
                        // Only samples whose job ids were not handed over before are sent, keyed
                        // by sample description and paired with their positions.
                        if (Processor.TryAddSamplesToRunningBatch(_queuedSamples.Where(y => !(_jobIdsOfSamplesAddedToRunningBatch.Contains(y.Sample.JobId))).ToDictionary(x => x.Sample, x => x.Location), out queuedJobBatch))
                        {
                            // Job ids are recorded before the queue is cleared and stay recorded
                            // until CreateBatch empties the list.
                            foreach (var sample in _queuedSamples)
                                if (!(_jobIdsOfSamplesAddedToRunningBatch.Contains(sample.Sample.JobId)))
                                    _jobIdsOfSamplesAddedToRunningBatch.Add(sample.Sample.JobId);
                            _queuedSamples.Clear();
                            return queuedJobBatch;
                        }
                    }
                }
                catch (PalException ppe)
                {
                    logger.Log(LogLevel.Error, "Error while adding samples to running batch.", ppe);
                    throw new DriverOperationFailedException("Error while adding samples to running batch.");
                }
            }

            logger.Warn("Cannot add Samples to running batch. A new Batch will be created.");
            var batch = CreateBatch();
            StartBatch(batch);
            return batch;
        }

        /// <summary>
        /// Kept for older callers; the flag is ignored.
        /// </summary>
        [Obsolete]
        public IJobInfoBatch CreateBatch(bool useOptimizedStartupForSingleSampleBatch)
        {
            return CreateBatch();
        }

        /// <summary>
        /// Moves every queued sample, with its position, into a new batch from the processor and
        /// carries over the overlapping flag. The finally block empties the queue, the handed-over
        /// job ids and the flag whether or not creation succeeds, so after a failure the samples
        /// must be queued again.
        /// </summary>
        public IJobInfoBatch CreateBatch()
        {
            lock (_queuedSamples)
            {
                try
                {
                    var batch = Processor.CreateBatch();
                    batch.QueueNeedsOverlapping = _queueNeedsOverlapping;
                    foreach (var item in _queuedSamples)
                    {
                        var sample = item.Sample;
                        string jobId = sample.JobId;
                        batch.AddSample(jobId, sample, item.Location);
                    }

                    return batch;
                }
                finally
                {
                    _queuedSamples.Clear();
                    _jobIdsOfSamplesAddedToRunningBatch.Clear();
                    _queueNeedsOverlapping = false;
                }
            }
        }

        /// <summary>
        /// Only batches from this driver's processor implement IJobBatchInternal, and any other
        /// IJobInfoBatch is rejected. Returns the batch id once the run has been requested.
        /// </summary>
        public string StartBatch(IJobInfoBatch batch)
        {
            if (batch == null)
                throw new ArgumentNullException(nameof(batch));

            var batchInternal = batch as IJobBatchInternal;
            if (batchInternal == null)
                throw new ArgumentException("Invalid Batch");

            StartBatchInternal(batchInternal);

            return batch.BatchId;
        }

        /// <summary>
        /// Creates a batch from the whole queue, lets the caller attach handlers to it, then starts
        /// it; useOptimizedStartupForSingleSampleBatch is not used.
        /// </summary>
        public IJobInfoBatch StartRun(bool useOptimizedStartupForSingleSampleBatch = false, Action<IJobInfoBatch> calledBeforeStartedInitializeBatchEventHandlers = null)
        {
            var batch = CreateBatch();

            // should be called before method is started in order to initialize event handlers
            if (calledBeforeStartedInitializeBatchEventHandlers != null)
                calledBeforeStartedInitializeBatchEventHandlers(batch);

            StartBatch(batch);

            return batch;
        }

        [Obsolete("Use StartRun instead.")]
        public IJobInfoBatch StartRunAsBatch(bool useOptimizedStartupForSingleSampleBatch = false)
        {
            return StartRun(useOptimizedStartupForSingleSampleBatch);
        }

        /// <summary>
        /// Requires a live connection and an operation lock that the instrument confirms. Then,
        /// inside _batchProcessingSync, it refuses to start while any samples are running or when
        /// the batch already has a sequence id, so each batch is run at most once.
        /// </summary>
        private void StartBatchInternal(IJobBatchInternal batch)
        {
            CheckConnected();
            CheckOperationAccess(true);

            try
            {
                try
                {
                    lock (_batchProcessingSync)
                    {
                        if (Processor.HasSamplesRunning)
                            throw new DriverOperationFailedException("There is already a Batch started! Wait, Abort or Stop the Job before starting a new single Run.");

                        // A sequence id above zero is taken to mean RunBatch has already run this
                        // batch.
                        if (batch.SequenceId > 0)
                            throw new DriverOperationFailedException("The batch [" + batch.BatchId + "] has already been started!");

                        Processor.RunBatch(batch);
                    }
                }
                catch (PalAccessDeniedException)
                {
                    // this can happen if driver is shared between two AppServer or if a timeout occurs.
                    throw new DriverException("The OperationLock is no longer valid.");
                }
            }
            catch (PalException ppe)
            {
                throw new DriverException("Error while running sample(s).", ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        /// <summary>
        /// Discards the calculated batch and uses the default 120-second resolution.
        /// </summary>
        public bool StartCalculateSchedule(bool clearLocallyQueuedSamples)
        {
            IJobInfoBatch dummyOfBuggyAPI;
            return StartCalculateSchedule(clearLocallyQueuedSamples, out dummyOfBuggyAPI, DefaultCalculationSchedulerFittingResolution);
        }

        /// <summary>
        /// Always clears the queue and returns the calculated batch to the caller.
        /// </summary>
        public bool StartCalculateSchedule(out IJobInfoBatch calculatedJob)
        {
            return StartCalculateSchedule(true, out calculatedJob, DefaultCalculationSchedulerFittingResolution);
        }

        public bool StartCalculateSchedule(bool clearLocallyQueuedSamples, TimeSpan fittingResolution)
        {
            IJobInfoBatch dummyOfBuggyAPI;
            return StartCalculateSchedule(clearLocallyQueuedSamples, out dummyOfBuggyAPI, fittingResolution);
        }

        /// <summary>
        /// Turns the queue into a batch and asks the processor to schedule it. The check is
        /// strictly less-than, so 29 seconds throws while exactly 30 seconds is accepted. With
        /// clearLocallyQueuedSamples false, the samples CreateBatch took are put back afterwards so
        /// they can still be run.
        /// </summary>
        internal bool StartCalculateSchedule(bool clearLocallyQueuedSamples, out IJobInfoBatch calculatedJob, TimeSpan fittingResolution)
        {
            CheckConnected();

            if (fittingResolution < MinCalculationSchedulerFittingResolution)
                throw new ArgumentException($"Must be grater as {MinCalculationSchedulerFittingResolution.TotalSeconds} seconds! Actual {fittingResolution.TotalSeconds} seconds.", nameof(fittingResolution));

            try
            {
                lock (_queuedSamples)
                {
                    // Snapshot taken before CreateBatch empties the list; it is used only to
                    // restore the queue below.
                    var queuedSamplesBak = _queuedSamples.ToList();
                    calculatedJob = CreateBatch(); // note: _queuedSamples is cleared in CreatBatch()!!

                    var batchInternal = calculatedJob as IJobBatchInternal;
                    if (batchInternal == null)
                        throw new DriverException("Invalid Batch!");

                    var result = Processor.StartCalculateSchedule(batchInternal, fittingResolution);

                    if (!clearLocallyQueuedSamples)
                    {
                        _queuedSamples.AddRange(queuedSamplesBak);
                    }

                    return result;
                }
            }
            catch (PalAccessDeniedException)
            {
                // this can happen if driver is shared between two AppServer or if a timeout occurs.
                throw new DriverException("The OperationLock is no longer valid.");
            }
            catch (PalException ppe)
            {
                throw new DriverException("Error while calculating sample(s).", ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        /// <summary>
        /// Schedules a batch the caller already built, at the default 120-second resolution. The
        /// queue lock is held for the call, although the queue itself is not touched.
        /// </summary>
        public bool StartCalculateSchedule(IJobInfoBatch batch)
        {
            CheckConnected();

            if (batch == null)
                throw new ArgumentNullException(nameof(batch));

            var batchInternal = batch as IJobBatchInternal;
            if (batchInternal == null)
                throw new ArgumentException($"Invalid Batch! Must implement {nameof(IJobInfoBatch)}", nameof(batch));

            try
            {
                lock (_queuedSamples)
                {
                    return Processor.StartCalculateSchedule(batchInternal, DefaultCalculationSchedulerFittingResolution);
                }
            }
            catch (PalAccessDeniedException)
            {
                // this can happen if driver is shared between two AppServer or if a timeout occurs.
                throw new DriverException("The OperationLock is no longer valid.");
            }
            catch (PalException ppe)
            {
                throw new DriverException("Error while calculating sample(s).", ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        public int CountQueue
        {
            get
            {
                // Counted under the queue lock so the value reflects a list no other thread is
                // changing at that moment.
                lock (_queuedSamples)
                {
                    return _queuedSamples.Count;
                }
            }
        }

        /// <summary>
        /// Drops the queued samples and the overlapping flag; the handed-over job ids remain until
        /// CreateBatch clears them.
        /// </summary>
        public void ClearQueue()
        {
            lock (_queuedSamples)
            {
                _queuedSamples.Clear();
                _queueNeedsOverlapping = false;
            }
        }

        public void AbortRun()
        {
            AbortRun(false);
        }

        /// <summary>
        /// Inside _batchProcessingSync, aborts all jobs on the processor, optionally clears the
        /// local queue through ClearQueue, then cancels all waits on signals.
        /// </summary>
        public void AbortRun(bool clearLocallyQueuedForRunSamples)
        {
            CheckConnected();

            try
            {
                lock (_batchProcessingSync)
                {
                    Processor.AbortAll();
                    if (clearLocallyQueuedForRunSamples)
                        ClearQueue();
                    Driver.Services.GetSignalsService().CancelAllWaitingSignals();
                }
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
        }

        public void StopRun()
        {
            StopRun(false);
        }

        /// <summary>
        /// Same sequence as AbortRun but calls StopAll. The queue is cleared inline with the same
        /// effect as ClearQueue, taking the queue lock inside the batch lock.
        /// </summary>
        public void StopRun(bool clearLocallyQueuedForRunSamples)
        {
            CheckConnected();

            try
            {
                lock (_batchProcessingSync)
                {
                    Processor.StopAll();
                    if (clearLocallyQueuedForRunSamples)
                    {
                        lock (_queuedSamples)
                        {
                            _queuedSamples.Clear();
                            _queueNeedsOverlapping = false;
                        }
                    }
                    Driver.Services.GetSignalsService().CancelAllWaitingSignals();
                }
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
        }

        /// <summary>
        /// Copies the method's left-head values into the builder's method definition and its
        /// right-head values into the right definition, both filtered by the method parameter
        /// definitions. Quantity values go through SetQuantity, all others through SetValue. When
        /// the definition has gasChromatograph, it is then set to the locking role's machine object
        /// as a reference rather than an address.
        /// </summary>
        private void CreateMethodInternal(MethodConfiguration methodConfiguration)
        {
            var methodDefinition = methodConfiguration.Builder.MethodDefinition;

            // add all generic parameters
            foreach (var parameter in ToScriptParameters(
                                methodConfiguration.Definition.MethodParameters,
                                methodConfiguration.Parameters))
            {
                if (parameter.Value is Quantity)
                    methodDefinition.SetQuantity(parameter.Key, (Quantity)parameter.Value);
                else
                    methodDefinition.SetValue(parameter.Key, parameter.Value);
            }

            // add all generic right head parameters
            var configurationRightHead = methodConfiguration.Builder.MethodDefinitionRight;
            foreach (var parameter in ToScriptParameters(
                                methodConfiguration.Definition.MethodParameters,
                                methodConfiguration.ParametersRightHead))
            {
                if (parameter.Value is Quantity)
                    configurationRightHead.SetQuantity(parameter.Key, (Quantity)parameter.Value);
                else
                    configurationRightHead.SetValue(parameter.Key, parameter.Value);
            }

            // set locks
            if (methodConfiguration.Builder.MethodDefinition.HasParameter("gasChromatograph"))
            {
                var refr = _machineDataService.GetMachineObjectByName(Driver.ScriptApi.Locking.RoleName).FirstOrDefault();
                if (refr != null)
                    methodDefinition.SetValue("gasChromatograph", refr.GetReference());
            }
        }

        /// <summary>
        /// Keeps only parameters that are both defined and present in the collection. Null values
        /// are dropped, except for parameters typed IModule, which are passed as an explicit null.
        /// For example, a null module parameter is sent as null, while a null non-module value is
        /// left out.
        /// </summary>
        private IEnumerable<KeyValuePair<string, object>> ToScriptParameters(IEnumerable<IParameterDefinition> parameterDefinitions, ParameterCollection parameters)
        {
            var result = new Dictionary<string, object>();
            foreach (var parameterDefinition in parameterDefinitions)
            {
                var parameterName = parameterDefinition.Name;
                if (parameters.HasParameter(parameterName))
                {
                    var parameterValue = parameters.GetPalPlusValueObjectInternal(parameterName);
                    if (parameterValue != null)
                    {
                        // Guid, Module and Uri values are all sent as machine object references so
                        // the script host gets one consistent type; a Guid is taken as the id of
                        // the machine object.
                        if (parameterValue is Guid || parameterValue is Module || parameterValue is Uri)
                        {
                            // script host can't handle mor return different value depended on to parameter type
                            // a GUID would be returned as a string -> Set operation is not identical.
                            Uri address;
                            if (parameterValue is Module)
                                address = ((Module)parameterValue).Address;
                            else if (parameterValue is Guid)
                                address = MachineObjectReference.FromObject(null, null, (Guid)parameterValue).Address;
                            else
                                address = (Uri)parameterValue;
                            result.Add(parameterName, MachineObjectReference.FromAddress(address));
                        }
                        else
                            result.Add(parameterName, parameterValue);
                    }
                    else if (parameterDefinition.ValueType == typeof(IModule))
                    {
                        result.Add(parameterName, null);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Generates a unique sample id and fills the builder's sample definition from the sample
        /// parameters, the same way as method parameters. It then creates the sample description
        /// with that id and the display name.
        /// </summary>
        private ISampleDescription CreateSampleInternal(MethodConfiguration methodConfiguration, string displayName, ParameterCollection sampleParameterValues)
        {
            var sampleId = GenerateSampleId();

            var sampleDefinition = methodConfiguration.Builder.SampleDefinition;

            // convert palplus values to script interface compatible values
            foreach (var parameter in ToScriptParameters(
                methodConfiguration.Definition.SampleParameters,
                sampleParameterValues))

                if (parameter.Value is Quantity)
                    sampleDefinition.SetQuantity(parameter.Key, (Quantity)parameter.Value);
                else
                    sampleDefinition.SetValue(parameter.Key, parameter.Value);

            return methodConfiguration.Builder.Create(sampleId, displayName);
        }

        /// <summary>
        /// Builds ids from the locking role name, an underscore and the counter padded to five
        /// digits, skipping any id the job processor already knows. For example, role GC1 and
        /// counter 6 give GC1_00006. With no role name the id is _00006, and counter 123456 prints
        /// all six digits.
        /// </summary>
        private string GenerateSampleId()
        {
            string result;
            string rolePrefix = Driver.ScriptApi.Locking.RoleName ?? string.Empty;
            do
            {
                var nextCounter = Interlocked.Increment(ref _sampleCounter);
                result = $"{rolePrefix}_{nextCounter:00000}";
            } while (Driver.ScriptApi.JobProcessor.HasSample(result));
            return result;
        }

        public BatchTimingStatus GetJobBatchTimingStatus()
        {
            CheckConnected();

            try
            {
                return Processor.GetJobSequenceTimingStatus();
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        public IJobInfo GetJobInfo(string jobId)
        {
            // A null id is rejected before the connection check.
            if (jobId == null)
                throw new ArgumentNullException(nameof(jobId));

            CheckConnected();

            try
            {
                return Driver.ScriptApi.JobProcessor.GetJobInfo(jobId);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        /// <summary>
        /// Returns false without contacting the instrument when a different lock type is already
        /// held. Otherwise it requests the lock, and if the operation lock was just gained and a
        /// configuration was set explicitly, it writes _configuration to the instrument. Returns
        /// whether any lock is now held, so a failed Operation request while Operation is already
        /// held still returns true.
        /// </summary>
        public bool Lock(PalPlusLockType lockType)
        {
            CheckConnected();

            try
            {
                var currentLock = _clientLock;

                if (_clientLock != PalPlusLockType.None && _clientLock != lockType)
                    return false;

                if (Driver.ScriptApi.Locking.AcquireLock(lockType))
                    _clientLock = lockType;

                // if schedulerConfiguration is explicitly set and we Acquire the OperationLock
                // apply the configuration
                if (_schedulerConfigurationExplicitlySet && _clientLock == PalPlusLockType.Operation && currentLock != PalPlusLockType.Operation)
                    WriteConfiguration(Driver.ClientId.ToString(), _configuration);

                return _clientLock != PalPlusLockType.None;
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        /// <summary>
        /// Returns true at once when nothing is held. Otherwise it releases the held type and
        /// clears it only if the instrument confirms; a failed release keeps _clientLock and
        /// returns false.
        /// </summary>
        public bool Unlock()
        {
            CheckConnected();

            if (_clientLock == PalPlusLockType.None)
                return true;

            try
            {
                if (Driver.ScriptApi.Locking.ReleaseLock(_clientLock))
                {
                    _clientLock = PalPlusLockType.None;
                    return true;
                }
                return false;
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
        }

        /// <summary>
        /// Asks the instrument directly and does not consult _clientLock.
        /// </summary>
        public bool CanLock(PalPlusLockType lockType)
        {
            CheckConnected();

            try
            {
                return Driver.ScriptApi.Locking.CanLock(lockType);
            }
            catch (TimeoutException te)
            {
                throw RaiseDriverCommunicationError(te);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                throw RaiseDriverCommunicationError(e);
            }
            catch (PalException ppe)
            {
                throw RaiseInternalDriverError(ppe);
            }
        }

        /// <summary>
        /// Forwards to the signals service; the signal members below do the same.
        /// </summary>
        [Obsolete("Use IPalPlusSignalsService Service instead")]
        public void SetSignal(InputSignal inputSignal, bool state)
        {
            Driver.Services.GetSignalsService().SetSignal(inputSignal, state);
        }

        [Obsolete("Use IPalPlusSignalsService Service instead")]
        public bool WaitForSignal(InputSignal signal)
        {
            // Passing null as the timeout waits without a time limit.
            return Driver.Services.GetSignalsService().WaitForSignal(signal, null);
        }

        [Obsolete("Use IPalPlusSignalsService Service instead")]
        public bool WaitForSignal(InputSignal signal, TimeSpan timeout)
        {
            // Returns true only when the signals service reports WaitForSignalResult.Timeout for
            // this wait.
            return Driver.Services.GetSignalsService().WaitForSignal(signal, timeout) == WaitForSignalResult.Timeout;
        }

        [Obsolete("Use IPalPlusSignalsService Service instead")]
        public bool WaitForSignal(OutputSignal signal)
        {
            return Driver.Services.GetSignalsService().WaitForSignal(signal, null);
        }

        [Obsolete("Use IPalPlusSignalsService Service instead")]
        public bool WaitForSignal(OutputSignal signal, TimeSpan timeout)
        {
            return Driver.Services.GetSignalsService().WaitForSignal(signal, timeout) == WaitForSignalResult.Timeout;
        }

        [Obsolete("Use IPalPlusSignalsService Service instead")]
        public bool CancelWaitingSignal(InputSignal signal)
        {
            return Driver.Services.GetSignalsService().CancelWaitingSignal(signal);
        }

        [Obsolete("Use IPalPlusSignalsService Service instead")]
        public bool CancelWaitingSignal(OutputSignal signal)
        {
            return Driver.Services.GetSignalsService().CancelWaitingSignal(signal);
        }

        [Obsolete("Use IPalPlusSignalsService Service instead")]
        public void CancelAllWaitingSignals()
        {
            Driver.Services.GetSignalsService().CancelAllWaitingSignals();
        }


        public bool IsLocked
        {
            get { return _clientLock != PalPlusLockType.None; }
        }

        public bool IsConnected
        {
            // Both Connected and LatentConnected count as connected for GetConfiguration and
            // SetConfiguration.
            get { return Driver.ConnectionState == PalPlusApi.Remote.ConnectionState.Connected || Driver.ConnectionState == PalPlusApi.Remote.ConnectionState.LatentConnected; }
        }

        /// <summary>
        /// Fails locally when this client does not believe it holds the operation lock. With
        /// validateLocks it then asks the instrument to confirm the lock, so a timed-out lock
        /// becomes DriverAccessDeniedException. StartBatchInternal calls it with validation on.
        /// </summary>
        protected internal void CheckOperationAccess(bool validateLocks)
        {
            if (_clientLock != PalPlusLockType.Operation)
                throw new DriverAccessDeniedException("An Operation Lock is required for this operation.");

            if (validateLocks && !Driver.ScriptApi.Locking.AssureLock(PalPlusLockType.Operation))
                throw new DriverAccessDeniedException("The Operation Lock has timed out and is no longer available.");
        }

        /// <summary>
        /// Pairs a created sample with its tray position until CreateBatch hands both to the batch;
        /// the position is null for samples queued without a resolvable location.
        /// </summary>
        internal struct SampleEntry
        {
            internal ISampleDescription Sample;
            internal ISamplePosition Location;

            internal SampleEntry(ISampleDescription sample, ISamplePosition location)
            {
                Sample = sample;
                Location = location;
            }
        }
    }
}
