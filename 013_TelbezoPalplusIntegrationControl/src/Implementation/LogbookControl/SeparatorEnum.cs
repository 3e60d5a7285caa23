/*
 * Separator options stored as 0 for tab, 1 for semicolon and 2 for comma.
 */
namespace Telbezo.Palplus.Integration.Controls.Implementation.LogbookControl
{
    public enum SeparatorEnum
    {
        Tab = 0,
        Semicolon = 1,
        Comma = 2,
    }
}
