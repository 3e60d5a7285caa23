using System.Globalization;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper
{
    /// <summary>
    /// Scope.
    /// </summary>
    static class Scope
    {
        /// <summary>
        /// Prefix accessor member.
        /// </summary>
        /// <value>
        /// <code>string</code> value
        /// </value>
        public static string Prefix { get; private set; }

        /// <summary>
        /// static constructor.
        /// </summary>
        static Scope()
        {
            // A prefix of string.Empty means the outermost level, with no scope open.
            Prefix = string.Empty;
        }

        /// <summary>
        /// Clear member.
        /// </summary>
        public static void Clear()
        {
            // Prefix is shared static state, so it must be reset before each new script is
            // analysed.
            Prefix = string.Empty;
        }

        /// <summary>
        /// OuterLevelPrefix accessor member.
        /// </summary>
        /// <value>
        /// <code>string</code> value
        /// </value>
        public static string OuterLevelPrefix
        {
            get
            {
                // Only the first segment is kept, so "Mod.Proc.Block" gives "Mod".
                var start = Prefix.IndexOf('.');
                var count = Prefix.Length;
                return (start < 0) ? Prefix : Prefix.Remove(start, count - start);
            }
        }

        /// <summary>
        /// Open member.
        /// </summary>
        /// <param name="level">
        /// <code>string</code> value
        /// </param>
        public static void Open(string level)
        {
            // The first level is stored without a leading dot.
            if (string.IsNullOrEmpty(Prefix))
            {
                Prefix = level;
            }
            else
            {
                // Each deeper level is added with a dot, so "Mod" opened with "Proc" becomes
                // "Mod.Proc".
                Prefix = Prefix + "." + level;
            }
        }

        /// <summary>
        /// Close member.
        /// </summary>
        public static void Close()
        {
            var start = Prefix.LastIndexOf('.');
            var count = Prefix.Length;
            // Only the last segment is removed, so "Mod.Proc" becomes "Mod"; closing a single
            // level leaves an empty prefix, and closing when nothing is open also leaves it empty.
            Prefix = (start >= 0) ? Prefix.Remove(start, count - start) : string.Empty;
        }

        /// <summary>
        /// CreateQualified member.
        /// </summary>
        /// <param name="identifier">
        /// <code>string</code> value
        /// </param>
        /// <returns>
        /// <code>string</code> value
        /// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1305")]
        public static string CreateQualified(string identifier)
        {
            // At the outer level, where the prefix is empty, the result starts with a dot, for
            // example ".x".
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.{1}", Prefix, identifier);
        }

        /// <summary>
        /// Set member.
        /// </summary>
        /// <param name="level">
        /// <code>string</code> value
        /// </param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1305")]
        public static void Set(string level)
        {
            // This replaces everything below the outer level with one new level, so "Mod.A.B" set
            // to "C" becomes "Mod.C".
            Prefix = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.{1}", OuterLevelPrefix, level);
        }
    }
}
