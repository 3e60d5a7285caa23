using System;

namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Enuméré déterminant le mode de traitement des opérations. Le mode 
    /// normal est utilisé pour les action sur des modèles par exemple.
    /// Le mode confirmation intervient lorsqu'une opération a notifié une
    /// confirmation à l'utilisateur et attend un retour pour se finaliser.
    /// </summary>
    [Obsolete("Just delete", false)]
    public enum ActivityProcessingMode
    {
        /// <summary>
        /// Mode par défaut utilisé pour les actions sur les modèles
        /// </summary>
        Normal,

        /// <summary>
        /// Mode de confirmation pour un retour à une question
        /// </summary>
        Confirming
    }
}
