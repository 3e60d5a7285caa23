using System.Collections.Generic;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Defines services needed to handle scheduler settings
    /// </summary>
    public interface ISchedulerAdministrationService : IService
    {
        /// <summary>
        /// Reads the scheduler's settings.
        /// </summary>
        /// <returns>The current scheduler settings</returns>
        ISchedulerSettings ReadSchedulerSettings();

        /// <summary>
        /// Some settings cannot be changed in every access mode.
        /// The return value contains the final set of settings that have been set. Please note
        /// that a set setting is not guaranteed to be constantly set, this may change at any point in time.
        /// </summary>
        /// <param name="clientId">The client id</param>
        /// <param name="newSettings">The settings to be applied.</param>
        /// <returns>The new settings that have been applied</returns>
        ISchedulerSettings WriteSchedulerSettings(string clientId, ISchedulerSettings newSettings);

        /// <summary>
        /// Some settings cannot be changed in every access mode. 
        /// The return value contains the final set of settings that have been set. Please note
        /// that a set setting is not guaranteed to be constantly set, this may change at any point in time.
        /// The currently internally used client-id is used here.
        /// </summary>
        /// <param name="newSettings">The settings to be applied.</param>
        /// <returns>The new settings that have been applied</returns>
        ISchedulerSettings WriteSchedulerSettings(ISchedulerSettings newSettings);

        /// <summary>
        /// Serializes some information about the currently configured devices and resources
        /// </summary>
        /// <returns>The serialized system configuration information</returns>
        string GetSystemConfigurationInformation();

        /// <summary>
        /// Sets the access mode for the scheduler workbench. This settings
        /// determines wether a locking CDS can apply commands that alter the state of the
        /// scheduler or not. The scheduler may only be entered using the specified
        /// client id.
        /// </summary>
        /// <param name="clientId">The clientId.</param>
        /// <param name="newMode">The new mode.</param>
        void SetAccessMode(string clientId, SchedulerAccessMode newMode);

        /// <summary>
        /// Sets the access mode for the scheduler workbench. This settings
        /// determines wether a locking CDS can apply commands that alter the state of the
        /// scheduler or not. The scheduler may only be entered using the internally
        /// stored client id.
        /// </summary>
        /// <param name="newMode">The new mode.</param>
        void SetAccessMode(SchedulerAccessMode newMode);

        /// <summary>
        /// Gets the current access mode.
        /// </summary>
        /// <returns>The access mode</returns>
        SchedulerAccessMode GetAccessMode();

        /// <summary>
        /// Determines whether the scheduler permits the specified client to /  apply an exclusive lock. This is useful to determine whether a client may
        /// take control over the scheduler.
        /// </summary>
        /// <returns>
        /// A flag indicating whether the client may take control over the scheduler
        /// or not.
        /// </returns>
        /// <param name="clientId">The client id.</param>
        /// <remarks>
        /// <see cref="CanLock(string)"/> being <value>true</value> implies that
        /// a locking CDS may call <see cref="Lock(string, string)"/>. Under the precondition
        /// that no other CDS locks the scheduler. Between calling <see cref="CanLock(string)"/>
        /// and <see cref="Lock(string, string)"/> another locking CDS may have acquired the lock.
        /// </remarks>
        bool CanLock(string clientId);

        /// <summary>
        /// Determines whether the scheduler permits the current client to  apply an exclusive lock. This is useful to determine whether a client may
        /// take control over the scheduler.
        /// </summary>
        /// <returns>A flag indicating whether the client may take control over the scheduler or not.</returns>
        /// <remarks><see cref="CanLock(string)"/> being <value>true</value> implies that
        /// a locking CDS may call <see cref="Lock(string, string)"/>. Under the precondition
        /// that no other CDS locks the scheduler. Between calling <see cref="CanLock(string)"/>
        /// and <see cref="Lock(string, string)"/> another locking CDS may have acquired the lock.</remarks>
        bool CanLock();
        
        /// <summary>
        /// Allows a client to lock the scheduling system in terms of standard behavior for networked CDS with different CDS and PC addresses, but same client identities.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <param name="cdsDescription">The CDS address / description.</param>
        /// <returns></returns>
        /// <remarks>This method may only be called once by a locking CDS. The locking CDS
        /// loses control over the scheduler by either accessing the administration wench or
        /// by calling <see cref="Unlock(string)" />.</remarks>
        bool Lock(string clientId, string cdsDescription);

        /// <summary>
        /// Allows a client to lock the scheduling system
        /// </summary>
        /// <param name="cdsDescription">The CDS address / description.</param>
        /// <returns>
        /// True if lock was successful, otherwise false.
        /// </returns>
        /// <remarks>
        /// This method may only be called once by a locking CDS. The locking CDS
        /// loses control over the scheduler by either accessing the administration wench or
        /// by calling <see cref="Unlock(string)" />.
        /// </remarks>
        bool Lock(string cdsDescription);

        /// <summary>
        /// Allows a locking CDS to disconnect from the scheduler.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <remarks>
        /// When not called by a locking CDS, this method has no effect.
        /// </remarks>
        void Unlock(string clientId);

        /// <summary>
        /// Allows the locked CDS to disconnect from the scheduler.
        /// </summary>
        /// <remarks>
        /// When not called by the locking CDS, this method has no effect.
        /// </remarks>
        void Unlock();

        /// <summary>
        /// Gets the cds connected to the scheduler.
        /// </summary>
        string ClientId { get; }

        /// <summary>
        /// Gets a list of CDS description (usually IP addresses) from all CDSs which are connected
        /// to the scheduler.
        /// </summary>
        /// <returns></returns>
        IEnumerable<string> GetConnectedCds();
    }
}
