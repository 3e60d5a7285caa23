/*
 * Keeps a local snapshot of the system messages read from the control service of the controller's
 * machine services, split into an immediate list and a queued list by display mode, each ordered
 * by severity. Update rebuilds both lists from scratch, Resolve passes a resolution to the control
 * service and drops that message locally, and the properties and IsPending read the lists as last
 * filled. Between Update calls the lists only shrink. When the controller has no machine services,
 * Update leaves both lists empty and Resolve does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Messaging;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    internal class SystemMessages
    {
        private readonly Logger logger = LogManager.GetLogger("Telbezo.Palplus.LocalTerminal.Application.Main.SystemMessages");

        private readonly TerminalController controller;


        /// <summary>
        /// Orders by ascending MessageSeverity. List.Sort is not stable, so messages of equal
        /// severity may not keep the order the service returned them in.
        /// </summary>
        private static readonly Comparison<ISystemMessage> severityComparison =
            (a, b) => a.MessageSeverity.CompareTo(b.MessageSeverity);

        /// <summary>
        /// Both lists are refilled only by Update; Resolve only removes entries.
        /// </summary>
        private readonly List<ISystemMessage> immediateMessages = new List<ISystemMessage>();
        private readonly List<ISystemMessage> queuedMessages = new List<ISystemMessage>();

        public SystemMessages(TerminalController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            this.controller = controller;
        }

        /// <summary>
        /// Gets a value indicating whether there are system messages in any of the availabale queues
        /// </summary>
        public bool HasMessages
        {
            get
            {
                return immediateMessages.Count + queuedMessages.Count > 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether there are massages that are queued 
        /// </summary>
        public bool HasQueuedMessages
        {
            get { return queuedMessages.Count > 0; }
        }

        /// <summary>
        /// Returns the first immediate system message if there is any in the list. Otherwise null is returned.
        /// </summary>
        /// <returns>First ImmediateMessage or null</returns>
        public ISystemMessage GetImmediateMessage()
        {
           // After Update this is the immediate message with the lowest severity value, because
           // the list is sorted ascending; it returns null when the list is empty.
           return immediateMessages.FirstOrDefault();
        }

        public bool HasImmediateMessages
        {
            get { return immediateMessages.Count > 0; }
        }
        public IEnumerable<ISystemMessage> ImmediateMessages
        {
            get
            {
                // Hands out the live list rather than a copy, so callers see later changes, and
                // enumerating it while Update or Resolve runs throws InvalidOperationException.
                return immediateMessages;
            }
        }

        public IEnumerable<ISystemMessage> QueuedMessages
        {
            get
            {
                return queuedMessages;
            }
        }

        public IEnumerable<ISystemMessage> AllMessages
        {
            get
            {
                // Union drops duplicates by default equality, so a message held in both lists
                // appears once. OrderBy is stable, so among messages of equal severity the
                // immediate ones come first.
                return immediateMessages.Union(queuedMessages).OrderBy(message => message.MessageSeverity);
            }
        }

        public int ImmediateMessageCount
        {
            get
            {
                return immediateMessages.Count;
            }
        }

        public int QueuedMessageCount
        {
            get
            {
                return queuedMessages.Count;
            }
        }

        public int MessageCount
        {
            get
            {
                return queuedMessages.Count + immediateMessages.Count;
            }
        }

        /// <summary>
        /// Sets the resolve action for the pending system message specified.
        /// </summary>
        /// <param name="pendingSystemMessage"></param>
        /// <param name="action"></param>
        public void Resolve(ISystemMessage pendingSystemMessage, MessageAction action)
        {
            var machineServices = controller.MachineServices;
            if (machineServices != null)
            {
                // The control service is called before any local removal, so if it throws, the
                // message stays in its list.
                machineServices.ControlService.ResolveAlarm(pendingSystemMessage, action);

                // Removal picks the list by display mode, the same rule Update used to file the
                // message; Remove returns false quietly if the message is absent.
                if (pendingSystemMessage.DisplayMode == SystemMessageDisplayMode.Immediate)
                {
                    immediateMessages.Remove(pendingSystemMessage);
                }
                else
                {
                    queuedMessages.Remove(pendingSystemMessage);
                }
            }
        }

        /// <summary>
        /// Updates all system messages and sorts them by their severity to the appropriate queues
        /// </summary>
        public void Update()
        {
            // Clearing first means that with no machine services both lists end up empty rather
            // than stale.
            immediateMessages.Clear();
            queuedMessages.Clear();

            if (controller.MachineServices != null)
            {
                try
                {
                    var messages = controller.MachineServices.ControlService.GetSystemMessages();
                    foreach (var message in messages)
                    {
                        if (message.DisplayMode == SystemMessageDisplayMode.Immediate)
                        {
                            immediateMessages.Add(message);
                        }
                        else
                        {
                            queuedMessages.Add(message);
                        }
                    }
                    immediateMessages.Sort(severityComparison);
                    queuedMessages.Sort(severityComparison);
                }
                catch (PalException palException)
                {
                    // Only PalException is caught. If the read fails part way, the messages added
                    // so far stay in the lists unsorted, because the Sort calls are skipped.
                    logger.ErrorException("Could not read system messages. ", palException);
                }
            }
        }

        public bool IsPending(ISystemMessage pendingSystemMessage)
        {
            if (pendingSystemMessage == null)
            {
                throw new ArgumentNullException("pendingSystemMessage");
            }

            // Searches only the list matching the display mode, the same rule Update used to file
            // messages.
            if (pendingSystemMessage.DisplayMode == SystemMessageDisplayMode.Immediate)
            {
                return immediateMessages.Contains(pendingSystemMessage);
            }

            return queuedMessages.Contains(pendingSystemMessage);
        }
    }
}
