/*
 * Runs queued asynchronous calls on a periodic clock once each one is due, all against one
 * activity session opened at startup. Add registers a call with the signal publisher, queues it
 * and starts the clock. Each tick moves the due calls out of the queue and invokes them. A tick
 * that finds the queue empty pauses the clock until the next Add. Startup must come before Add,
 * because Run starts the clock that Startup creates; Shutdown disposes clock and session, and a
 * later Startup opens new ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SampleLibrary;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scheduler.Implementation;

namespace Telbezo.Palplus.Scheduler.Execution
{
  public class ActivityScheduler : IActivityScheduler
  {
    #region Fields

    private static readonly Logger logger = LogManager.GetLogger(typeof(ActivityScheduler).FullName);

    private readonly IMachineLayerAccess machineAccess;
    private readonly ISignalEventPublisher signalEventPublisher;

    private readonly SafeList<IAsyncCall> asyncCalls = new SafeList<IAsyncCall>();

    private Clock clock;
    private IActivitySession activitySession;
    private bool abortRequested;
    /// <summary>
    /// Makes the IsRunning check and the clock start or stop in Run and Pause atomic with respect
    /// to each other.
    /// </summary>
    private readonly object runLock = new object();

    #endregion Fields

    #region Constructors

    public ActivityScheduler(IMachineLayerAccess machineLayerAccess, ISignalEventPublisher signalEventPublisher)
    {
      this.machineAccess = machineLayerAccess;
      this.signalEventPublisher = signalEventPublisher;
    }

    #endregion Constructors

    #region IActivityScheduler

    /// <summary>
    /// Does nothing while a clock exists, so repeated calls keep the first session and clock.
    /// </summary>
    public void Startup()
    {
      if (clock == null)
      {
        activitySession = machineAccess.BeginActivitySession(
          MachineAccessHelper.SchedulerClientId, RobotResources.None, "ActivityScheduler session");

        clock = new Clock(name: "ActivityScheduler", isRunning: true, interval: 500);

        clock.Tick += OnTimeIntervalElapsed;
      }
    }

    public void Shutdown()
    {
      if (clock != null)
      {
        clock.Dispose();
        clock = null;

        activitySession.Dispose();

        IsRunning = false;

        logger.Info(String.Format("Activity Scheduler shutdown at {0}.", DateTime.Now.ToLongTimeString()));
      }
    }

    public bool IsRunning { get; private set; }

    public void Add(IAsyncCall call)
    {
      // Registration happens before the call becomes visible to the timer tick.
      call.Register(signalEventPublisher);

      asyncCalls.Add(call);

      Run();
    }

    /// <summary>
    /// Removing calls does not stop the clock; the next tick that sees an empty list pauses it.
    /// </summary>
    public int RemoveAll(Predicate<IAsyncCall> predicate)
    {
      return asyncCalls.RemoveAll(predicate);
    }

    public void Clear()
    {
      asyncCalls.Clear();
    }

    #endregion IActivityScheduler

    #region implementation

    private void OnTimeIntervalElapsed(object sender, EventArgs e)
    {
      // Iterating a copy lets due calls be removed from the shared list inside the loop while Add
      // may run concurrently.
      var listSnapshot = asyncCalls.ToList();

      var activeCalls = new List<IAsyncCall>();

      foreach (var aCall in listSnapshot)
      {
        logger.Debug("Invoke(activity={0}) IsDue={1}", aCall.Name, aCall.IsDue());

        if (aCall.IsDue())
        {
          // add to execution items
          asyncCalls.Remove(aCall);

          // Due calls are taken out of the queue before they are invoked, so each runs at most
          // once unless it is added again.
          activeCalls.Add(aCall);
        }
      }

      // invoke call
      foreach (var aCall in activeCalls)
      {
        try
        {
          aCall.Invoke(activitySession);
        }
        catch (PalActivityRuntimeError activityError)
        {
          logger.ErrorException(String.Format("Runtime error while running activity '{1}': {0}", activityError.Message, aCall.Name), activityError);

          // A failing call is not retried; the remaining due calls of this tick still run.
          continue;
        }
        catch (PalIllegalStateException be)
        {
          logger.ErrorException(string.Format("An error occured when invoking activity '{0}: {1}'", aCall.Name, be.Message), be);

          continue;
        }
      }

      // Pausing only on an empty snapshot keeps the clock up for one extra tick: a tick that
      // invokes the last call leaves the list empty, and the following tick pauses.
      if (listSnapshot.Count == 0)
      {
        Pause();
      }
    }

    private void Run()
    {
      lock (runLock)
      {
        if (!IsRunning)
        {
          IsRunning = true;

          clock.Start();

          logger.Info(String.Format("Activity Scheduler started at {0}.", DateTime.Now.ToLongTimeString()));
        }
      }
    }

    private void Pause()
    {
      lock (runLock)
      {
        // Re-checks under the lock, so a call that Add queued after this tick's snapshot keeps the
        // clock running.
        if (asyncCalls.Any())
        {
          return;
        }

        clock.Stop();

        IsRunning = false;

        logger.Info(String.Format("Activity Scheduler paused at {0}.", DateTime.Now.ToLongTimeString()));
      }
    }

    #endregion implementation
  }
}
