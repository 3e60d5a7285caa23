using System;

namespace Telbezo.Palplus.Scheduler.Implementation
{
  /// <summary>
  /// Identity the scheduler uses towards the machine services.
  /// </summary>
  public static class MachineAccessHelper
  {
    /// <summary>
    /// Client id under which the scheduler opens sessions and locks resources.
    /// </summary>
    public static readonly Guid SchedulerClientId = new Guid("6f0a5c1e-2b7d-4c39-9a8e-5343484544ff");
  }
}
