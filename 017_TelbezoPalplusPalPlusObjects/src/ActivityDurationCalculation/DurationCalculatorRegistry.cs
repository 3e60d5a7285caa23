using System.Collections.Generic;
using System.Xml;
using Telbezo.Palplus.Base;
using System.Collections.Concurrent;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators;


namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation {
	/// <summary>
	/// Serves methods to register activity duration calculators. 
	/// </summary>
	public static class DurationCalculatorRegistry {
		/// <summary>
		/// Provides read only access to the calculators dictionary. 
		/// </summary>
		public static IReadOnlyDictionary<string, IActivityDurationCalculator> Instances {
			// Exposes the same instance as the writable store, cast to a read-only view; entries
			// added later still appear through it.
			get { return calculators as IReadOnlyDictionary<string, IActivityDurationCalculator>; }
		}

		/// <summary>
		/// This dictionary stores duration calculator for each activity as a key value pair. 
		/// The activity name serves as a duration calculator's key.
		/// </summary>
		private static readonly IDictionary<string, IActivityDurationCalculator> calculators;

		/// <summary>
		/// Initializes the <see cref="DurationCalculatorRegistry"/> class by creating the activity - duration calculator dictionary. 
		/// </summary>
		static DurationCalculatorRegistry() {
			// A concurrent dictionary so that reads and additions from several threads do not
			// corrupt the store.
			calculators = new ConcurrentDictionary<string, IActivityDurationCalculator>();

			// Calculators that derive duration from activity parameters.
			AddRange(new IActivityDurationCalculator[] {
				new AspirateSyringeActivityDurationCalculator(),
				new BeepActivityDurationCalculator(),
				new DispenseSyringeActivityDurationCalculator(),
				new FastInjectSampleGcActivityDurationCalculator(),
				new FillingStrokesActivityDurationCalculator(),
				new InjectSampleGcActivityDurationCalculator(),
				new SetSignalActivityDurationCalculator(),
				new StartTimerActivityDurationCalculator(),
				new WaitActivityDurationCalculator(),
				new WaitForSyncSignalActivityDurationCalculator(),
				new WaitForTimerActivityDurationCalculator() });

			// Persistable calculators whose learned durations can be saved and reloaded;
			// registration throws on a duplicate activity name, so each name must appear once
			// across both lists.
			AddRange(new IActivityDurationCalculator[] {
				new ChangeToolActivityDurationCalculator(),
				new EmptySyringeActivtyDurationCalulator(),
				new LeaveObjectActivityDurationCalculator(),
				new MoveToHomeActivityDurationCalculator(),
				new MoveToObjectActivityDurationCalculator(),
				new PenetrateObjectActivityDurationCalculator(),
				new SetAgitatorActivityDurationCalculator(),
				new SetTemperatureActivityDurationCalculator(),
				new StartPurgeSyringeActivityDurationCalculator(),
				new StopPurgeSyringeActivityDurationCalculator(),
				new StartSpmeDesorbActivityDurationCalculator(),
				new StopSpmeDesorbActivityDurationCalculator(),
				new StartSpmeInjectActivityDurationCalculator(),
				new StopSpmeInjectActivityDurationCalculator(),
				new StartSpmeAdsorbActivityDurationCalculator(),
				new StopSpmeAdsorbActivityDurationCalculator(),
				new TransportVialActivityDurationCalculator(),
				new TransportVialHomeActivityDurationCalculator(),
				new PulsedSpmeContidioningActivityDurationCalculator() });
		}

		/// <summary>
		/// Creates a new entry in the duration calculator dictionary using the activity name of the activity as a key. 
		/// The calculator duration calculator is initialized with the default values.
		/// </summary>
		/// <param name="activityName">The name of the activity for which a duration calculator will be created.</param>
		/// <returns>The newly created duration calculator.</returns>
		public static IActivityDurationCalculator DefaultActivityDurationCalculator(string activityName) {
			// Starts with the default duration and registers it; Add throws if a calculator for
			// this activity already exists, so callers should check Instances first.
			var calculator = new PersistableActivityDurationCalculator(activityName);
			calculators.Add(activityName,calculator);

            return calculator;
		}

		/// <summary>
		/// Loads a set of duration calculators from a XML file.
		/// </summary>
		/// <param name="reader">The reader for reading the duration calculator values in form of key value pair
		/// from a srouce file.</param>
		public static void LoadFromXml(XmlReader reader) {
			// Reads into a separate dictionary first, so a malformed file throws before any
			// registered calculator is changed.
			var durationCalculators = new PersistableDictionary<string, PersistableActivityDurationCalculator>();
			durationCalculators.ReadXml(reader);

			foreach(var item in durationCalculators) {
				// Entries are applied one at a time; an exception in AddOrUpdate leaves earlier
				// entries already applied.
				AddOrUpdate(item.Key, item.Value);
			}
		}

		/// <summary>
		/// Saves a set of duration calculators in a XML file.
		/// </summary>
		/// <param name="writer">The writer for writing the duration calculator values in form of key value pair
		/// into a destination file.</param>
		public static void SaveToXml(XmlWriter writer) {
			var durationCalculators = new PersistableDictionary<string, PersistableActivityDurationCalculator>();
			// Only persistable calculators are written; parameter-based ones have no learned
			// duration to save.
			foreach(var item in calculators) {
				var persistable = item.Value as PersistableActivityDurationCalculator;
				if(persistable != null) {
					durationCalculators.Add(item.Key, persistable);
				}
			}

			durationCalculators.WriteXml(writer);
		}

		/// <summary>
		/// Bulk load of duration calculators at time.
		/// </summary>
		/// <param name="items">A set of duration calculators</param>
		private static void AddRange(IEnumerable<IActivityDurationCalculator> items) {
			foreach(var item in items) {
				// Add throws on a duplicate activity name, which stops the static constructor and
				// makes the registry type unusable.
				calculators.Add(item.ActivityName, item);
			}
		}

		/// <summary>
		/// Adds or updates a duration calculator and its value.
		/// </summary>
		/// <param name="activityName">The name of the activity.</param>
		/// <param name="item">The duration calculator.</param>
		/// <exception cref="PalInvalidOperationException">Thrown when specified value is not a persistable activity duration calculator.</exception>
		private static void AddOrUpdate(string activityName, PersistableActivityDurationCalculator item) {
			// An existing calculator keeps its instance and only its Duration is copied, so
			// references held elsewhere see the loaded value.
			if (calculators.ContainsKey(activityName)) {
				var calculator = calculators[activityName] as PersistableActivityDurationCalculator;
				// A loaded duration for an activity now handled by a parameter-based calculator is
				// an error, not silently ignored.
				if (calculator == null) {
					throw new PalInvalidOperationException(
						string.Format("Duration of activity '{0}' is not (no longer) persisted!", activityName));
				}

				calculator.Duration = item.Duration;
			} else {
				// Unknown activities from the file are added as new persistable calculators.
				calculators.Add(activityName, item);
			}
		}
	}
}
