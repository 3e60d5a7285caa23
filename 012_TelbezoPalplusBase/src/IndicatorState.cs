namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// The state shown by the machine's status indicator: a colour and how it blinks. The second
    /// set of names tells the same states by their meaning.
    /// </summary>
    public enum IndicatorState
    {
        GreenPermanent,
        GreenBlinking,
        YellowPermanent,
        YellowBlinking,
        BluePermanent,
        BlueBlinking,
        BlueSlowlyBlinking,
        Ready = GreenPermanent,
        Accepted = GreenBlinking,
        Warning = YellowPermanent,
        Pending = YellowBlinking,
        RunningReady = BluePermanent,
        RunningAccepted = BlueBlinking,
        RunningWarning = BlueSlowlyBlinking
    }
}
