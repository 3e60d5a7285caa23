using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using System.Threading.Tasks;

namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors
{
    /// <summary>
    /// <see cref="ControlCollectorDataProcessor"/> is an abstract class. 
    /// The purpose is to process data is a different thread.
    /// </summary>
    public abstract class ControlCollectorDataProcessor
    {
        /// <summary>
        /// Gets the logger.
        /// </summary>
        /// <value>
        /// The logger.
        /// </value>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Rows waiting for the background task. The queue also serves as the lock object for
        /// itself and for _isProcessing.
        /// </summary>
        private readonly Queue<ControlDataCollectorRow> _rowsToProcess = new Queue<ControlDataCollectorRow>();
        /// <summary>
        /// True while a worker task is draining the queue. It is read and written only under the
        /// queue lock, so at most one worker starts at a time.
        /// </summary>
        private bool _isProcessing;


        /// <summary>
        /// Process data collector package.
        /// </summary>
        /// <param name="dataCollectorRow">Data Collector Row</param>
        protected abstract void Process(ControlDataCollectorRow dataCollectorRow);

        /// <summary>
        /// Adds package of collected data for processing.
        /// </summary>
        /// <param name="collectorDataPackage">The collector data package.</param>
        public void Process(ControlCollectorDataPackage collectorDataPackage)
        {
            lock (_rowsToProcess)
            {
                foreach (ControlDataCollectorRow dataRow in collectorDataPackage.DataRows)
                {
                    _rowsToProcess.Enqueue(dataRow);
                }
            }
            
            logger.Trace("En-queued {0} data rows. Currently processing {1} data rows.", collectorDataPackage.DataRows.Count, _rowsToProcess.Count);

            // Runs after the lock is released. DoProcess takes the same lock to decide whether a
            // new worker is needed.
            DoProcess();
        }


        /// <summary>
        /// Does the processing in a separate task.
        /// </summary>
        private void DoProcess()
        {
            lock (_rowsToProcess)
            {
                // A worker is already running, so this call starts no second task.
                if (_isProcessing)
                {
                    return;
                }

                _isProcessing = true;
            }

            logger.Trace("Start processing. {0} data rows.", _rowsToProcess.Count);

            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    ControlDataCollectorRow dataRow;

                    lock (_rowsToProcess)
                    {
                        // An empty queue ends the worker. The flag is cleared under the same lock,
                        // so a Process call that enqueues after this check starts a new task.
                        if (_rowsToProcess.Count == 0)
                        {
                            _isProcessing = false;
                            break;
                        }
                        dataRow = _rowsToProcess.Dequeue();
                    }

                    // Null rows are dropped without calling the abstract Process.
                    if (dataRow == null)
                    {
                        continue;
                    }

                    // An exception from one row is logged, and the loop goes on with the next row.
                    try
                    {
                        logger.Trace("Process new data row. Remaining {0} data rows.", _rowsToProcess.Count);
                        Process(dataRow);
                    }
                    catch (Exception e)
                    {
                        logger.Error("Error processing collected data row." + e.Message, e);
                    }
                }

                logger.Trace("Finished processing data rows");
            });


        }


    }
}
