/*
 * Lazily creates one shared PalPlusDataTransferServiceInternal the first time DataTransferService
 * is read, and returns that same instance on every later read. The lock makes concurrent first
 * reads agree on a single instance.
 */
using System.ServiceModel;
using Telbezo.Palplus.Integration.Driver.DataTransfer;

namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer
{
    public static class PalPlusDataTransferServiceProvider
    {
        private static readonly object LockObject = new object();
        private static PalPlusDataTransferServiceInternal _instance;

        public static IPalPlusDataTransferService DataTransferService
        {
            get
            {
                lock (LockObject)
                {
                    if (_instance == null)
                    {
                        _instance = new PalPlusDataTransferServiceInternal();
                    }
                    return _instance;
                }
            }
        }
    }
}
