namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// defines a filter for templates
    /// </summary>
    public interface ITemplateFilter
    {
        /// <summary>
        /// True when the template passes this filter.
        /// </summary>
        bool IsMatch(TemplateInfo templateInfo);
    }
}
