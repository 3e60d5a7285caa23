/*
 * Selects left, right or all tools; the DataContract name makes it serialize as
 * ToolConfigurationType.
 */
using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations
{
    [DataContract(Name = "ToolConfigurationType")]
    public enum ToolConfigurationTypeEnum
    {
        [EnumMember]
        ShowLeftTool,
        [EnumMember]
        ShowRightTool,
        [EnumMember]
        ShowAllTools,
    }
}
