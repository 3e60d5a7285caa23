namespace Telbezo.Palplus.Scheduler.Implementation
{
  /// <summary>
  /// Who requested an abort of all samples.
  /// </summary>
  public enum AbortOrigin
  {
    Client,
    Terminal
  }
}
