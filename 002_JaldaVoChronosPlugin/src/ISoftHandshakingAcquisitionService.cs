namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// An acquisition that offers this interface indicates that the job data needs to be confirmed, otherwise the tasks will stall forever.
    /// </summary>
    public interface ISoftHandshakingAcquisitionService<TParam> : IAcquisitionService<TParam> where TParam : class, new()
    {
        /// <summary>Called before the job's tasks will execute. Does not refer to the <see cref="IAcquisitionServiceBase.CanPrepare"/> task of the acquisition service.</summary>
        /// <param name="parameters">The task parameters of the schedule task referring to the acquisition service.</param>
        /// <returns>True if the job's approval is needed, false, if not.</returns>
        bool RequiresFeedback(TParam parameters);

        /// <summary>Called after the job's tasks have been completed. Execution of subsequent jobs waits for return.</summary>
        /// <param name="parameters">The task parameters of the schedule task referring to the acquisition service.</param>
        void JobFinished(TParam parameters);

        /// <summary>To be called after the injection task has finished, in advance of the execution of the acquisition service's <see cref="IAcquisitionServiceBase.CanStart"/> task.</summary>
        /// <param name="parameters">The task parameters of the schedule task referring to the acquisition service.</param>
        void Injected(TParam parameters);
    }
}
