/*
 * Records a return data type and a return value for each Call, in two dictionaries keyed by the
 * call's Id. Getters return null for a null call or an unknown Id.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces;

namespace Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries
{
  internal class ReturnValueRegistry : IReturnValueRegistry
  {
    private readonly Dictionary<Guid, string> _returnDataTypes = new Dictionary<Guid, string>();
    private readonly Dictionary<Guid, object> _returnValues = new Dictionary<Guid, object>();

    public string GetReturnDataType(Call call)
    {
      if (call == null || !_returnDataTypes.ContainsKey(call.Id))
      {
        // A null result does not tell a missing entry apart from a stored null.
        return null;
      }

      return _returnDataTypes[call.Id];
    }

    public void SetReturnDataType(Call call, string dataType)
    {
      // Overwrites any earlier entry. A null call throws NullReferenceException when its Id is
      // read.
      _returnDataTypes[call.Id] = dataType;
    }

    public object GetReturnValue(Call call)
    {
      if (call == null || !_returnValues.ContainsKey(call.Id))
      {
        return null;
      }
      return _returnValues[call.Id];
    }
    
    public void SetReturnValue(Call call, object returnValue)
    {
      _returnValues[call.Id] = returnValue;
    }
  }
}
