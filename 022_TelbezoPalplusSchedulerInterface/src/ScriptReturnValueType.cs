namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// The return value type of a script: none, or the name of a script type.
    /// </summary>
    public sealed class ScriptReturnValueType : IScriptReturnValueType
    {
        private readonly string _typeName;

        private ScriptReturnValueType(string typeName)
        {
            _typeName = typeName;
        }

        /// <summary>The type of a script that returns nothing.</summary>
        public static IScriptReturnValueType None { get; } = new ScriptReturnValueType(null);

        /// <summary>The type of a script that returns a value of the named type.</summary>
        public static IScriptReturnValueType Create(string typeName)
        {
            return new ScriptReturnValueType(typeName);
        }

        public bool HasReturnValue()
        {
            return !string.IsNullOrEmpty(_typeName);
        }

        public string GetScriptText()
        {
            return _typeName ?? string.Empty;
        }
    }
}
