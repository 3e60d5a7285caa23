namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Processes an event message with its arguments.
    /// </summary>
    /// <param name="message">Event message.</param>
    /// <param name="args">Event arguments.</param>
    internal delegate void EventProcessorDelegate(object message, object args);
}
