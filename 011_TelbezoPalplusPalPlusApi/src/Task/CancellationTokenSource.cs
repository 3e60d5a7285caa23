/*
 * Holds a cancellation flag and a list of sources that are canceled along with it.
 * CreateLinkedTokenSource registers a new source with the source of each cancelable token, and
 * starts it canceled if any of them already is. Cancel then cascades down these links.
 */
using System.Collections.Generic;

namespace Telbezo.Palplus.PalPlusApi.Task
{
    public class CancellationTokenSource
    {
        private bool cancelRequested;

        private readonly List<CancellationTokenSource> linkedSources = new List<CancellationTokenSource>();

        public static CancellationTokenSource CreateLinkedTokenSource(params CancellationToken[] tokens)
        {
            var newToken = new CancellationTokenSource();

            foreach (CancellationToken token in tokens)
            {
                if(token.CanBeCanceled && token.Source != null)
                {
                    token.Source.linkedSources.Add(newToken);
                    if (token.Source.IsCancellationRequested)
                    {
                        newToken.cancelRequested = true;
                    }
                }
            }
            return newToken;
        }

        public bool IsCancellationRequested { get { return cancelRequested;  } }

        public void Cancel()
        {
            cancelRequested = true;
            // Links only point to sources created after this one, so the recursion cannot loop. A
            // token passed twice makes its child canceled twice, which only sets the same flag
            // again.
            foreach (var linkedToken in linkedSources)
            {
                linkedToken.Cancel();
            }
        }

        public CancellationToken Token
        {
            get
            {
                return new CancellationToken(this);
            }
        }
    }
}
