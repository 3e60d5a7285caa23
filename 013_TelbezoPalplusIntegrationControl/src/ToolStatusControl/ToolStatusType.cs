/*
 * Which tools to show: the left head, the right head, or all.
 */
namespace Telbezo.Palplus.Integration.Controls.ToolStatusControl
{
    public enum ToolStatusType
    {
        ShowLeftHeadTool = 0,
        ShowRightHeadTool = 1,
        ShowAllTools = 2,
    }
}
