/*
 * Factory that builds a typed receiver with the help of a transfer initializer.
 */
namespace Telbezo.Palplus.Integration.Driver.DataTransfer
{
    public interface IPalDataTransferServerCreator<T>
    {
        IPalDataReceiver<T> Create(IPalDataTransferInitializer initializer);
    }
}
