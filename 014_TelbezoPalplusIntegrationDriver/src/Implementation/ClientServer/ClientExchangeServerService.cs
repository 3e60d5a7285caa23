/*
 * Moves configuration and machine-object updates between a client driver and a server driver. On
 * the server, ClientServerDataExchangeService lazily creates one
 * ServerUpdateControlCollectorForClient. While activated, that collector listens to machine-data,
 * data-log, status and module-reload events and adds each change as a ClientUpdateInfo row keyed
 * by change type or by the status-message key. On the client, UpdateClientFromServer replays each
 * row into the local configuration service, and also into the offline data service's cache when
 * that is in use. In the other direction, a client's user-control packet is saved on the server
 * through UpdateServerFormClient.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace Telbezo.Palplus.Integration.Driver.Implementation.ClientServer
{
  using System;
  using Exceptions;
  using Configuration;
  using Objects.Modules;
  using PalPlusApi;
  using PalPlusApi.Offline;
  using Driver.ClientServer;
  using DataExchange;
  using Driver.Controls.Collectors;
  using NLog;
  using Base;
  using Driver;
  using System.Runtime.Serialization;

  internal class ClientServerDataExchangeService : ServiceBase, IPalPlusClientExchangeService, IPalPlusServerExchangeService, IDisposable
  {
    private readonly PalPlusConfigurationService _configurationService;
    private readonly IMachineDataService _machineDataService;
    /// <summary>
    /// Created by the first GetServerUpdatesCollectorForClient call and kept until Dispose.
    /// SendModuleUpdateToClient sends only while this exists and is activated.
    /// </summary>
    private ServerUpdateControlCollectorForClient _serverUpdateControlCollectorForClient;


    /// <summary>
    /// The cast requires the concrete PalPlusConfigurationService; any other implementation, or
    /// none at all, aborts construction.
    /// </summary>
    internal ClientServerDataExchangeService(PalPlusDriver driver) : base(driver)
    {
      _configurationService = this.GetService<IPalPlusConfigurationService>() as PalPlusConfigurationService;
      if (_configurationService == null)
      {
        throw new DriverServiceException("PalPlusConfigurationService not found!");
      }
      this._machineDataService = this.GetPalPlusService<IMachineDataService>();
    }

    /// <summary>
    /// Erzeugt ein Update-Paket mit allen Daten der Client-Anwendung zum Server
    /// </summary>
    /// <returns>Update-Paket</returns>
    public ExchangeDataPackage GetClientConfiguration()
    {
      return this._configurationService.GetUserControlDataFor(new ClientConfiguration());
    }

    /// <summary>
    /// Only a driver that is in server mode and not in client mode may collect. The same collector
    /// is returned on every call; when activate stays true, it is activated again before each
    /// return.
    /// </summary>
    public ControlDataCollector GetServerUpdatesCollectorForClient(bool activate = true)
    {
      if (this.Driver.IsClientMode ||
          !this.Driver.IsServerMode)
      {
        throw new DriverException("Must be a Server driver for Collecting updates!");
      }

      if (_serverUpdateControlCollectorForClient == null)
      {
        _serverUpdateControlCollectorForClient = new ServerUpdateControlCollectorForClient(this.Driver);
      }

      if (activate)
      {
        _serverUpdateControlCollectorForClient.Activate();
      }

      return _serverUpdateControlCollectorForClient;
    }


    /// <summary>
    /// Returns false and sends nothing when no collector exists yet, when it is not activated, or
    /// when the module is not the concrete Module type. Otherwise the module's data object is
    /// queued as a MachineObjectModified row.
    /// </summary>
    public bool SendModuleUpdateToClient(IModule module)
    {
      if (_serverUpdateControlCollectorForClient == null)
      {
        return false;
      }
      if (!_serverUpdateControlCollectorForClient.IsActivated)
      {
        return false;
      }

      var mod = module as Module;
      if (mod == null)
      {
        return false;
      }

      _serverUpdateControlCollectorForClient.SendMachineObjectUpdate(mod.DataObject);
      return true;
    }

    /// <summary>
    /// Replaces the object's description with the one this side's machine data service holds under
    /// the same description name. The cast assumes the concrete MachineObjectData type.
    /// </summary>
    private void UpdateMachineObjectDescription(IMachineObjectData machineObjectData)
    {
      MachineObjectData moData = (MachineObjectData)machineObjectData;
      moData.MachineObjectDescription = _machineDataService.GetMachineObjectDescription(moData.DescriptionName);
    }

    /// <summary>
    /// Applies the result packet of a client's control (e.g. a tray set-up) on the server.
    /// </summary>
    public void UpdateServerFormClient(ExchangeDataPackage clientUpdatePackage)
    {
      // Only UserControlDataPacket packets are accepted; anything else throws before the
      // configuration service is touched.
      var controlDataPacket = clientUpdatePackage as Driver.Controls.UserControlDataPacket;
      if (controlDataPacket == null)
      {
        throw new ArgumentException("Not a UserControlDataPacket!", "clientUpdatePackage");
      }
      this._configurationService.SaveUserControlData(controlDataPacket);
    }

    /// <summary>
    /// Aktualisiert ClientAnwendung mit den Server-Update-Paket
    /// </summary>
    /// <param name="serverCollectorDataPackage">Server Update-Paket</param>
    public void UpdateClientFromServer(ControlCollectorDataPackage serverCollectorDataPackage)
    {
      if (!this.Driver.IsClientMode)
      {
        throw new DriverException("Must be a Client driver for applying a Server Data Package!");
      }

      // The package type must match the type that ServerUpdateControlCollectorForClient registers
      // with its base, so packages from other collectors are refused.
      if (serverCollectorDataPackage.Type != ControlCollectorDataTypes.ExchangeUpdateControlCollectorForClient)
      {
        throw new ArgumentException(string.Format("Not an ExchangeUpdateControlCollectorForClient Package! [{0}]",
                                                  serverCollectorDataPackage.Type), "serverCollectorDataPackage");
      }

      // Null unless the machine data service is the offline implementation. In that case each
      // change is also applied to its cache; otherwise the cache steps are skipped.
      var odMo = _machineDataService as OfflineMachineConfigurationDataService;
      logger.Debug("UpdateClientFromServer using " + serverCollectorDataPackage);

      foreach (var row in serverCollectorDataPackage.DataRows)
      {
        string statusKey = row.Key as string;
        // Each row's data is cast to ClientUpdateInfo before its key is examined. A key is either
        // the status-message string or a boxed MachineObjectChangedType, matching what the server
        // collector adds. An enum key gives null from the as cast and is then unboxed below.
        ClientUpdateInfo cli = (ClientUpdateInfo)row.Data;
        if (statusKey == ServerUpdateControlCollectorForClient.STATUSMESSAGE)
        {
          logger.Trace("Handle Status Message " + cli.Message);
          this.Driver.HandleStatusMessageChanged(cli.Message);
        }
        else
        {
          MachineObjectChangedType type = (MachineObjectChangedType)row.Key;
          // DataLog rows carry only a reference, so the object is fetched from the local machine
          // data service and passed on with its parent.
          if (type == MachineObjectChangedType.DataLog)
          {
            IMachineObjectData objData = _machineDataService.GetMachineObject(cli.ObjectReference);
            _configurationService.ProcessMachineObjectChanged(type, objData, objData.Parent);
          }
          else
          {
            // A row with no parameter name carries a whole machine object. A row with one
            // describes a single data-log parameter change.
            if (string.IsNullOrEmpty(cli.ParameterName))
            {

              IMachineObjectData modifiedMachineObjectData = cli.MachineObject;
              //Sicherstellen, dass man die richtige Beschreibung zum Machine Object bekommt (andere könnte z.B. dieselbe Card sein, die aber den /ip neu bekommt)
              UpdateMachineObjectDescription(modifiedMachineObjectData);

              // The offline cache is updated before the configuration service processes the
              // change.
              if (odMo != null)
              {
                odMo.UpdateCacheWithMachineObjectChange(_machineDataService,
                                                        new MachineObjectEventArgs(modifiedMachineObjectData,
                                                                                   modifiedMachineObjectData.Parent,
                                                                                   type));
              }

              _configurationService.ProcessMachineObjectChanged(type, modifiedMachineObjectData,
                                                                modifiedMachineObjectData.Parent);
            }
            // Data Log
            else
            {
              if (odMo != null)
              {
                // Only rows built with the tool-handling constructor have a Topic. Plain parameter
                // rows skip the cache update with a warning but are still forwarded below. A null
                // tool-handling type becomes the enum's default value.
                if (cli.Topic != null)
                {
                  var elem = new DataLogToolHandlingMachineObjectEventArgs(type, cli.ObjectReference, cli.Topic.Value,
                                                                           cli.ParameterName)
                               {
                                 ParameterValue = cli.ParameterValue,
                                 ToolHandling = cli.ToolHandlingType ?? default(ToolHandlingTypes)
                               };
                  odMo.UpdateCacheWithDataLogChange(_machineDataService, elem);
                }
                else
                {
                  logger.Warn("No valid Topic given for ProcessMachineObjectChangedDataLogReceive!");
                }
              }
              // Runs for every parameter row, whether or not the cache was updated.
              _configurationService.ProcessMachineObjectChangedDataLogReceive(type, cli.ObjectReference,
                                                                              cli.ParameterName,
                                                                              cli.ParameterValue,
                                                                              cli.Topic, cli.ToolHandlingType,
                                                                              cli.ToolHandlingChildReference);
            }
          }
        }
      }
    }

    #region Implementation of IDisposable

    /// <summary>
    /// The field is cleared after disposal, so a later server call to
    /// GetServerUpdatesCollectorForClient creates a fresh collector.
    /// </summary>
    public void Dispose()
    {
      if (_serverUpdateControlCollectorForClient != null)
      {
        _serverUpdateControlCollectorForClient.Dispose();
      }
      _serverUpdateControlCollectorForClient = null;
    }

    #endregion

    private static readonly Logger logger = LogManager.GetCurrentClassLogger();

  }

  #region Update Info

  /// <summary>
  /// Serialized payload of one update row, with setters private so values stay fixed after
  /// construction or deserialization. Each public constructor fills one shape, and the client picks
  /// its branch from which members are set. Status rows set Message, whole-object rows set
  /// MachineObject, and DataLog rows set ObjectReference alone. Parameter rows set ObjectReference
  /// with ParameterName, and tool-handling rows add Topic, ToolHandlingType and
  /// ToolHandlingChildReference.
  /// </summary>
  [DataContract]
  internal class ClientUpdateInfo
  {
    [DataMember]
    public StatusMessage Message { get; private set; }
    [DataMember]
    public MachineObjectReference ObjectReference { get; private set; }
    [DataMember]
    public IMachineObjectData MachineObject { get; private set; }
    [DataMember]
    public string ParameterName { get; private set; }
    [DataMember]
    public object ParameterValue { get; private set; }
    [DataMember]
    public SubscriptionTopics? Topic { get; private set; }
    [DataMember]
    public ToolHandlingTypes? ToolHandlingType { get; private set; }
    [DataMember]
    public MachineObjectReference ToolHandlingChildReference { get; private set; }

    private ClientUpdateInfo()
    {
    }
    public ClientUpdateInfo(MachineObjectReference machineObjectReference)
    {
      if (machineObjectReference == null)
      {
        throw new ArgumentNullException("machineObjectReference");
      }
      ObjectReference = machineObjectReference;
    }

    public ClientUpdateInfo(IMachineObjectData machineObject)
    {
      if (machineObject == null)
      {
        throw new ArgumentNullException("machineObject");
      }
      MachineObject = machineObject;
    }

    /// <summary>
    /// Rejects a null reference and a null or empty parameter name; the parameter value itself may
    /// be null.
    /// </summary>
    public ClientUpdateInfo(MachineObjectReference machineObjectReference, string parameterName, object parameterValue)
    {
      if (machineObjectReference == null)
      {
        throw new ArgumentNullException("machineObjectReference");
      }
      ObjectReference = machineObjectReference;
      if (string.IsNullOrEmpty(parameterName))
      {
        throw new ArgumentException("parameterValue");
      }
      ParameterName = parameterName;
      ParameterValue = parameterValue;
    }

    /// <summary>
    /// After the base checks, Topic and ToolHandlingType get values, and this is what lets the
    /// client update its offline cache for the row.
    /// </summary>
    public ClientUpdateInfo(MachineObjectReference machineObjectReference, string parameterName, object parameterValue, SubscriptionTopics topic, ToolHandlingTypes toolHandlingType, MachineObjectReference toolHandlingChildReference)
      : this(machineObjectReference, parameterName, parameterValue)
    {
      Topic = topic;
      ToolHandlingType = toolHandlingType;
      ToolHandlingChildReference = toolHandlingChildReference;
    }

    public ClientUpdateInfo(StatusMessage message)
    {
      if (message == null)
      {
        throw new ArgumentNullException("message");
      }
      Message = message;
    }
  }

  #endregion

  /// <summary>
  /// Server-side collector that turns machine events into rows for the client. Activate and
  /// Deactivate attach and detach the same handlers. The module-reload handler is attached only
  /// when the configuration service has a module manager.
  /// </summary>
  internal sealed class ServerUpdateControlCollectorForClient : ControlDataCollector
  {
    /// <summary>
    /// Row key for status messages; every other row is keyed by a MachineObjectChangedType.
    /// </summary>
    internal static readonly string STATUSMESSAGE = "StatusMessage";

    private readonly IDataLogsToEventsMediator _dataLogsProcessorToEventsMediator;
    private readonly IMachineDataService _machineDataService;
    private readonly IMachineStatusService _machineStatusService;
    private readonly ModuleDataManager _moduleDataManager;

    /// <summary>
    /// All services are resolved once, here. A configuration service that is missing, or is not the
    /// concrete PalPlusConfigurationService, throws.
    /// </summary>
    internal ServerUpdateControlCollectorForClient(IPalPlusDriverInternal driver)
      : base(driver, ControlCollectorDataTypes.ExchangeUpdateControlCollectorForClient)
    {
      var configurationService = driver.ServiceLocator.GetService<IPalPlusConfigurationService>() as PalPlusConfigurationService;
      if (configurationService == null)
      {
        throw new DriverServiceException("PalPlusConfigurationService not found");
      }
      _moduleDataManager = configurationService.ModuleManager;
      _machineDataService = driver.GetPalPlusService<IMachineDataService>();
      _machineStatusService = driver.GetPalPlusService<IMachineStatusService>();
      _dataLogsProcessorToEventsMediator = driver.GetPalPlusService<IDataLogsToEventsMediator>();
    }

    public override void Activate()
    {
      base.Activate();
      _dataLogsProcessorToEventsMediator.MachineObjectChangedDataLogReceive += dataLoggerProcessor_MachineObjectChangedDataLogReceive;
      _machineDataService.MachineObjectChanged += machineDataService_MachineObjectChanged;
      _machineStatusService.StatusMessageChanged += MachineStatusServiceOnStatusMessageChanged;
      if (_moduleDataManager != null)
      {
        _moduleDataManager.NotifyMachineObjectReloaded += ModuleDataManagerOnMachineObjectReloaded;
      }
    }

    public override void Deactivate()
    {
      _dataLogsProcessorToEventsMediator.MachineObjectChangedDataLogReceive -= dataLoggerProcessor_MachineObjectChangedDataLogReceive;
      _machineDataService.MachineObjectChanged -= machineDataService_MachineObjectChanged;
      _machineStatusService.StatusMessageChanged -= MachineStatusServiceOnStatusMessageChanged;
      if (_moduleDataManager != null)
      {
        _moduleDataManager.NotifyMachineObjectReloaded -= ModuleDataManagerOnMachineObjectReloaded;
      }
      base.Deactivate();
    }

    private void MachineStatusServiceOnStatusMessageChanged(object sender, StatusEventArgs e)
    {
      Add(STATUSMESSAGE, new ClientUpdateInfo(e.StatusMessage));
    }

    private void ModuleDataManagerOnMachineObjectReloaded(object sender, MachineObjectEventArgs machineObjArgs)
    {
      // The reload's own change type becomes the key, and the whole reloaded object is the data.
      Add(machineObjArgs.ChangedType, new ClientUpdateInfo(machineObjArgs.ModifiedMachineObject));
    }

    internal void SendMachineObjectUpdate(IMachineObjectData machineObjectData)
    {
      // Explicit module pushes are always tagged as a modification, independent of any event.
      Add(MachineObjectChangedType.MachineObjectModified, new ClientUpdateInfo(machineObjectData));
    }

    private void machineDataService_MachineObjectChanged(object sender, MachineObjectEventArgs machineObjArgs)
    {
      // Created, modified and deleted objects are sent whole. A DataLog change sends only the
      // reference, which the client resolves against its own data.
      switch (machineObjArgs.ChangedType)
      {
        case MachineObjectChangedType.MachineObjectCreated:
        case MachineObjectChangedType.MachineObjectModified:
        case MachineObjectChangedType.MachineObjectDeleted:
          Add(machineObjArgs.ChangedType, new ClientUpdateInfo(machineObjArgs.ModifiedMachineObject));
          return;
        case MachineObjectChangedType.DataLog:
          Add(machineObjArgs.ChangedType, new ClientUpdateInfo(machineObjArgs.ModifiedMachineObject.GetReference()));
          return;
        // Any other change type is not forwarded. It throws, which surfaces in the raising
        // service.
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Handles parameter changes reported by data logs. For tool-handling events, whole
    /// MachineObjectModified rows go first, each added before the parameter row. These are the
    /// changed object, the tool, and the tool's first child with description name
    /// SmartSyringeDescription or SmartSpmeDescription, if there is one. The parameter row then
    /// follows with topic, tool handling and tool reference.
    /// </summary>
    private void dataLoggerProcessor_MachineObjectChangedDataLogReceive(object sender, DataLogMachineObjectEventArgs dataObjArgs)
    {
      switch (dataObjArgs.ChangedType)
      {
        case MachineObjectChangedType.MachineObjectCreated:
        case MachineObjectChangedType.MachineObjectModified:
        case MachineObjectChangedType.MachineObjectDeleted:
          var toolHandlingArgs = dataObjArgs as DataLogToolHandlingMachineObjectEventArgs;
          if (toolHandlingArgs != null)
          {
            IMachineObjectData changedObject = _machineDataService.GetMachineObject(dataObjArgs.ObjectReference);
            Add(MachineObjectChangedType.MachineObjectModified, new ClientUpdateInfo(changedObject));
            IMachineObjectData toolObject = _machineDataService.GetMachineObject(toolHandlingArgs.ToolReference);
            Add(MachineObjectChangedType.MachineObjectModified, new ClientUpdateInfo(toolObject));
            if (toolObject.Children != null)
            {
              MachineObjectReference smartChild = toolObject.Children.FirstOrDefault(
                p => p.DescriptionName == "SmartSyringeDescription" || p.DescriptionName == "SmartSpmeDescription");
              if (smartChild != null)
              {
                IMachineObjectData smartChildObject = _machineDataService.GetMachineObject(smartChild);
                Add(MachineObjectChangedType.MachineObjectModified, new ClientUpdateInfo(smartChildObject));
              }
            }
            Add(dataObjArgs.ChangedType, new ClientUpdateInfo(dataObjArgs.ObjectReference, dataObjArgs.ParameterName,
                                                              dataObjArgs.ParameterValue, toolHandlingArgs.Topic,
                                                              toolHandlingArgs.ToolHandling, toolHandlingArgs.ToolReference));
            return;
          }
          // Without tool handling the row has no Topic, so a client using the offline cache logs a
          // warning and only forwards the change.
          Add(dataObjArgs.ChangedType, new ClientUpdateInfo(dataObjArgs.ObjectReference, dataObjArgs.ParameterName, dataObjArgs.ParameterValue));
          return;
        case MachineObjectChangedType.DataLog:
          Add(dataObjArgs.ChangedType, new ClientUpdateInfo(dataObjArgs.ObjectReference));
          return;
        // Any other change type throws back into the raising service, as in the machine-object
        // handler.
        default:
          throw new ArgumentOutOfRangeException();
      }
    }
  }
}
