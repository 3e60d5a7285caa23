namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections.Generic;
   using System.Diagnostics.CodeAnalysis;

   using Telbezo.Palplus.Base;

   /// <summary>
   /// Status notifications for clients. Through this service a client subscribes to status logging
   /// of machine objects, and status messages and scheduler notifications are emitted and received.
   /// </summary>
   public interface IMachineStatusService : IService
   {
      ///<summary>
      /// Raised if a machine status change has been detected.
      ///</summary>
      /// <value>Handler for StatusChangedEventArgs</value>
      event EventHandler<StatusEventArgs> StatusMessageChanged;

      /// <summary>
      /// Raised if a scheduler status update has been received.
      /// </summary>
      event EventHandler<NotificationEventArgs> NotificationReceived;

      /// <summary>
      /// Add a new subscription for status logging of the specified machine objects.
      /// </summary>
      /// <param name="client">Identifier of the client</param>
      /// <param name="subscription">A data structure describing function, objects and update frequencies for status logging.</param>
      /// <returns>os the recorder</returns>
      int AddDataLoggingSubscription(Guid client, StatusSubscriptionData subscription);

      /// <summary>
      /// Remove a subscription for status logging.
      /// </summary>
      /// <param name="subscriptionId">Identifier of the subscription to remove.</param>
      void RemoveDataLoggingSubscription(int subscriptionId);

      ///<summary>
      /// Emit MachineStatusMessage into preregistered StatusEndpoint. To enable reception of the events, the addressee must has registered any MachineObjects for logging first.
      ///</summary>
      void EmitStatusMessage(uint activitySessionId, StatusMessage statusMessage);
      
      /// <summary>
      /// Returns a list of supported endpoint addresses for status messages.
      /// </summary>
      /// <param name="subscription">A data structure describing function, objects and update frequencies for status logging.</param>
      IEnumerable<Uri> GetSupportedStatusEndpoints(StatusSubscriptionData subscription);

      /// <summary>
      /// Publishes the given notification. Subscribers receive it through NotificationReceived.
      /// </summary>
      void Notify(Notification notificationEvent);
   }
}
