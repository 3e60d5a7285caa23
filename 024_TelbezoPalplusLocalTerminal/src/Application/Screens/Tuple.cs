/*
 * Groups an option object with its parent name and description text.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    internal struct Tuple
    {
        public object Option;
        public string ParentName;
        public string OptionDescription;
    }
}
