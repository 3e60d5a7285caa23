/*
 * Turns parameter values into IScriptParameter objects and reads numeric values back out of them.
 * The key-value path chooses the generic ScriptParameter type from the exact runtime type of each
 * value and attaches a head assignment. The IParameter path chooses it from the parameter
 * description's declared ValueType instead. Both paths store a Quantity as a double in its own
 * unit plus the unit symbol, and both return null for a type they do not handle. GetSiValue then
 * turns such a parameter back into an SI value.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface.Script;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.ScriptDefinition
{
  /// <summary>
  /// Provides handy extension methods for parameter type conversions.
  /// </summary>
  public static class ParameterConverters
  {

    #region Methods

    /// <summary>
    /// Converts the supplied values for a given sample assignment into a sequence of script parameters.
    /// </summary>
    /// <param name="procedureParameterValues">A collection of procedure parameter and value pairs.</param>
    /// <param name="assignedHead">The head assigned to a sample.</param>
    /// <returns>A sequence of script parameters</returns>
    public static IEnumerable<IScriptParameter> ConvertToScriptParameters(
      IEnumerable<KeyValuePair<string, object>> procedureParameterValues,
      HeadAssignment assignedHead
    )
    {
      // The conversion runs eagerly into a list, and an unsupported value yields a null entry
      // rather than being skipped.
      var parameters = new List<IScriptParameter>();
      foreach (KeyValuePair<string, object> pair in procedureParameterValues)
      {
        parameters.Add(ToScriptParameter(pair, assignedHead));
      }
      return parameters;
    }

    /// <summary>
    /// Converts the supplied <paramref name="keyValuePair"/> to a script parameter tied to the
    /// given <see cref="HeadAssignment"/> (<paramref name="assignedHead"/>).
    /// </summary>
    /// <param name="keyValuePair">The key value pair to be converted.</param>
    /// <param name="assignedHead">The head tied to the script parameter.</param>
    /// <returns>A script parameter.</returns>
    private static IScriptParameter ToScriptParameter(
      KeyValuePair<string, object> keyValuePair,
      HeadAssignment assignedHead
    )
    {
      IScriptParameter scriptParameter = null;
      // A null value carries no type to dispatch on, so it becomes a MachineObjectReference
      // parameter with a null value.
      if (keyValuePair.Value == null)
      {
        scriptParameter = new ScriptParameter<MachineObjectReference>(keyValuePair.Key, null, assignedHead);
      }
      else if (keyValuePair.Value.GetType().Equals(typeof(string)))
      {
        // The GetType().Equals tests match exact types only: a subclass of a listed type, or a
        // boxed long such as 5L, matches no branch.
        scriptParameter = new ScriptParameter<string>(keyValuePair.Key, (string) keyValuePair.Value, assignedHead);
      }
      else if (keyValuePair.Value.GetType().Equals(typeof(int)))
      {
        scriptParameter = new ScriptParameter<int>(keyValuePair.Key, (int) keyValuePair.Value, assignedHead);
      }
      else if (keyValuePair.Value.GetType().Equals(typeof(float)))
      {
        scriptParameter = new ScriptParameter<float>(keyValuePair.Key, (float) keyValuePair.Value, assignedHead);
      }
      else if (keyValuePair.Value.GetType().Equals(typeof(double)))
      {
        scriptParameter = new ScriptParameter<double>(keyValuePair.Key, (double) keyValuePair.Value, assignedHead);
      }
      else if (keyValuePair.Value.GetType().Equals(typeof(bool)))
      {
        scriptParameter = new ScriptParameter<bool>(keyValuePair.Key, (bool) keyValuePair.Value, assignedHead);
      }
      else if (keyValuePair.Value.GetType().Equals(typeof(Quantity)))
      {
        // The value is kept in its own unit (ValueUnit), not converted to SI; the unit symbol
        // travels with it so GetSiValue can convert later.
        var quantityValue = (Quantity) keyValuePair.Value;
        scriptParameter = new ScriptParameter<double>(
          keyValuePair.Key,
          quantityValue.ValueUnit,
          quantityValue.Unit.UnitSymbol,
          assignedHead
        );
      }
      else if (keyValuePair.Value.GetType().Equals(typeof(MachineObjectPath)))
      {
        var cartridgeHolderIdPath = (MachineObjectPath) keyValuePair.Value;
        scriptParameter = new ScriptParameter<MachineObjectPath>(
          keyValuePair.Key,
          cartridgeHolderIdPath,
          assignedHead
        );
      }
      else if (keyValuePair.Value.GetType().Equals(typeof(MachineObjectReference)))
      {
        var cartridgeHolderReference = (MachineObjectReference) keyValuePair.Value;
        scriptParameter = new ScriptParameter<MachineObjectReference>(
          keyValuePair.Key,
          cartridgeHolderReference,
          assignedHead
        );
      }
      // Null when none of the branches matched.
      return scriptParameter;
    }

    /// <summary>
    /// Converts a parameter to a corresponding script parameter.
    /// </summary>
    /// <param name="parameter">The parameter to be converted.</param>
    /// <returns>A script parameter.</returns>
    public static IScriptParameter ToScriptParameter(this IParameter parameter)
    {
      IScriptParameter scriptParameter = null;
      // Dispatch uses the declared type, so each cast below throws if the stored Value has a
      // different runtime type, and unboxing a null Value for int, float, double or bool throws
      // NullReferenceException.
      if (parameter.ParameterDescription.ValueType.Equals(typeof(string)))
      {
        scriptParameter = new ScriptParameter<string>(parameter.Name, (string) parameter.Value);
      }
      else if (parameter.ParameterDescription.ValueType.Equals(typeof(int)))
      {
        scriptParameter = new ScriptParameter<int>(parameter.Name, (int) parameter.Value);
      }
      else if (parameter.ParameterDescription.ValueType.Equals(typeof(float)))
      {
        scriptParameter = new ScriptParameter<float>(parameter.Name, (float) parameter.Value);
      }
      else if (parameter.ParameterDescription.ValueType.Equals(typeof(double)))
      {
        // A double described with a unit is read from QuantityValue rather than Value, giving the
        // number in its unit plus the unit symbol.
        if (!parameter.ParameterDescription.HasUnit)
          scriptParameter = new ScriptParameter<double>(parameter.Name, (double) parameter.Value);
        else
        {
          scriptParameter = new ScriptParameter<double>(
            parameter.Name,
            parameter.QuantityValue.ValueUnit,
            parameter.QuantityValue.Unit.UnitSymbol);
        }
      }
      else if (parameter.ParameterDescription.ValueType.Equals(typeof(bool)))
      {
        scriptParameter = new ScriptParameter<bool>(parameter.Name, (bool) parameter.Value);
      }
      else if (parameter.ParameterDescription.ValueType.Equals(typeof(Quantity)))
      {
        var quantityValue = (Quantity) parameter.Value;
        scriptParameter = new ScriptParameter<double>(
          parameter.Name,
          quantityValue.ValueUnit,
          quantityValue.Unit.UnitSymbol
        );
      }
      else if (parameter.ParameterDescription.ValueType.Equals(typeof(MachineObjectPath)))
      {
        var cartridgeHolderIdPath = (MachineObjectPath) parameter.Value;
        scriptParameter = new ScriptParameter<MachineObjectPath>(parameter.Name, cartridgeHolderIdPath);
      }
      else if (parameter.ParameterDescription.ValueType.Equals(typeof(MachineObjectReference)))
      {
        var cartridgeHolderReference = (MachineObjectReference) parameter.Value;
        scriptParameter = new ScriptParameter<MachineObjectReference>(parameter.Name, cartridgeHolderReference);
      }
      // Null when the declared type matched no branch.
      return scriptParameter;
    }

    /// <summary>
    /// Determines the value of the script parameter in its respective SI unit.
    /// </summary>
    /// <param name="parameter">The script parameter.</param>
    /// <returns>The value in SI unit.</returns>
    public static double GetSiValue(this IScriptParameter parameter)
    {
      // The checks run in order: a Quantity value first, then a double with a unit, then a plain
      // conversion.
      if (parameter == null)
      {
        throw new ArgumentNullException(nameof(parameter));
      }

      if (parameter.Value is Quantity)
      {
        return ((Quantity)parameter.Value).ValueSI;
      }

      // A bare double is SI-converted only when the parameter has a unit, by building a Quantity
      // from it and the parameter's Unit.
      if (parameter.Value is double && parameter.HasUnit)
      {
        var quantity = new Quantity((double)parameter.Value, parameter.Unit);
        return quantity.ValueSI;
      }

      return Convert.ToDouble(parameter.Value, System.Globalization.CultureInfo.InvariantCulture);
    }

    #endregion

  }
}
