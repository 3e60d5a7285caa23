/*
 * A validation message tied to one activity and the parameter it concerns.
 */
namespace Telbezo.Palplus.Integration.Driver.Direct
{
    public interface IActivityValidationMessage: IValidationMessage
    {
        string ParameterName
        {
            get;
        }

        IActivity Activity { get; }
    }
}
