namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Lets a plugin widen assembly probing to extra folders and exempt named assemblies from
    /// redirection.
    /// </summary>
    public interface ILoadPathExtender
    {
        /// <summary>Loading additional assemblies from specified folder.</summary>
        /// <param name="folderForAssemblies">Absolute path.</param>
        void AddPath(string folderForAssemblies);

        /// <summary>Forbid redirection for specified assembly.</summary>
        void ForbidRedirection(string assemblyBaseName);
    }
}
