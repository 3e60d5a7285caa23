/*
 * Factory that builds a typed sender with the help of a transfer initializer.
 */
namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    public interface IPalDataTransferClientCreator<T>
    {
        IPalDataSender<T> Create(IPalDataTransferInitializer initializer);
    }
}
