using System.Collections.Generic;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Read-only view of one method file; no member here lets a plugin modify the method.
    /// </summary>
    public interface IMethodInfo
    {
        /// <summary>Path of the method file.</summary>
        string Filename { get; }

        /// <summary>The name of the method without path.</summary>
        string Name { get; }
        
        /// <summary>The description of the method as the user defined it in CHRONOS.</summary>
        string Description { get; }

        /// <summary>Columns of the method, guaranteed to be in order of appearance.</summary>
        IReadOnlyList<IColumnInfo> Columns { get; }
    }
}
