using System;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Implementation.Direct;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities
{
    /// <summary>
    /// A driver activity: the name of a PalPlus activity with its parameter values, created by a
    /// direct execution session and executed by it. Typed activities (e.g. PauseAgitator) derive
    /// from it and take their name from their DriverModelObjectAttribute.
    /// </summary>
    public class Activity : DriverObject, IActivity
    {
        /// <summary>
        /// Creates an activity of the type named by the class's DriverModelObjectAttribute (or the
        /// class name); a session initializes it when it is created or executed.
        /// </summary>
        public Activity()
        {
            ObjectId = Guid.NewGuid();
            Name = GetActivityName(GetType());
            TypeName = Name;
            // The name of the PalPlus activity description, which results are matched against.
            Description = Name;
        }

        /// <summary>
        /// Creates an activity in the given session.
        /// </summary>
        public Activity(IDirectExecutionSession directExecutionSession)
            : this()
        {
            Session = directExecutionSession;
            var sessionInternal = directExecutionSession as IDirectExecutionSessionInternal;
            if (sessionInternal != null)
            {
                sessionInternal.InitActivityData(this);
            }
        }

        /// <summary>
        /// Creates an activity from the data of an existing PalPlus activity, with its values.
        /// </summary>
        internal Activity(ActivityData dataObject)
            : this()
        {
            if (dataObject == null) throw new ArgumentNullException("dataObject");
            ActivityData = dataObject;
            Name = dataObject.ActivityName;
            TypeName = Name;
            Description = Name;
            foreach (var parameter in dataObject.Parameters)
            {
                parameters.SetPalPlusValueObjectInternal(parameter.Name, parameter.IsQuantity ? parameter.QuantityValue : parameter.Value);
            }
        }

        /// <summary>
        /// Creates a generic activity of the given PalPlus activity name.
        /// </summary>
        internal Activity(string activityName)
            : this()
        {
            Name = activityName;
            TypeName = activityName;
            Description = activityName;
        }

        /// <summary>
        /// The session the activity was created in; null if created without one.
        /// </summary>
        internal IDirectExecutionSession Session { get; set; }

        /// <summary>
        /// The PalPlus activity data this activity was read from or last executed as.
        /// </summary>
        internal ActivityData ActivityData { get; set; }

        /// <summary>
        /// When the last execution finished (local time, stamped when the result arrived).
        /// </summary>
        public DateTime FinishedTime { get; internal set; }

        /// <summary>
        /// The result of the last execution; null before.
        /// </summary>
        public IActivityResult Result { get; internal set; }

        /// <summary>
        /// The definition of this activity; null when the activity is unknown to the configuration.
        /// </summary>
        public new IActivityDefinition Definition
        {
            get { return (IActivityDefinition)ProvideDefinitionContainer(); }
        }

        public bool Equals(IActivity other)
        {
            if (other == null)
            {
                return false;
            }
            return ReferenceEquals(this, other) || ObjectId == other.ObjectId;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IActivity);
        }

        public override int GetHashCode()
        {
            return ObjectId.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("[Activity: name={0}, objectId={1}, parameters={2}]", Name, ObjectId, parameters);
        }

        protected override IParameterDefinitionContainer ProvideDefinitionContainer()
        {
            if (DefinitionsManager == null)
            {
                return null;
            }
            return DefinitionsManager.Activities.GetClientDefinition(Name) ?? DefinitionsManager.Activities.GetDefinition(Name);
        }

        /// <summary>
        /// The PalPlus activity name of a driver activity type: the name of its
        /// DriverModelObjectAttribute, else the class name.
        /// </summary>
        internal static string GetActivityName(Type activityType)
        {
            var attributes = activityType.GetCustomAttributes(typeof(DriverModelObjectAttribute), true);
            if (attributes.Length > 0)
            {
                var attribute = attributes[0] as DriverModelObjectAttribute;
                if (attribute != null && attribute.ObjectType == DriverModelObjectType.Activity)
                {
                    return attribute.Name;
                }
            }
            return activityType.Name;
        }
    }
}
