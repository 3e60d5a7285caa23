/*
 * Gives each named activity a duration estimate in seconds that can be saved to and loaded from
 * XML. The estimate starts at 10 s and is blended with measured durations passed to the observer
 * callback, which the activity-name constructor registers with ActivityDurationMeasurement.
 * CalculateDuration rounds the current estimate to whole seconds for scheduling. Reads and updates
 * of the estimate use the same double field, so CalculateDuration works on a local snapshot.
 */
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Performance;
using Telbezo.Palplus.PalPlusApi;
using NLog;
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Linq;
using System.Globalization;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    /// <summary>
    /// XmlInclude lets XmlSerializer recognise each listed subclass when an instance is handled
    /// through this base type.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ChangeToolActivityDurationCalculator))]
    [XmlInclude(typeof(EmptySyringeActivtyDurationCalulator))]
    [XmlInclude(typeof(LeaveObjectActivityDurationCalculator))]
    [XmlInclude(typeof(MoveToHomeActivityDurationCalculator))]
    [XmlInclude(typeof(MoveToObjectActivityDurationCalculator))]
    [XmlInclude(typeof(PenetrateObjectActivityDurationCalculator))]
    [XmlInclude(typeof(SetAgitatorActivityDurationCalculator))]
    [XmlInclude(typeof(SetTemperatureActivityDurationCalculator))]
    [XmlInclude(typeof(StartPurgeSyringeActivityDurationCalculator))]
    [XmlInclude(typeof(StopPurgeSyringeActivityDurationCalculator))]
    [XmlInclude(typeof(StartSpmeDesorbActivityDurationCalculator))]
    [XmlInclude(typeof(StopSpmeDesorbActivityDurationCalculator))]
    [XmlInclude(typeof(StartSpmeInjectActivityDurationCalculator))]
    [XmlInclude(typeof(StopSpmeInjectActivityDurationCalculator))]
    [XmlInclude(typeof(StartSpmeAdsorbActivityDurationCalculator))]
    [XmlInclude(typeof(StopSpmeAdsorbActivityDurationCalculator))]
    [XmlInclude(typeof(TransportVialActivityDurationCalculator))]
    [XmlInclude(typeof(TransportVialHomeActivityDurationCalculator))]
    public class PersistableActivityDurationCalculator : ActivityDurationCalculator, IActivityDurationObserver, IXmlSerializable
    {
        #region Constructors

        /// <summary>
        /// Registers no observer, so the estimate stays at whatever ReadXml or the Duration setter
        /// assigns.
        /// </summary>
        public PersistableActivityDurationCalculator() : base() { }
        public PersistableActivityDurationCalculator(string activityName) : base(activityName) {
            // Hands over the explicit interface method, which forwards to the overridable
            // protected version.
            ActivityDurationMeasurement.AddOrUpdateObserver(activityName, ((IActivityDurationObserver) this).UpdateDurationMeasurement);
        }
        #endregion

        #region Fields
        protected static readonly Logger logger = LogManager.GetLogger(typeof(PersistableActivityDurationCalculator).FullName);
        private const int defaultActivityDuration = 10;

        double duration = defaultActivityDuration;
        #endregion

        #region Properties
        /// <summary>
        /// Average duration of the activity in seconds
        /// </summary>
        protected internal double Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        #endregion

        #region Methods
        public override int CalculateDuration(IActivityData activityData, int currentTime) {
            // Note: because of asynchronous duration updates there might be a race condition.
            // For this reason always use a local variable.
            double activityDuration = duration;
            try {
                // Math.Round rounds midpoints to even, e.g. 12.5 becomes 12 and 13.5 becomes 14.
                return Convert.ToInt32(Math.Round(activityDuration));
            }
            catch (Exception ex) {
                var message = string.Format("Estimation of duration of activity {0} failed! Duration: {1}", activityData.ActivityName, activityDuration);
                logger.Error(message, ex);
                // Only an overflow is wrapped in the domain exception; any other failure is
                // rethrown unchanged after logging.
                if (ex is OverflowException) {
                    throw new PalOperationFailedException(message);
                }
                throw;
            }
        }

        #region IXmlSerializable

        public XmlSchema GetSchema() {
            // Returning null is the usual IXmlSerializable choice when no schema is supplied.
            return null;
        }

        public void ReadXml(XmlReader reader) {
            // A missing attribute is not an error: the current name, or the 10 s default for
            // duration, is kept.
            if (reader.MoveToAttribute("activityName")) {
                if (reader.ReadAttributeValue()) {
                    base.ActivityName = reader.Value;
                }
                else {
                    throw new PalOperationFailedException(string.Format("{0}: Reading {1} failed!", this.GetType().Name, "activityName"));
                }
            }
            if (reader.MoveToAttribute("duration")) {
                if (reader.ReadAttributeValue()) {
                    // Invariant culture matches the culture-independent format that WriteValue
                    // produces for a double.
                    this.Duration = Convert.ToDouble(reader.Value, CultureInfo.InvariantCulture);
                } else {
                    throw new PalOperationFailedException(string.Format("{0}: Reading {1} failed!", this.ActivityName, "duration"));
                }
            }
            // Returns from the attribute to its element, then Skip moves past the element and any
            // children, so the outer reader continues at the next sibling.
            reader.MoveToElement();
            reader.Skip();
        }

        public void WriteXml(XmlWriter writer) {
            // Properties setting parameters for single activity
            writer.WriteStartAttribute("activityName");
            // Only attributes are written; for IXmlSerializable the serializer writes the
            // surrounding element itself.
            writer.WriteValue(ActivityName);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("duration");
            writer.WriteValue(Duration);
            writer.WriteEndAttribute();
        }
        #endregion

        void IActivityDurationObserver.UpdateDurationMeasurement(double measurement) {
            UpdateDurationMeasurement(measurement);
        }
        protected virtual void UpdateDurationMeasurement(double measurement) {
            // Measurements are kept below 180 s.
            double boundedMeasurement = Math.Min(measurement, 180.0);

            // Exponential moving average weighting the new sample by 0.2. For example, 10 s with a
            // 300 s measurement: bounded to 180, giving 8 + 36 = 44 s.
            double newDuration = 0.8 * duration + 0.2 * boundedMeasurement;
            try {
                // A trial conversion only: the new value is stored after it has been shown to fit
                // in an int, so CalculateDuration cannot overflow on it.
                Convert.ToInt32(Math.Round(newDuration));
                duration = newDuration;
            }
            catch (OverflowException e) {
                // On overflow the previous estimate is kept and the raw, unbounded measurement is
                // logged.
                logger.Warn(String.Format("{0} updating duration failed! Measured duration is {1}.", this.ActivityName, measurement), e);
            }
        }
        #endregion
    }
}
