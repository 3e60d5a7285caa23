using System;
using System.Configuration;
using System.Globalization;

namespace Telbezo.Palplus.Scheduler.Implementation
{
  /// <summary>
  /// Configuration of the scheduler, read once from the application settings.
  /// </summary>
  public sealed class SchedulerConfiguration
  {
    /// <summary>
    /// Script size limit used when the application settings give none.
    /// </summary>
    public const long DefaultMaximumScriptSize = 2048000;

    private static readonly Lazy<SchedulerConfiguration> instance = new Lazy<SchedulerConfiguration>(() => new SchedulerConfiguration());

    private SchedulerConfiguration()
    {
      long maximumScriptSize;
      var configured = ConfigurationManager.AppSettings["MaximumScriptSize"];
      MaximumScriptSize = long.TryParse(configured, NumberStyles.Integer, CultureInfo.InvariantCulture, out maximumScriptSize)
        ? maximumScriptSize
        : DefaultMaximumScriptSize;
    }

    public static SchedulerConfiguration Instance
    {
      get { return instance.Value; }
    }

    public long MaximumScriptSize { get; private set; }
  }
}
