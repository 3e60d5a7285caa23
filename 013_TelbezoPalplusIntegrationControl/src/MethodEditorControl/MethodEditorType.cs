/*
 * Three editor variants, Normal, Tab and V2, numbered 0 to 2.
 */
namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl
{
    public enum MethodEditorType
    {
        Normal = 0,
        Tab = 1,
        V2 = 2,
    }
}
