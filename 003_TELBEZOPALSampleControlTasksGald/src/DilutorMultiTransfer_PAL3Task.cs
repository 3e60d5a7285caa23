/*
 * Moves one volume of liquid through a dilutor: it switches the valve to the aspirate port,
 * aspirates, switches to the dispense port and empties the dilutor. The host comes either from
 * InitHost, which reads it out of the current AppDomain's data by key, or from
 * ITaskForDevice.SetDevice, which builds it from the device's services. Every helper and activity
 * method goes through that host. ITask.Execute reads the six public properties, converts the
 * Dilutor string to an IDilutor, and passes them to the public Execute.
 */
using System;
using System.Collections.Generic;
using JaldaVo.Chronos.Plugin;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.PalSharp;
using PAL3Driver;

namespace TELBEZO.PALSampleControl.Tasks.GaldaRex
{
[TaskCategory(TaskCategory.Commands)]
public partial class DilutorMultiTransfer_PAL3Task : ITaskForDevice
{

    private IPALSharpScriptingHost _host;
    #region Interfaces
    protected IPAL3Services mServices;
    #endregion

    public DilutorMultiTransfer_PAL3Task()
    {
    }

    /// <summary>
    /// The cast throws InvalidCastException if the stored object is not an IPALSharpScriptingHost.
    /// A missing key leaves _host null.
    /// </summary>
    internal void InitHost(string identifyer)
    {
        _host = (IPALSharpScriptingHost)AppDomain.CurrentDomain.GetData(identifyer);
    }

    internal IPALSharpScriptingHost Host => _host;

    internal bool Simulating { get { return Host.Simulating; } set { Host.Simulating = value; } }

    internal IPalPlusConfigurationService Configuration => Host.Configuration;

    internal IDirectExecutionSession Session => Host.Session;

    internal IDictionary<string, object> AppScopeSession => Host.AppScopeSession;

    internal IDictionary<string, object> ScheduleScopeSession => Host.ScheduleScopeSession;

    public IEnumerable<int> Range(int stop)
    {
        return Host.Range(stop);
    }

    public IEnumerable<int> Range(int start, int stop)
    {
        return Host.Range(start, stop);

    }

    public IEnumerable<int> Range(int start, int stop, int step)
    {
        return Host.Range(start, stop, step);

    }

    public void Sleep(int miliseconds)
    {
        Host.Sleep(miliseconds);
    }
    public Quantity q(string quantityExpression)
    {
        return Host.q(quantityExpression);
    }

    public Quantity q(double value, string unit)
    {
        return Host.q(value, unit);
    }

    public IModule pal(string moduleExpressionPath)
    {
        return Host.pal(moduleExpressionPath);
    }

    public IModule refresh(IModule moduleToRefersh)
    {
        return Host.refresh(moduleToRefersh);
    }

    public IModule toModule(object referenceOrModuleOrExpressionPath)
    {
        return Host.toModule(referenceOrModuleOrExpressionPath);
    }

    public ITray toTray(string traySlotPath)
    {
        return Host.toTray(traySlotPath);
    }

    public IVialReference toVial(string traySlotIndexPath)
    {
        return Host.toVial(traySlotIndexPath);
    }

    public IVialReference toVial(string traySlotPath, int index)
    {
        return Host.toVial(traySlotPath, index);
    }

    public IVialReference toVial(ITray tray, int index)
    {
        return Host.toVial(tray, index);
    }

    public void SetStatus(string message, params object[] arguments)
    {
        Host.SetStatus(message, arguments);
    }

    public void SetStatus()
    {
        Host.SetStatus();
    }

    public void DebugFormat(string formatString, params object[] parameters)
    {
        Host.DebugFormat(formatString, parameters);
    }
    public void Debug(params object[] parameters)
    {
        Host.Debug(parameters);
    }
    public void Assert(bool condition, string message, params object[] parameters)
    {
        Host.Assert(condition, message, parameters);
    }
    /// <summary>
    /// Example: with TransferVolume 100 µL, AspiratePort 1 and DispensePort 3, it calls
    /// SwitchDilutorValve with 1 and aspirates 100 µL at AspirateFlowRate with 0 % overfill and a
    /// 0.5 s pull-up delay. It then calls SwitchDilutorValve with 3 and empties the dilutor at
    /// DispenseFlowRate. The result is always null.
    /// </summary>
    public object Execute(IDilutor Dilutor, Quantity TransferVolume, int AspiratePort, Quantity AspirateFlowRate, int DispensePort, Quantity DispenseFlowRate)
    {
        SwitchDilutorValve(Dilutor, AspiratePort);
        AspirateDilutor(Dilutor, TransferVolume, AspirateFlowRate, q(0.0, "%"), q(0.5, "s"));
        SwitchDilutorValve(Dilutor, DispensePort);
        EmptyDilutor(Dilutor, DispenseFlowRate);
        return null;
    }

    internal string TaskAction { get; set; }

    [ModuleList("IDilutor")]
    public string Dilutor { get; set; }

    /// <summary>
    /// DefaultUnit names µL here and µL/s on the two flow rates. The private getters below return
    /// these values unchanged.
    /// </summary>
    [DefaultUnit("µL")]
    public Quantity TransferVolume { get; set; }

    public int AspiratePort { get; set; }

    [DefaultUnit("µL/s")]
    public Quantity AspirateFlowRate { get; set; }

    public int DispensePort { get; set; }

    [DefaultUnit("µL/s")]
    public Quantity DispenseFlowRate { get; set; }


    /// <summary>
    /// A null device throws MissingFieldException. A device that is not IPAL3Services becomes null
    /// through the as cast and is still passed to the factory.
    /// </summary>
    [DevicesLimited(typeof(IPAL3Services))]
    void ITaskForDevice.SetDevice(IDevice someDev)
    {
        if (null == someDev)
        {
            throw new System.MissingFieldException("Autosampler");
        }
        mServices = someDev as IPAL3Services;
        _host = ScriptingHostFactory.CreateHostObject(mServices);
    }

    /// <summary>
    /// Any conversion failure is rethrown as ArgumentException. Its message is "[Dilutor] Property
    /// Error!" followed directly by the inner message, and the original exception is kept as
    /// InnerException.
    /// </summary>
    private IDilutor GetDilutor()
    {
        try
        {
            return Host.ConvertToScriptPropertyValue<IDilutor>(Dilutor, "IDilutor");
        }
        catch (Exception e)
        {
            throw new ArgumentException("[Dilutor] Property Error!" + e.Message, e);
        }
    }
    private Quantity GetTransferVolume()
    {
        return TransferVolume;
    }
    private int GetAspiratePort()
    {
        return AspiratePort;
    }
    private Quantity GetAspirateFlowRate()
    {
        return AspirateFlowRate;
    }
    private int GetDispensePort()
    {
        return DispensePort;
    }
    private Quantity GetDispenseFlowRate()
    {
        return DispenseFlowRate;
    }

    void ITask.PreValidate()
    {
    }
    void ITask.PostValidate()
    {
    }
    void ITask.Execute()
    {
        Execute(GetDilutor(), GetTransferVolume(), GetAspiratePort(), GetAspirateFlowRate(), GetDispensePort(), GetDispenseFlowRate());
    }

    /// <summary>
    /// Returns TaskAction when it is set and not empty; otherwise returns the fixed name
    /// DilutorMultiTransfer_PAL3.
    /// </summary>
    string ITask.GetTaskAction()
    {
        if (!string.IsNullOrEmpty(TaskAction))
        {
            return TaskAction;
        }
        return "DilutorMultiTransfer_PAL3";
    }
}
}
