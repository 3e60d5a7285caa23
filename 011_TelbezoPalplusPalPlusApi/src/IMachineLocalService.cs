/*
 * Declares server-local control of client sessions. It checks whether a client may open a session
 * for a role, then opens, looks up, lists and closes sessions keyed by client Guid, and raises
 * ClientStateChanged on session state changes.
 */
namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections.Generic;

   using Telbezo.Palplus.Base;
   using Telbezo.Palplus.Base.Session;

   public interface IMachineLocalService : IService
   {
      ///<summary>
      /// Indicates a changed client session state.
      ///</summary>
      event EventHandler<ClientSessionEventArgs> ClientStateChanged;

      void AbortActivities();

      bool CanOpenClientSession(Guid clientId, string role);

      /// <summary>
      /// Overload that also passes back a text through information, beside the yes/no answer.
      /// </summary>
      bool CanOpenClientSession(Guid clientId, string role, out string information);

      void OpenClientSession(Guid clientId, ClientLocation clientLocation, string role, string description);

      void CloseClientSession(Guid clientId);

      IClient GetClientSession(Guid clientId);

      IEnumerable<IClient> GetClients();

      void InitializeRobot();

      byte[] DecryptData(EncryptedData encryptedData);
   }
}
