/*
 * Yields IMethodInfo for a method given either as a path or a stream.
 */
using System.IO;

namespace JaldaVo.Chronos.Plugin
{
    public interface IStorageInspector
    {
        IMethodInfo Method(string path);
        IMethodInfo Method(Stream method);
    }
}
