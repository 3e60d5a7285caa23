namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Threading;
   using Telbezo.Palplus.Base;

   /// <summary>
   /// A data logging subscription: the topic of the packets wanted and the endpoint they are
   /// delivered to.
   /// </summary>
   public class StatusSubscriptionData
   {
      public StatusSubscriptionData(DataLoggerEndpoint subscriberEndpoint, SubscriptionTopics topic)
      {
         if (subscriberEndpoint == null)
         {
            throw new ArgumentNullException("subscriberEndpoint");
         }
         SubscriberEndpoint = subscriberEndpoint;
         Topic = topic;
      }

      public DataLoggerEndpoint SubscriberEndpoint { get; private set; }

      public SubscriptionTopics Topic { get; private set; }

      public override string ToString()
      {
         return String.Format("[StatusSubscriptionData: topic={0}, endpoint={1}]", Topic, SubscriberEndpoint);
      }
   }

   /// <summary>
   /// The receiving end of a data logging subscription.
   /// </summary>
   public abstract class DataLoggerEndpoint
   {
      /// <summary>
      /// Creates an endpoint in this process that hands each packet to the given handler on the
      /// notifying thread.
      /// </summary>
      public static LocalDataLoggerEndpoint CreateLocal(Action<object> handler)
      {
         return new LocalDataLoggerEndpoint(handler, false);
      }

      /// <summary>
      /// Creates an endpoint in this process; with asynchronous set, each packet is handed to the
      /// handler on a thread pool thread.
      /// </summary>
      public static LocalDataLoggerEndpoint CreateLocal(Action<object> handler, bool asynchronous)
      {
         return new LocalDataLoggerEndpoint(handler, asynchronous);
      }
   }

   /// <summary>
   /// An endpoint in this process that calls a handler for each packet.
   /// </summary>
   public class LocalDataLoggerEndpoint : DataLoggerEndpoint
   {
      private readonly Action<object> handler;

      internal LocalDataLoggerEndpoint(Action<object> handler, bool asynchronous)
      {
         if (handler == null)
         {
            throw new ArgumentNullException("handler");
         }
         this.handler = handler;
         IsAsynchronous = asynchronous;
      }

      public bool IsAsynchronous { get; private set; }

      /// <summary>
      /// Packets handed to the thread pool whose handler has not returned yet.
      /// </summary>
      private int pendingPackets;

      /// <summary>
      /// Delivers a packet to the handler.
      /// </summary>
      public void NotifyStatusUpdate(object packet)
      {
         if (IsAsynchronous)
         {
            Interlocked.Increment(ref pendingPackets);
            ThreadPool.QueueUserWorkItem(state =>
            {
               try
               {
                  handler(state);
               }
               finally
               {
                  Interlocked.Decrement(ref pendingPackets);
               }
            }, packet);
         }
         else
         {
            handler(packet);
         }
      }

      /// <summary>
      /// Waits until the handler has taken in every packet delivered so far.
      /// </summary>
      public void WaitForPendingPackets()
      {
         SpinWait.SpinUntil(() => Thread.VolatileRead(ref pendingPackets) == 0);
      }
   }
}
