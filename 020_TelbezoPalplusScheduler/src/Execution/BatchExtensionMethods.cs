namespace Telbezo.Palplus.Scheduler.Execution
{
    public static class BatchExtensionMethods
    {
        /// <summary>
        /// De-references the given batch, disposes it if it is finished (already started sample).
        /// </summary>
        /// <param name="batch">The given batch</param>
        public static void Discard(this Batch batch)
        {
            if (batch != null)
            {
                // A batch that is not yet finished is left alive, since its samples may still be
                // running.
                if (batch.IsFinished)
                {
                    batch.Dispose();
                }
            }
        }
    }
}
