/*
 * Gives the abstract script parameter factory a concrete description type for values of type T.
 * The overridden CreateDescription builds a ScriptParameterDescription<T> from the values it
 * receives, and the new Create casts the base result to that type, a cast that succeeds when the
 * object comes from this override.
 */
using System;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Script;
using Telbezo.Palplus.Scripting.ContextAnalysis;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Scripting.Visitors
{
  /// <summary>
  /// T must be comparable and equatable with itself.
  /// </summary>
  public class ScriptParameterFactory<T>: AbstractScriptParameterFactory<T>
    where T: IComparable<T>, IEquatable<T>
  {
    public new ScriptParameterDescription<T> Create()
    {
      return (ScriptParameterDescription<T>)base.Create();
    }

    /// <summary>
    /// Passes every received value unchanged and in the same order to the
    /// ScriptParameterDescription&lt;T&gt; constructor.
    /// </summary>
    protected override IScriptParameterDescription<T> CreateDescription(
      string name,
      string contract, 
      string qualifiedName, 
      string baseType, 
      string displayName, 
      AccessLevels accessLevel, 
      VisibilityLevels visibility, 
      T minValue, 
      T maxValue, 
      T defaultValue, 
      T incrementValue, 
      ParameterAttributes attributes, 
      Unit unit, 
      string unitFamily, 
      Enumeration<T> enumeration, 
      bool hasBounds,
      bool hasDefault, 
      int sort, 
      object internalData)
    {
      return new ScriptParameterDescription<T>(
        name, 
        contract, 
        qualifiedName,
        baseType,
        displayName,
        accessLevel,
        visibility,
        minValue,
        maxValue,
        defaultValue,
        incrementValue,
        attributes,
        unit,
        unitFamily,
        enumeration,
        hasBounds,
        hasDefault,
        sort,
        internalData);
    }
  }
}
