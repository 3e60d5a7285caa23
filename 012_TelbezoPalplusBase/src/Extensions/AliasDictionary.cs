using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Extensions
{
    /// <summary>
    /// Aliases an extension provides: per category, the alias names mapped to the names they
    /// stand for. Names are compared ignoring case.
    /// </summary>
    public class AliasDictionary : Dictionary<string, IDictionary<string, string>>
    {
        public AliasDictionary()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }
    }
}
