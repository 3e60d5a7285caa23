/*
 * Declares a lookup that returns text for an element and attribute pair.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    internal interface ITranslationContext
    {
        string ResolveText(string element, string attribute);
    }
}
