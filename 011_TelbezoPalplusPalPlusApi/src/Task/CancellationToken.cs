/*
 * Read-only view of a CancellationTokenSource. The default value, also returned by None, has no
 * source, so it can never be canceled and never reports a cancellation request.
 */
namespace Telbezo.Palplus.PalPlusApi.Task
{
    public struct CancellationToken
    {
        readonly CancellationTokenSource source;

        internal CancellationToken(CancellationTokenSource source)
        {
            this.source = source;
        }

        public CancellationTokenSource Source { get { return source; } }

        public static CancellationToken None { get { return new CancellationToken(); } }

        public bool IsCancellationRequested { get { return source != null && source.IsCancellationRequested; } }

        public bool CanBeCanceled { get { return source != null; } }
    }
}
