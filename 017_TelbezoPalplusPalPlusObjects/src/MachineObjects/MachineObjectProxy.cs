namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  /// <summary>
  /// Maps the description names of machine objects to the typed machine object classes of this
  /// assembly, as given by their <see cref="ModelObjectAttribute"/>.
  /// </summary>
  public static class MachineObjectProxy
  {
    private static readonly Lazy<Dictionary<string, Type>> proxyTypes = new Lazy<Dictionary<string, Type>>(
      () => typeof(MachineObjectProxy).Assembly.GetTypes()
              .Where(t => t.IsClass && !t.IsAbstract)
              .Select(t => new { Type = t, Attribute = t.GetCustomAttributes(typeof(ModelObjectAttribute), false).OfType<ModelObjectAttribute>().FirstOrDefault() })
              .Where(x => x.Attribute != null && x.Attribute.ObjectType == ModelObjectType.MachineObject)
              .ToDictionary(x => x.Attribute.Name, x => x.Type));

    /// <summary>
    /// Gets the typed machine object class for a description name.
    /// </summary>
    /// <param name="descriptionName">The description name, e.g. "RobotArmDescription".</param>
    /// <returns>The class, or null if no class is registered for the name.</returns>
    public static Type GetProxyType(string descriptionName)
    {
      Type type;
      return descriptionName != null && proxyTypes.Value.TryGetValue(descriptionName, out type) ? type : null;
    }
  }
}
