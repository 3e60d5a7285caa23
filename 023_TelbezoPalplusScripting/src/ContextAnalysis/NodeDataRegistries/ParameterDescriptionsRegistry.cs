/*
 * Keeps parameter descriptions in two dictionaries keyed by Guid. Object parameter descriptions
 * are exposed directly as a dictionary. Script parameter descriptions are read and written through
 * a declaration, using its Id as the key.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries
{
  internal class ParameterDescriptionsRegistry : IParameterDescriptionsRegistry
  {
    private readonly Dictionary<Guid, IParameterDescription> _objectParameterDescriptions = new Dictionary<Guid, IParameterDescription>();
    private readonly Dictionary<Guid, IScriptParameterDescription> _scriptParameterDescriptions = new Dictionary<Guid, IScriptParameterDescription>();

    public IDictionary<Guid, IParameterDescription> ObjectParameterDescriptions
    {
      // Returns the live dictionary, so callers that change it change the registry.
      get { return _objectParameterDescriptions; }
    }

    public IScriptParameterDescription GetParameterDescription(Declaration declaration)
    {
      // A null declaration or an unknown Id returns null instead of throwing.
      if (declaration == null || !_scriptParameterDescriptions.ContainsKey(declaration.Id))
      {
        return null;
      }
      return _scriptParameterDescriptions[declaration.Id];
    }

    public void SetParameterDescription(Declaration declaration, IScriptParameterDescription scriptParameterDescription)
    {
      if (declaration == null)
        throw new ArgumentNullException("declaration");
      // Assigning through the indexer overwrites any earlier description stored for the same Id.
      _scriptParameterDescriptions[declaration.Id] = scriptParameterDescription;
    }
  }
}
