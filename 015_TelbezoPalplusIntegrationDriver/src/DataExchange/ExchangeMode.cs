namespace Telbezo.Palplus.Integration.Driver.DataExchange
{
    /// <summary>
    /// Members run 0 to 7 implicitly, with Custom fixed at 100. None is the zero default. Inserting
    /// a member before Post shifts the numbers after it. Flow: Request, then a RequestDone
    /// acknowledgement, then Result.
    /// </summary>
    public enum ExchangeMode
    {
        /// <summary>
        /// The initialized default value.
        /// </summary>
        None,
        /// <summary>
        /// Sender makes a request for exchange data package. 
        /// Receiver must provide information of DataType valid for corresponding SenderName.
        /// Sender must confirm received request by RequestDone.
        /// </summary>
        Request,
        /// <summary>
        /// Sender have received the request for exchange data and can set the RequestDone message.
        /// </summary>
        RequestDone,
        /// <summary>
        /// Sender provide requested exchange data package for Receiver.
        /// If result is not empty, Receiver can store information as configuration for corresponding SenderName.
        /// </summary>
        Result,
        /// <summary>
        /// Sender wants to update info of exchange data package by PostType.
        /// </summary>
        Update,
        /// <summary>
        /// DataExchange duties have been done by Sender or Reciever.
        /// </summary>
        Post,
        /// <summary>
        /// Receiver answers a request with the exchange data package.
        /// </summary>
        Response,
        /// <summary>
        /// The package carries raw data (e.g. exported methods).
        /// </summary>
        RawData,
        /// <summary>
        /// Customer dependent communication case.
        /// </summary>
        Custom = 100
    }
}
