using System;

namespace Telbezo.Palplus.PalPlusApi.Offline
{
    /// <summary>
    /// Cette classe définit la factory permettant de créer des services de type machine
    /// hors-ligne.
    /// </summary>
    public class OfflineMachineServiceFactory : ServiceFactoryBase
    {
        #region Constructors

        ///<summary>
        /// Initializes a new instance of the <see cref="OfflineMachineServiceFactory"/> class.
        ///</summary>
        ///
        public OfflineMachineServiceFactory() : this(null)
        {
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe <see cref="OfflineMachineServiceFactory"/>
        /// en définissant le temps d'exécution de chaque activité simulée.
        /// </summary>
        /// <param name="activityExecutionTime">Temps d'exécution de chaque activité simulée.</param>
        public OfflineMachineServiceFactory(TimeSpan? activityExecutionTime)
        {
            // Created once per factory, so every service lookup from this factory returns the same
            // simulated machine.
            OfflinePalPlusMachineService service = new OfflinePalPlusMachineService();

            // A null delay leaves the service's own default delay in place rather than forcing
            // zero.
            if (activityExecutionTime.HasValue)
            {
                service.ActivityExecutionSimulationDelayTime
                    = activityExecutionTime.Value;
            }

            // One instance backs all six interfaces, so state set through one interface is seen
            // through the others; registering separate instances would split the simulated
            // machine.
            RegisterService(typeof(IMachineDataService), service);
            RegisterService(typeof(IMachineControlService), service);
            RegisterService(typeof(IMachineExecutionService), service);
            RegisterService(typeof(IMachineOfflineService), service);
            RegisterService(typeof(IMachineStatusService), service);
            RegisterService(typeof(IMachineMaintenanceService), service);
        }
        #endregion
    }
}
