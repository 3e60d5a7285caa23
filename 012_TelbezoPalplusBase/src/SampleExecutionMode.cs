namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// A mode how an injection can run.
    /// </summary>
    public enum SampleExecutionMode
    {
        /// <summary>
        /// Undefined is zero, so an unset mode reads as Undefined.
        /// </summary>
        Undefined,
        SingleHead,
        DualHeadOneHead,
        DualHeadBothHeads
    }
}
