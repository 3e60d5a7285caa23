namespace Telbezo.Palplus.PalPlusObjects
{
    using System;
    using System.Reflection;

    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.PalPlusApi;

    /// <summary>
    /// Creates instances of <see cref="IActivityData"/>.
    /// </summary>
    public class ActivityFactory
    {
        private readonly IMachineDataService dataService;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityFactory"/> class.
        /// </summary>
        /// <param name="dataService">The underlying dataservice, providing the required metadata for Activities.</param>
        /// <exception cref="ArgumentNullException">No valid dataservice has been specified.</exception>
        public ActivityFactory(IMachineDataService dataService)
        {
            if (dataService == null)
            {
                throw new ArgumentNullException("dataService");
            }

            this.dataService = dataService;
        }

        /// <summary>
        /// Create an <see cref="IActivityData"/> instance using the <see cref="ModelObjectAttribute"/>.
        /// </summary>
        /// <typeparam name="TActivity">The typed activity name. [Optional]</typeparam>
        /// <returns>A new instance of the specified <typeparamref name="TActivity"/>.</returns>
        public TActivity Create<TActivity>() where TActivity : ActivityData, new()
        {
            return Create<TActivity>(this.dataService);
        }

        /// <summary>
        /// Create an <see cref="ActivityData"/> instance using the <see cref="ModelObjectAttribute"/>.
        /// </summary>
        /// <typeparam name="TActivity">The typed Activity name. [Optional]</typeparam>
        /// <param name="machineDataService">The IMachineDataService.</param>
        /// <returns>A new instance of the specified <typeparamref name="TActivity"/>.</returns>
        public static TActivity Create<TActivity>(IMachineDataService machineDataService) where TActivity : ActivityData, new()
        {
            if (machineDataService == null)
            {
                throw new ArgumentNullException("machineDataService");
            }

            // With inherit true, a subclass without its own ModelObjectAttribute uses the name
            // from its nearest attributed base. Because AllowMultiple defaults to false, at most
            // one attribute comes back.
            object[] attributes = typeof(TActivity).GetCustomAttributes(typeof(ModelObjectAttribute), true);
            if (attributes.Length > 0)
            {
                var type = attributes[0] as ModelObjectAttribute;

                // The data service must also implement IActivityDataService. Otherwise this cast
                // throws InvalidCastException.
                var description = ((IActivityDataService)machineDataService).GetActivityDescription(type.Name);
                if (description == null)
                {
                    // A null description means the core does not know this activity name. That is
                    // reported as an error rather than returning an activity without a
                    // description.
                    throw new PalInvalidResourceException(string.Format("The specified type {0} is unavailable.", type.Name));
                }

                // new() gives an empty instance. The description assigned next is what ties it to
                // the core activity.
                var result = new TActivity();
                result.ActivityDescription = description;
                return result;
            }

            // A type without ModelObjectAttribute has no name to look up, so it cannot be created.
            throw new InvalidOperationException("Unsupported ActivityType specified.");
        }

        /// <summary>
        /// Create a new <typeparamref name="TActivity"/> from an existing instance of <see cref="IActivityData"/>.
        /// </summary>
        /// <typeparam name="TActivity">The target type. Type must be subclass of <see cref="ActivityData"/>.</typeparam>
        /// <param name="other">The source instance.</param>
        /// <returns>An instance of the specified type <typeparamref name="TActivity"/>.</returns>
        /// <exception cref="ArgumentNullException">The specified object is null.</exception>
        /// <exception cref="InvalidOperationException">The specified model type is not supported.</exception>
        /// <exception cref="PalInvalidResourceException">The specified Activity is not compatible with the requested type <typeparamref name="TActivity"/>.</exception>
        public static TActivity Create<TActivity>(IActivityData other) where TActivity : IActivityData
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            object[] attributes = typeof(TActivity).GetCustomAttributes(typeof(ModelObjectAttribute), true);
            if (attributes.Length > 0)
            {
                var type = attributes[0] as ModelObjectAttribute;
                // Names are compared exactly and case-sensitively. The wrapper type must match the
                // activity the source was created as.
                if (type.Name != other.ActivityName)
                {
                    throw new PalInvalidResourceException("The specified Activity is not compatible with the requested type.");
                }

                // TActivity needs an instance constructor taking a single ActivityData. The source
                // object is passed to it, so the new wrapper is built around the existing activity
                // data, and other must be an ActivityData at runtime.
                return
                    (TActivity)
                    typeof(TActivity).GetConstructor(
                        BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static,
                        null,
                        new[] { typeof(ActivityData) },
                        null).Invoke(new[] { other });
            }

            throw new InvalidOperationException("Unsupported Activity Type specified.");
        }
    }
}
