namespace Telbezo.Palplus.PalPlusApi
{
   /// <summary>
   /// Data encrypted by the machine, to be decrypted through
   /// <see cref="IMachineLocalService.DecryptData"/>.
   /// </summary>
   public class EncryptedData
   {
      public EncryptedData(byte[] data)
      {
         Data = data ?? new byte[0];
      }

      public byte[] Data { get; private set; }
   }

   /// <summary>
   /// The request to abort the activities of a client after an error
   /// (see <see cref="IMachineExecutionServiceInternal.AbortActivityOnError"/>).
   /// </summary>
   public class AbortRequest
   {
      public AbortRequest(string reason)
      {
         Reason = reason;
      }

      public string Reason { get; private set; }
   }
}
