/*
 * Event data pairing a PalException with the object it is reported from. Both are set once in the
 * constructor and cannot be changed from outside afterwards.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalExceptionNotifiedEventArgs : EventArgs
    {
        public PalException Exception { get; private set; }


        public object Origin { get; private set; }

        #region Constructors

        public PalExceptionNotifiedEventArgs(PalException exception, object origin)
        {
            Exception = exception;
            Origin = origin;
        }

        #endregion
    }
}
