using System;
using System.ServiceModel;
using System.Threading;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Base of the clients of the machine's web services: the proxy is opened and closed by the
    /// derived client, calls fail while not connected, and a fault of the service is turned back
    /// into the exception the service raised.
    /// </summary>
    public abstract class RemoteServiceBase
    {
        /// <summary>
        /// Gets the endpoint the client is connected to.
        /// </summary>
        public abstract Uri ConnectedEndpoint { get; }

        /// <summary>
        /// Gets a value indicating whether the client is connected.
        /// </summary>
        public abstract bool IsConnected { get; }

        /// <summary>
        /// The number of calls of the service in progress; guarded by callSync.
        /// </summary>
        private int callsInProgress;
        private readonly object callSync = new object();

        /// <summary>
        /// Gets or sets a value indicating whether the connection below the channel was lost.
        /// </summary>
        public bool LostUnderlyingConnection { get; set; }

        /// <summary>
        /// Waits until no call made through Call is in progress, at most for the given time.
        /// Returns false when the time ran out first.
        /// </summary>
        public bool WaitForFunctionCallFinished(TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            lock (callSync)
            {
                while (callsInProgress > 0)
                {
                    var left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero)
                    {
                        return false;
                    }
                    Monitor.Wait(callSync, left);
                }
                return true;
            }
        }

        private void BeginCall()
        {
            lock (callSync)
            {
                callsInProgress++;
            }
        }

        private void EndCall()
        {
            lock (callSync)
            {
                callsInProgress--;
                Monitor.PulseAll(callSync);
            }
        }

        /// <summary>
        /// Opens the client proxy to the given endpoint.
        /// </summary>
        protected internal abstract void OpenProxy(Uri endpoint);

        /// <summary>
        /// Closes the client proxy.
        /// </summary>
        protected internal abstract void CloseProxy();

        /// <summary>
        /// Throws a CommunicationException when the client is not connected.
        /// </summary>
        protected void CheckConnected()
        {
            if (!IsConnected)
            {
                throw new CommunicationException("The service is not connected.");
            }
        }

        /// <summary>
        /// Runs a call of the service; a fault is rethrown as the exception the service raised.
        /// </summary>
        protected T Call<T>(Func<T> call)
        {
            if (call == null)
            {
                throw new ArgumentNullException("call");
            }
            BeginCall();
            try
            {
                return call();
            }
            catch (FaultException faultEx)
            {
                ResurrectInnerException(faultEx);
                throw;
            }
            finally
            {
                EndCall();
            }
        }

        /// <summary>
        /// Runs a call of the service; a fault is rethrown as the exception the service raised.
        /// </summary>
        protected void Call(Action call)
        {
            if (call == null)
            {
                throw new ArgumentNullException("call");
            }
            BeginCall();
            try
            {
                call();
            }
            catch (FaultException faultEx)
            {
                ResurrectInnerException(faultEx);
                throw;
            }
            finally
            {
                EndCall();
            }
        }

        /// <summary>
        /// Throws the exception a fault stands for: the Pal exception named by the fault code when
        /// there is one of that name, otherwise a PalOperationFailedException with the fault's
        /// reason.
        /// </summary>
        protected void ResurrectInnerException(FaultException faultException)
        {
            if (faultException == null)
            {
                throw new ArgumentNullException("faultException");
            }
            var message = faultException.Reason != null ? faultException.Reason.ToString() : faultException.Message;
            var codeName = faultException.Code != null ? (faultException.Code.SubCode != null ? faultException.Code.SubCode.Name : faultException.Code.Name) : null;
            if (!string.IsNullOrEmpty(codeName))
            {
                var exceptionType = typeof(PalException).Assembly.GetType(typeof(PalException).Namespace + "." + codeName, false);
                if (exceptionType != null && typeof(PalException).IsAssignableFrom(exceptionType) && !exceptionType.IsAbstract)
                {
                    var constructor = exceptionType.GetConstructor(new[] { typeof(string) });
                    if (constructor != null)
                    {
                        throw (PalException)constructor.Invoke(new object[] { message });
                    }
                }
            }
            throw new PalOperationFailedException(message, faultException);
        }
    }
}
