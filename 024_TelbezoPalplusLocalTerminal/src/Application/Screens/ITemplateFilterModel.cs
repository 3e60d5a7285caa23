namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// defines a model that filters templates
    /// </summary>
    internal interface ITemplateFilterModel
    {
        /// <summary>
        /// Filters currently applied.
        /// </summary>
        TemplateFilters TemplateFilters { get; }

        /// <summary>
        /// Adds a filter to the set; Filter must be called again before the result changes.
        /// </summary>
        void AppendFilter(ITemplateFilter filter);

        /// <summary>
        /// Applies every filter in TemplateFilters.
        /// </summary>
        void Filter();
    }
}
