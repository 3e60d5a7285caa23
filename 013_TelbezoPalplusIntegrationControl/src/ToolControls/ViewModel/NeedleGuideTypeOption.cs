using System;
using Telbezo.Palplus.Integration.Driver.Controls;

namespace Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel
{
  /// <summary>
  /// Option available for the needle guide type
  /// </summary>
  public class NeedleGuideTypeOption : ViewModelBase
  {
    #region Construction
    /// <summary>
    /// Constructur
    /// </summary>
    /// <param name="name">Name of this instance</param>
    /// <param name="value">Value of this instance</param>
    public NeedleGuideTypeOption(string name, Int32 value)
    {
      // Name is the text shown to the user; OptionValue is the number stored for the selected
      // guide type.
      Name = name;
      OptionValue = value;
    }
    #endregion Construction
    #region Public Accesors
    /// <summary>
    /// Name of the needle guide type
    /// </summary>
    public String Name { get; set; }
    /// <summary>
    /// Value of the needle guide type
    /// </summary>
    public Int32 OptionValue { get; set; }
    #endregion Public Accesors
    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // The value in brackets lets entries with the same name be told apart in logs and debugging,
      // e.g. "NeedleGuideTypeOption:Standard [2]".
      return String.Format("NeedleGuideTypeOption:{0} [{1}]", Name, OptionValue);
    }
  }
}
