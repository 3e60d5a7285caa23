namespace Telbezo.Palplus.Scheduler.Execution
{
    using System;
    using System.Collections.Generic;
    using Telbezo.Palplus.SampleLibrary.TimingInformation;

    /// <summary>スケジューラーが最適化対象に出来る物</summary>
    public interface IOptimizationTargets
    {
        /// <summary>最適化すべき対象を持っている場合、真</summary>
        bool HasOptimizationTargets { get; }

        /// <summary>最適化すべき対象</summary>
        IEnumerable<Tuple<string, IEnumerable<WaitOverlapActionBlock>>> OptimizationTargets { get; }
    }
}
