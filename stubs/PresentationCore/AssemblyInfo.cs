// Stand-in for WPF's PresentationCore: the assembly identity (version 4.0.0.0 as WPF's) that the
// controls' references name.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]
[assembly: AssemblyFileVersion("4.0.0.0")]
