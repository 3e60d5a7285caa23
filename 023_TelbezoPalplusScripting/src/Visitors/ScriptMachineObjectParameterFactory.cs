/*
 * Builds script parameter descriptions whose values are machine object references, chosen from an
 * enumeration of options. It wraps a ScriptParameterFactory for that type, seeds its enumeration
 * with a null option labelled "none", and lets callers add further references through Accept. The
 * name, base type, access, visibility and attribute properties pass straight through to the
 * wrapped factory, and both Create overloads delegate to it.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Script;
using Telbezo.Palplus.Scripting.ContextAnalysis;

namespace Telbezo.Palplus.Scripting.Visitors
{
  /// <summary>
  /// Specialized parameter factory for creation of machine object parameters in script declaration headers.
  ///
  /// This factory must be used because no VISA type and script type name can be defined for a standard parameter.
  /// </summary>
  public class ScriptMachineObjectParameterFactory
  {
    /// <summary>
    /// The wrapped factory that holds all settings and the option enumeration.
    /// </summary>
    private readonly ScriptParameterFactory<MachineObjectReference> _parameterFactory = new ScriptParameterFactory<MachineObjectReference>();

    public ScriptMachineObjectParameterFactory()
    {
      // A fresh enumeration whose first option is a null reference labelled "none".
      _parameterFactory.Enumeration = new Enumeration<MachineObjectReference>();
      _parameterFactory.Enumeration.AddOption(null, "none");
    }

    /// <summary>
    /// Adds additional options to the enumeration.
    /// </summary>
    public void Accept(params MachineObjectReference[] references)
    { 
        foreach(MachineObjectReference reference in references)
        {
            // Each reference becomes an option labelled with its DescriptionName; a null entry is
            // labelled "none", the same label as the option added in the constructor.
            _parameterFactory.Enumeration.AddOption(reference, reference == null ? "none" : reference.DescriptionName);
        }
    }

    public IScriptParameterDescription<MachineObjectReference> Create(string name)
    {
      return _parameterFactory.Create(name); 
    }

    public ScriptParameterDescription<MachineObjectReference> Create()
    {
      return _parameterFactory.Create();
    }

    public string Name 
    {
      get { return _parameterFactory.Name; }
      set { _parameterFactory.Name = value; }
    }

    public string BaseType 
    {
      get { return _parameterFactory.BaseType; }
      set { _parameterFactory.BaseType = value; }
    }

    public AccessLevels AccessLevel 
    {
      get { return _parameterFactory.AccessLevel; }
      set { _parameterFactory.AccessLevel = value; }
    }

    public VisibilityLevels Visibility 
    {
      get { return _parameterFactory.Visibility; }
      set { _parameterFactory.Visibility = value; }
    }

    public ParameterAttributes Attributes 
    {
      get { return _parameterFactory.Attributes; }
      set { _parameterFactory.Attributes = value; }
    }

    public ParameterDirection Direction 
    {
      // Always Input; there is no setter, so this cannot be changed.
      get { return ParameterDirection.Input; }
    }
  }
}
