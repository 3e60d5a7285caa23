using System.Collections;
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Direct;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;
using Telbezo.Palplus.PalPlusApi;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Direct
{
    /// <summary>
    /// Represents an Activity Batch that can be queued up for execution. 
    /// </summary>
    /// <remarks>The Activity Execution Service can execute an ActivityBatch. 
    /// You can also execute an ActivityBatch using a Direct Execution Session and
    /// use the BeginExecuteActivityBatch method to asynchronously execute the Activities.</remarks>
    public class ActivityBatch : IActivityBatch, IEnumerable<IActivity>
    {

        /// <summary>
        /// The name of the ActivityBatch. This is preserved if you add it to a parent ActivityBatch
        /// </summary>
        public String Name { get; private set; }

        /// <summary>
        /// The order here must match the order of the results the coordinator returns, because
        /// UpdateResults pairs them by position.
        /// </summary>
        private readonly List<IActivity> _activities = new List<IActivity>();

        /// <summary>
        /// Constructs an Activity Batch
        /// </summary>
        /// <param name="name">The name of the ActivityBatch. This name is mostly used for logging purposes</param>
        /// <exception cref="ArgumentNullException">The <paramref name="name"/> cannot be null.</exception>
        public ActivityBatch(String name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            Name = name;
        }

        /// <summary>
        /// Constructs an Activity Batch 
        /// </summary>
        /// <param name="name">The name of the ActivityBatch. This name is mostly used for logging purposes</param>
        /// <param name="activities">The activities to add to this Activity Batch</param>
        /// <exception cref="ArgumentNullException">The <paramref name="name"/> or the <paramref name="activities"/> cannot be null.</exception>
        public ActivityBatch(String name, IEnumerable<IActivity> activities)
            : this(name)
        {
            if (activities == null)
            {
                throw new ArgumentNullException("activities");
            }

            AddRange(activities);
        }

        /// <summary>
        /// Returns true if the Activity Batch has been initiated and the asynchronous activity execution
        /// was completed. It is unknown if the execution was successful.
        /// 
        /// To check if the batch was completely successful, check the results
        /// </summary>
        public bool IsCompelete
        {
            get
            {
                // A batch that was never submitted or was cleared reports not complete.
                if (SyncToken == null)
                {
                    return false;
                }
                return SyncToken.IsCompleted;
            }
        }

        /// <summary>
        /// Clears all Activities and the internal execution status
        /// 
        /// You should not clear Activities or their results while you are executing
        /// a batch.
        /// </summary>
        public void Clear()
        {
            _activities.Clear();
            // Resetting the token makes Results throw and IsCompelete return false until the batch
            // is executed again.
            SyncToken = null;
        }

        // called when the Coordinator sends the result
        internal void UpdateResults(DirectExecutionSession session, IEnumerable<IActivityResultData> results)
        {
            int count = 0;
            // let the Result-Data be managed by the
            // Result becasue the results need  information from it
            foreach (IActivityResultData resultData in results)
            {
                // Pairs by position; more results than activities throws
                // ArgumentOutOfRangeException, and fewer leaves the trailing activities without
                // results.
                Activity thisActivity = (Activity)_activities[count++];

                // Compares description names so a reordered or altered batch fails loudly instead
                // of attaching results to the wrong activity.
                if (!thisActivity.Description.Equals(resultData.ActivityDescription.DescriptionName))
                {
                    throw new DriverException("Activity Batch Result mismatch " +
                                        thisActivity.Description + " " +
                                        resultData.ActivityDescription);
                }

                // The finish time is stamped when the result arrives on the client, not when the
                // instrument completed the step.
                thisActivity.FinishedTime = DateTime.Now;
                UpdateResult(thisActivity, resultData);
            }
        }

        private void UpdateResult(Activity theActivity, IActivityResultData activityResultData)
        {
            theActivity.Result = new ActivityResult(theActivity, activityResultData);

            // GetExecutionLog is only built when tracing is enabled, which avoids its formatting
            // cost otherwise.
            if (logger.IsTraceEnabled)
            {
                logger.Trace(theActivity.Result.GetExecutionLog());
            }
        }

        /// <summary>
        /// ICollection.Count
        /// </summary>
        public int Count
        {
            get { return _activities.Count; }
        }


        /// <summary>
        /// Add activity to the end of the ActivityBatch
        /// </summary>
        /// <param name="activity">The Activity to add</param>
        public void Add(IActivity activity)
        {
            _activities.Add(activity);
        }

        /// <summary>
        /// Adds a sequence of activies to the end of the batch
        /// </summary>
        /// <param name="collection">The Actvities to add</param>
        public void AddRange(IEnumerable<IActivity> collection)
        {
            _activities.AddRange(collection);
        }

        internal IAsyncResult SyncToken;


        /// <summary>
        /// IEnumerator for the results. You can obtain the results as soon as the result for
        /// the Activity at the appropriate index becomes available. 
        /// </summary>
        /// <exception cref="DriverOperationFailedException">Thrown if you enumerate the results for an Activity Batch that has not been
        /// executed. An Activity Batch must be executed before you can query the results.</exception>
        public IEnumerable<IActivityResult> Results
        {
            get
            {
                // Checked on first enumeration, because the iterator body does not run until the
                // caller starts enumerating.
                if (SyncToken == null)
                {
                    throw new DriverOperationFailedException("The ActivityBatch has not been executed. " +
                                                             "Use the DirectService's Session ExecuteActivityBatch " +
                                                             "to execute a Batch.");
                }

                foreach (IActivity theActivity in _activities)
                {
                    // Activities whose results have not yet arrived yield null.
                    yield return theActivity.Result;
                }
            }
        }


        /// <summary>
        /// Returns the Enumerator for Activities
        /// </summary>
        /// <returns>The ActivityEnumerator</returns>
        public IEnumerator<IActivity> GetEnumerator()
        {
            return _activities.GetEnumerator();
        }

        /// <summary>
        /// Used by a Direct Execution Session (internal). Returns whether the Activity
        /// exists in this Batch.
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>
        public bool Contains(IActivity activity)
        {
            return _activities.Contains(activity);
        }

        /// <summary>
        /// Used by a Direct Execution Session (internal). Removes the Activity from this Batch.
        /// This method is provided to faciliate stopping an activity as part of a batch.
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>
        public bool Remove(IActivity activity)
        {
            return _activities.Remove(activity);
        }

        /// <summary>
        /// Returns the enumerator for the Activities
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _activities.GetEnumerator();
        }


        /// <summary>
        /// Returns an info-String 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("[ActivityBatch:{0} ({1})]", Name, Count);
        }


        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

    }
}
