namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// A value handed to a script parameter, with its unit symbol if it is a quantity's value and
    /// the head it is meant for.
    /// </summary>
    public class ScriptParameter<T> : IScriptParameter
    {
        public ScriptParameter(string name, T value)
            : this(name, value, null, HeadAssignment.Shared)
        {
        }

        public ScriptParameter(string name, T value, HeadAssignment head)
            : this(name, value, null, head)
        {
        }

        public ScriptParameter(string name, T value, string unit)
            : this(name, value, unit, HeadAssignment.Shared)
        {
        }

        public ScriptParameter(string name, T value, string unit, HeadAssignment head)
        {
            Name = name;
            Value = value;
            Unit = unit;
            Head = head;
        }

        public string Name { get; }

        public object Value { get; set; }

        /// <summary>The unit symbol of the value, or null.</summary>
        public string Unit { get; set; }

        public bool HasUnit
        {
            get { return !string.IsNullOrEmpty(Unit); }
        }

        public HeadAssignment Head { get; }
    }
}
