using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors
{
    /// <summary>
    /// <see cref="ControlDataCollector"/> is an abstract class 
    /// for all kind of data collectors.This class provides the functionalities 
    /// which is used by concrete data collectors.
    /// </summary>
    public abstract class ControlDataCollector : IDisposable
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The driver
        /// </summary>
        protected readonly IPalPlusDriver Driver;

        /// <summary>
        /// The type
        /// </summary>
        public readonly ControlCollectorDataTypes Type;

        /// <summary>
        /// The _data rows
        /// </summary>
        private readonly List<ControlDataCollectorRow> _dataRows =
            new List<ControlDataCollectorRow>();

        /// <summary>
        /// The _is activated
        /// </summary>
        private bool _isActivated;

        /// <summary>
        /// The _disposed
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Called when [new data collected].
        /// </summary>
        public event EventHandler NewDataCollected;


        /// <summary>
        /// Initializes a new instance of the <see cref="ControlDataCollector"/> class.
        /// </summary>
        /// <param name="driver">driver instance.</param>
        /// <param name="type">Type of the collected data.</param>
        protected ControlDataCollector(IPalPlusDriver driver, ControlCollectorDataTypes type)
        {
            if (driver == null)
            {
                throw new ArgumentNullException("driver");
            }

            Driver = driver;
            _isActivated = false;
            Type = type;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="ControlDataCollector"/> class.
        /// </summary>
        ~ControlDataCollector()
        {
            // Runs the same Dispose path. After an explicit Dispose, the _disposed flag turns this
            // into a no-op.
            Dispose();
        }

        /// <summary>
        /// Gets a value indicating whether the collector is activated.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is activated; otherwise, <c>false</c>.
        /// </value>
        public bool IsActivated
        {
            get
            {
                return _isActivated;
            }
        }


        /// <summary>
        /// Activates the collector. Throws exception when it is already activated!
        /// </summary>
        /// <exception cref="DriverOperationFailedException">Collector is already Activated!</exception>
        public virtual void Activate()
        {
            // _dataRows is the lock object for the row list and both flags.
            lock (_dataRows)
            {
                // A second Activate throws. Deactivate, by contrast, can be called any number of
                // times.
                if (_isActivated)
                {
                    throw new Exceptions.DriverOperationFailedException("Collector is already Activated!");
                }

                _isActivated = true;
            }
        }

        /// <summary>
        /// Deactivates the collector. after Deactivation the collector does not collect new data. 
        /// Contained data remains available.
        /// </summary>
        public virtual void Deactivate()
        {
            lock (_dataRows)
            {
                _isActivated = false;
            }
        }

        /// <summary>
        /// Gets a new copy of currently collected data rows.
        /// </summary>
        /// <value>
        /// The collected data.
        /// </value>
        public IEnumerable<ControlDataCollectorRow> CollectedData
        {
            get
            {
                lock (_dataRows)
                {
                    // Returns a snapshot copy, so callers can enumerate it while other threads
                    // keep adding rows.
                    return _dataRows.ToList();
                }
            }
        }

        /// <summary>
        /// Gets the number of collected data rows.
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        public int Count
        {
            get
            {
                lock (_dataRows)
                {
                    return _dataRows.Count;
                }
            }
        }

        /// <summary>
        /// Determines whether there is collected data at the moment.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has data; otherwise, <c>false</c>.
        /// </value>
        public bool HasData
        {
            get
            {
                lock (_dataRows)
                {
                    return _dataRows.Count > 0;
                }
            }
        }


        /// <summary>
        /// Adds a collection of new rows to collected data set.
        /// </summary>
        /// <param name="keyDataPairs">Collection of Control Data.</param>
        protected void Add(IEnumerable<KeyValuePair<object, object>> keyDataPairs)
        {
            int count = 0;
            lock (_dataRows)
            {
                // The sequence is enumerated inside the lock, so a lazy sequence runs its own code
                // while the lock is held.
                foreach (var cValue in keyDataPairs)
                {
                    count++;
                    _dataRows.Add(new ControlDataCollectorRow(cValue.Key, cValue.Value));
                }
            }

            // Raises one event per batch, after the lock is released, even when the batch was
            // empty (count 0). The argument is a message text, not a key.
            NotifyNewDataCollected(string.Format("Added {0} Data Rows", count));
        }


        /// <summary>
        /// Adds key data pair to the collected data rows.
        /// </summary>
        /// <param name="key">The key associcated with data.</param>
        /// <param name="data">The data.</param>
        protected void Add(object key, object data)
        {
            lock (_dataRows)
            {
                _dataRows.Add(new ControlDataCollectorRow(key, data));
            }

            // Handlers receive the row key as DataCollectorEventArgs.Key.
            NotifyNewDataCollected(key);
        }


        /// <summary>
        /// Notifies the new data collected.
        /// </summary>
        /// <param name="info">The info.</param>
        private void NotifyNewDataCollected(object info)
        {
            // Handler exceptions are logged and swallowed, so a failing subscriber does not make
            // Add fail.
            if (NewDataCollected != null)
            {
                try
                {
                    NewDataCollected(this, new DataCollectorEventArgs(info));
                }
                catch (Exception e)
                {
                    logger.Error("Error notifying NewDataCollected." + e.Message, e);
                }
            }
        }

        /// <summary>
        /// Clears all collected data rows.
        /// </summary>
        public virtual void Clear()
        {
            lock (_dataRows)
            {
                _dataRows.Clear();
            }
        }

        /// <summary>
        /// Creates an instance of <see cref="ControlCollectorDataPackage"/> 
        /// and clears collected Data.
        /// </summary>
        /// <returns></returns>
        public ControlCollectorDataPackage PackAndClear()
        {
            lock (_dataRows)
            {
                // The package constructor copies the rows, so clearing the list next does not
                // empty the package. Both steps run under one lock, so no row added concurrently
                // falls between pack and clear.
                var package = new ControlCollectorDataPackage(_dataRows) {Type = Type};
                _dataRows.Clear();
                return package;
            }
        }


        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return string.Format("<ControlDataCollector {0} rows of [{1}] >", _dataRows.Count, Type);
        }


        /// <summary>
        /// Clears all ressources and set IsActivated = false.
        /// </summary>
        /// <remarks>
        /// Does not clear all event subscriptions!
        /// </remarks>
        public void Dispose()
        {
            lock (_dataRows)
            {
                // Only the first call goes on. Later calls, including the one from the finalizer,
                // return here.
                if (_disposed)
                {
                    return;
                }

                _disposed = true;
            }

            // Event subscriptions are kept. Only the activation state and the rows are reset.
            Deactivate();
            Clear();
        }


    }
}
