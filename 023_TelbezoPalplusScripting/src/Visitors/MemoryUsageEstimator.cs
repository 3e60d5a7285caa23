using System;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.SchedulerInterface.Sample;
using NLog;

namespace Telbezo.Palplus.Scripting.Visitors
{
    /// <summary>
    /// This class measures the needed memory by a PalScript.
    /// It is far from exact and not intented to be exact.
    /// Its just a measure to avoid allocations on the pal-control controllers, which can crash due 
    /// to their memory constraints.
    /// </summary>
    internal class MemoryUsageEstimator
    {
        /// <summary>
        /// Logs under the class's full name so its debug output can be filtered separately.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger(typeof (MemoryUsageEstimator).FullName);

        // The memory usage of procedure calls and local variables could be better estimated.
        // For procedure calls: We could endeavor the less memory consuming structure out of iteration and recursion
        //                      by tracking if a procedure is called by itself (recursion) or within an iteration.
        //                      Addtionaly, we could also differentiate between different procedures, as more complex
        //                      procedures need more memory.
        // There is no way to estimate variable memory usage exactly, as variable types (strings for example) can vary
        // sizes in memory, based on the content. So we use a semi-worst case value of 400B. These values have to be
        //                      tweaked and probably adjusted from time to time.

        private static readonly Quantity ProcedureCallMemoryUsage = new Quantity(2, "kB");
        /// <summary>
        /// A fixed size per variable whatever its type.
        /// </summary>
        private static readonly Quantity VariableMemoryUsage = new Quantity(400, "B");
        private static readonly Quantity ScriptLineMemoryUsage = new Quantity(1, "kB");
        private static readonly Quantity BaseMemoryUsage = new Quantity(0.5, "MB");

        private readonly int _lines;
        private int _localVariables;
        private int _procedureCalls;
        private bool _isDualHeadBothHeadsSample;

        public MemoryUsageEstimator(IPalScript script)
        {
            // Counts newline-separated segments, so a script without a newline counts as one line
            // and a missing script or text as zero.
            _lines = script?.PlainTextScript?.Split('\n').Length ?? 0;
        }

        public void RegisterNewLocalVariables(int count)
        {
            if (count < 0)
            {
                // Rejected because a negative count would lower the total below what was already
                // registered.
                throw new ArgumentException("Cannot register negative number of variables!");
            }

            _localVariables += count;
        }

        public void RegisterNewProcedureCall()
        {
            _procedureCalls++;
        }

        public void RegisterDualHeadCall()
        {
            _isDualHeadBothHeadsSample = true;
        }

        public Quantity EstimateMemoryUsage()
        {
            // Lines, procedures and variables are summed on top of a fixed base; e.g. 100 lines, 3
            // procedures and 10 variables give 100 kB + 6 kB + 4 kB + 0.5 MB.
            var estimate = _lines*ScriptLineMemoryUsage + _procedureCalls*ProcedureCallMemoryUsage +
                           _localVariables*VariableMemoryUsage + BaseMemoryUsage;
            if (_isDualHeadBothHeadsSample)
            {
                // Doubled because both heads are assumed to need the full amount.
                estimate *= 2;
            }

            Logger.Debug($"script contains {_procedureCalls} procedure calls, {_localVariables} local variables " +
                         $"and {_lines} lines. It needs aprrox. {estimate.ValueIn("kB")} of memory.");

            return estimate;
        }
    }
}
