/*
 * Wraps a thread-pool timer that stays idle until Start and then raises Tick every interval
 * milliseconds. Stop parks the timer again, and Dispose releases it, after which Start and Stop do
 * nothing. The ticking flag lets only one callback run the handlers at a time.
 */
using System;
using System.Threading;

namespace Telbezo.Palplus.Scheduler.Implementation
{
  /// <summary>
  /// Raises Tick every interval (in milliseconds) while started. A tick is skipped while the
  /// handlers of the previous one still run.
  /// </summary>
  public sealed class Clock : IDisposable
  {
    private readonly Timer timer;
    private readonly int interval;
    private int ticking;
    private bool disposed;

    public Clock(string name, bool isRunning, int interval)
    {
      if (interval <= 0)
      {
        throw new ArgumentOutOfRangeException("interval", "must be larger than 0");
      }

      this.Name = name;
      this.interval = interval;
      this.timer = new Timer(OnTimer, null, Timeout.Infinite, Timeout.Infinite);

      if (isRunning)
      {
        Start();
      }
    }

    public event EventHandler Tick;

    public string Name { get; private set; }

    public bool IsRunning { get; private set; }

    public void Start()
    {
      if (!disposed)
      {
        IsRunning = true;
        timer.Change(interval, interval);
      }
    }

    public void Stop()
    {
      if (!disposed)
      {
        IsRunning = false;
        timer.Change(Timeout.Infinite, Timeout.Infinite);
      }
    }

    public void Dispose()
    {
      if (!disposed)
      {
        disposed = true;
        IsRunning = false;
        timer.Dispose();
      }
    }

    private void OnTimer(object state)
    {
      // Claims the flag from 0 to 1. With a 100 ms interval and handlers taking 250 ms, the
      // callbacks at 200 and 300 ms return here and the one at 400 ms runs.
      if (Interlocked.CompareExchange(ref ticking, 1, 0) != 0)
      {
        return;
      }

      try
      {
        var handler = Tick;
        // Checked again because a callback already queued when Stop ran can still arrive.
        if (IsRunning && handler != null)
        {
          handler(this, EventArgs.Empty);
        }
      }
      finally
      {
        // Runs even when a handler throws, so later ticks are not blocked.
        Interlocked.Exchange(ref ticking, 0);
      }
    }
  }
}
