/*
 * Grants and withdraws scheduler locks for clients, tracks the role of each connected client, and
 * remembers holders that timed out so their lock can be given back when they reconnect. Session
 * events arrive through OnClientStateChanged, which fills knownClientRoles on Active, clears it on
 * Closed and moves a holder into timedOutClients on TimedOut. Lock succeeds only for a client
 * whose role is known and free, within the holder limit and exclusive-mode rule checked by
 * CanLock, and while the machine control service lets the scheduler lock both heads. All three
 * collections are guarded by syncObject, which nested calls take again reentrantly.
 */
namespace Telbezo.Palplus.Scheduler.Implementation
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Collections.Generic;

    using NLog;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.Session;

    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.SampleLibrary;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary>
    /// Manages provision and retrieval of locks for exclusive access
    /// </summary>
    /// <remarks>
    /// A Lock is provided for each client (identified by its unique client-id) that requests a lock.
    /// The maximum number of lockable items is limited by a number specified in the constructor.
    /// When the maximum number is exceeded, new locks are silently rejected.
    /// </remarks>
    public class LockAndRoleManager
    {
        // ReSharper disable InconsistentNaming
        private static readonly Logger logger = LogManager.GetLogger(typeof(LockAndRoleManager).FullName);
        // ReSharper restore InconsistentNaming

        private static int maxNumberOfAllowedCds;

        /// <summary>
        /// Current lock holders; entries are added only after CanLock has checked the count limit
        /// and that no other holder carries the same role.
        /// </summary>
        private readonly IList<CdsValueObject> clientsWithLock = new List<CdsValueObject>();

        /// <summary>
        /// Holders that lost their lock by timing out; an entry stays until the client comes back
        /// Active and CanLock allows restoring its lock.
        /// </summary>
        private readonly IList<CdsValueObject> timedOutClients = new List<CdsValueObject>();

        /// <summary>
        /// Client id to role, filled by Active session events and cleared on Closed; a client
        /// missing here can't be granted a lock.
        /// </summary>
        private readonly IDictionary<string, string> knownClientRoles = new Dictionary<string, string>();

        /// <summary>
        /// Guards all three collections; the C# lock statement is reentrant, so methods called
        /// while it is held, such as Unlock from OnClientStateChanged or Lock from a restore, take
        /// it again without blocking.
        /// </summary>
        private readonly object syncObject = new object();

        private readonly ISchedulerSettingsProvider _settingsProvider;

        private readonly IMachineControlService machineControlService;

        public LockAndRoleManager(int numberOfAllowedCds, IMachineControlService machineControlService, ISchedulerSettingsProvider settingsProvider)
        {
            if (numberOfAllowedCds <= 0)
            {
                throw new ArgumentOutOfRangeException("numberOfAllowedCds", "must be larger than 0");
            }

            // The limit is static, so every instance shares it and each constructor call
            // overwrites the value for all of them.
            maxNumberOfAllowedCds = numberOfAllowedCds;

            _settingsProvider = settingsProvider;
            this.machineControlService = machineControlService;
        }

        /// <summary>
        /// Reads or replaces the same static limit the constructor sets; a new value applies from
        /// the next CanLock check.
        /// </summary>
        internal static int NumberOfAllowedCds
        {
            get
            {
                return maxNumberOfAllowedCds;
            }

            set
            {
                maxNumberOfAllowedCds = value;
            }
        }

        public int NumberOfReservedLocks
        {
            get
            {
                lock (syncObject)
                {
                    return clientsWithLock.Count;
                }
            }
        }

        public bool HasLock(string clientId)
        {
            return DoesLockingListContain(clientId);
        }

        /// <summary>
        /// Use as a guard before operations that need the lock; a null or empty id counts as
        /// holding no lock and so throws PalAccessDeniedException.
        /// </summary>
        public void HasLockAndThrowExceptionIfNot(string clientId)
        {
            if (!HasLock(clientId))
            {
                throw new PalAccessDeniedException(string.Format("Cannot proceed. Client {0} holds no lock.", clientId));
            }
        }

        public bool Lock(string clientId, string cdsDescription, out bool lockingStateHasChanged)
        {
            if (string.IsNullOrEmpty(clientId))
            {
                throw new ArgumentNullException("clientId");
            }

            if (cdsDescription == null)
            {
                throw new ArgumentNullException("cdsDescription");
            }

            // Null was rejected above; an empty description is stored as "Unknown" instead.
            if (string.IsNullOrEmpty(cdsDescription))
            {
                cdsDescription = "Unknown";
            }

            bool locked;
            // The whole check-and-add runs under syncObject, so two clients can't both pass
            // CanLock for the same free slot or role; the report runs after the lock is released.
            lock (syncObject)
            {
                locked = LockInternal(clientId, cdsDescription, out lockingStateHasChanged);
            }
            ReportAllStoredClients();

            return locked;
        }

        private bool LockInternal(string clientId, string cdsDescription, out bool lockingStateHasChanged)
        {
            lockingStateHasChanged = false;

            // Asks whether the scheduler client id can lock both robot heads; this answer decides
            // both the shortcut for an existing holder and, further down, whether a new lock is
            // granted.
            var schedulerLocked = machineControlService.CanLockResource(MachineAccessHelper.SchedulerClientId, RobotResources.LeftHead | RobotResources.RightHead);

            // A client that already holds the lock gets true with lockingStateHasChanged left
            // false; if the heads can't be locked it falls through and returns false at the
            // scheduler check, while its entry stays in the list.
            if (DoesLockingListContain(clientId) && schedulerLocked)
            {
                return true;
            }

            if (!CanLock(clientId))
            {
                return false;
            }

            string role;
            if (!TryGetAssignedRole(clientId, out role))
            {
                return false;
            }

            // Checked after the role lookup, so a refused scheduler lock returns false without a
            // warning in the log, whereas refusals inside CanLock are logged.
            if (! schedulerLocked)
            {
                return false; 
            }

            lock (syncObject)
            {
                clientsWithLock.Add(new CdsValueObject(clientId, cdsDescription, role));
            }

            logger.Info("New Lock aquired: ClientId '{0}' ({1}), Role: {2}", clientId, cdsDescription, role);
            lockingStateHasChanged = true;

            return true;
        }

        /// <summary>
        /// Returns false when the client held no lock; its role mapping and any timed-out record
        /// are kept.
        /// </summary>
        public bool Unlock(string clientId)
        {
            if (string.IsNullOrEmpty(clientId))
            {
                throw new ArgumentNullException("clientId");
            }

            return RemoveFromLockingList(clientId);
        }

        /// <summary>
        /// Applies, in order, the already-holds shortcut, the holder count, exclusive mode, a known
        /// role and a free role; the first failing rule returns false. Example: with a limit of 2,
        /// one holder with role A and a new client whose role is A, the count check passes (1 &lt;
        /// 2) but the role check at the end rejects it.
        /// </summary>
        public bool CanLock(string clientId)
        {
            if (clientId == null) throw new ArgumentNullException("clientId");

            if (DoesLockingListContain(clientId))
                return true;

            // Read once and reused by both the limit check and the exclusive-mode check.
            var numberOfLockedClients = NumberOfReservedLocks;
            if (numberOfLockedClients >= maxNumberOfAllowedCds)
            {
                logger.Warn("Cannot Lock due LockCount {0} > {1} AllowedCount", numberOfLockedClients, maxNumberOfAllowedCds);
                return false;
            }

            // In exclusive mode any existing holder blocks a new one, whatever the limit; the
            // settings are read anew on each call.
            if (_settingsProvider.ReadSettings().AccessMode == SchedulerAccessMode.Exclusive && numberOfLockedClients != 0)
            {
                logger.Warn("Cannot Lock Exclusive with {0} clients bearing lock", numberOfLockedClients);
                return false;
            }

            string role;
            // Unknown clients, or ones stored with a null role, are refused here; the role shown
            // in the warning is then the empty string.
            if (! TryGetAssignedRole(clientId, out role))
            {
                logger.Warn("Cannot Lock, Role must be available and not yet occupied: Role:{0} Client:{1}", role, clientId);
                return false;
            }

            CdsValueObject existingClient;
            lock (syncObject)
            {
                // One holder per role: any holder already carrying this role blocks the request,
                // with roles compared as case-sensitive strings.
                existingClient = clientsWithLock.FirstOrDefault(p => p.Role == role);
            }

            if (existingClient != null)
            {
                logger.Warn("Cannot Lock : No Client with Role {0} found", role);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns the PalOperationFailedException from GetAssignedRole into false with role set to
        /// the empty string; other exceptions still propagate.
        /// </summary>
        public bool TryGetAssignedRole(string clientId, out string role)
        {
            role = string.Empty;
            try
            {
                role = GetAssignedRole(clientId);
                return true;
            }
            catch (PalOperationFailedException)
            {
                return false;
            }
        }

        public string GetAssignedRole(string clientId)
        {
            string role;
            lock (syncObject)
            {
                // Looked up under syncObject, while the null-role check below runs after the lock
                // is released, on the value already read.
                if (!knownClientRoles.TryGetValue(clientId, out role))
                {
                    throw new PalOperationFailedException(string.Format(CultureInfo.InvariantCulture,
                                                                        "Client with ID {0} unknown", clientId));
                }
            }
                
            if (role == null)
            {
                throw new PalOperationFailedException(string.Format(CultureInfo.InvariantCulture,
                                                                    "Client with ID {0} has empty role", clientId));
            }
            return role;
        }

        /// <summary>
        /// The three session states are handled by independent checks, so any other state only logs
        /// and reports. The client id is used in its string form, matching the keys stored in the
        /// collections.
        /// </summary>
        public void OnClientStateChanged(IClient changedClient, ClientSessionState newState)
        {
            if (changedClient == null)
            {
                throw new ArgumentNullException("changedClient");
            }

            logger.Info("Client state changed: New State: {0}, ClientId '{1}', Role: {2}, Description: {3}", newState, changedClient.ClientId, string.IsNullOrEmpty(changedClient.Role) ? "none" : changedClient.Role, string.IsNullOrEmpty(changedClient.Description) ? "none" : changedClient.Description);

            // A holder that times out is copied to timedOutClients before its lock is removed, so
            // it can be restored later; its role stays in knownClientRoles.
            if (newState == ClientSessionState.TimedOut)
            {
                lock(syncObject)
                {
                    var lockedClient = clientsWithLock.FirstOrDefault(p => p.ClientId == changedClient.ClientId.ToString());
                    if (lockedClient != null)
                    {
                        timedOutClients.Add(lockedClient);
                        logger.Debug("Client timed out and lost lock: ClientId '{0}' ({1}), Role: {2}", lockedClient.Description, lockedClient.ClientId, lockedClient.Role);
                    }

                    Unlock(changedClient.ClientId.ToString());
                }
            }

            // A closed session loses both its lock and its role, so it can't lock again until a
            // new Active event registers a role.
            if (newState == ClientSessionState.Closed)
            {
                Unlock(changedClient.ClientId.ToString());
                lock(syncObject)
                {
                    knownClientRoles.Remove(changedClient.ClientId.ToString());
                }
                logger.Debug("Client closed session: ClientId '{0}', Role: {1}", changedClient.ClientId, changedClient.Role);
            }


            // Active events without a role change nothing here, so such a client stays unknown and
            // can't lock.
            if (newState == ClientSessionState.Active && changedClient.Role != null)
            {
                lock(syncObject)
                {
                    // Removing first lets Add replace an existing mapping instead of throwing on a
                    // duplicate key, so a reconnect can change the client's role.
                    knownClientRoles.Remove(changedClient.ClientId.ToString());
                    knownClientRoles.Add(changedClient.ClientId.ToString(), changedClient.Role);
                    logger.Debug("New Client connected: ClientId '{0}', Role: {1}", changedClient.ClientId, changedClient.Role);

                    var timedOutClient = timedOutClients.FirstOrDefault(p => p.ClientId == changedClient.ClientId.ToString());
                    if (timedOutClient != null)
                    {
                        logger.Debug("New Client's connection has timed out earlier");
                        // Restoring goes through CanLock and Lock again, so it fails if another
                        // client took the role or the limit was reached meanwhile; the entry is
                        // then kept for the next Active event.
                        if (CanLock(timedOutClient.ClientId))
                        {
                            bool lockingStateHasChanged;
                            // The result of Lock is ignored, so the timed-out entry is dropped
                            // even if the machine control service refused the scheduler lock.
                            Lock(timedOutClient.ClientId, timedOutClient.Description, out lockingStateHasChanged);
                            timedOutClients.Remove(timedOutClient);
                            logger.Debug("New Client's Lock restored");
                        }
                    }
                }
            }

            ReportAllStoredClients();
        }

        private bool RemoveFromLockingList(string clientId)
        {
            lock (syncObject)
            {
                // Removes only the first entry with this id.
                var item = clientsWithLock.FirstOrDefault(cdsDescription => cdsDescription.ClientId == clientId);
                if (item != null)
                {
                    clientsWithLock.Remove(item);

                    logger.Info("Lock returned: ClientId '{0}' ({1}), Role: {2}", item.Description, item.ClientId, item.Role);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Null or empty ids never count as holders.
        /// </summary>
        private bool DoesLockingListContain(string clientId)
        {
            if (string.IsNullOrEmpty((clientId)))
            {
                return false;
            }

            lock (syncObject)
            {
                return clientsWithLock.FirstOrDefault(cdsDescription => cdsDescription.ClientId == clientId) != null;
            }
        }

        /// <summary>
        /// Returns a list copy made under the lock, so callers can enumerate it while the holder
        /// list changes.
        /// </summary>
        public IEnumerable<string> GetConnectedClientsDescription ()
        {
            lock(syncObject)
            {
                return clientsWithLock.Select(clientWithLock => clientWithLock.Description).ToList();
            }
        }

        public IEnumerable<string> GetConnectedClientsId()
        {
            lock (syncObject)
            {
                return clientsWithLock.Select(clientWithLock => clientWithLock.ClientId).ToList();
            }
        }

        /// <summary>
        /// Clears holders only; timed-out records and known roles remain, so a timed-out client may
        /// still get its lock back on reconnect.
        /// </summary>
        public void UnlockAll()
        {
            lock (syncObject)
            {
                clientsWithLock.Clear();
            }
        }

        private void ReportAllStoredClients ()
        {
            // Returns early when debug logging is off, skipping the lock and all three loops.
            if (!logger.IsDebugEnabled)
                return;

            lock (syncObject)
            {
                logger.Debug("Clients with Lock:");
                foreach (var client in clientsWithLock)
                {
                    logger.Debug(CultureInfo.InvariantCulture, "    {0} ({1}), Role: {2}", client.Description, client.ClientId, client.Role);
                } 

                logger.Debug("Clients which timed out:");
                foreach (var client in timedOutClients)
                {
                    logger.Debug(CultureInfo.InvariantCulture, "    {0} ({1}), Role: {2}", client.Description, client.ClientId, client.Role);
                }

                logger.Debug("Clients which are known:");
                foreach (KeyValuePair<string, string> client in knownClientRoles)
                {
                    logger.Debug(CultureInfo.InvariantCulture, "    {0}, Role: {1}", client.Key, client.Value);
                }
            }
        }
    }
}
