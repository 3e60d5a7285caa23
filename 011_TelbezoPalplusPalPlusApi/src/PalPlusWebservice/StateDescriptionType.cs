namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice {
    /// <summary>
    /// Reservation mode: multiple shared sessions are allowed, an exclusive session denies establishing of
    /// any other session and fails if already others are connected.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://telbezo.ch/pal3/api/v1/")]
    public enum StateDescriptionTypeReservationMode {
        
        /// <remarks/>
        Shared,
        
        /// <remarks/>
        Exclusive,
    }
    
    /// <summary>
    /// Off = 0.The activity executor is not turned on.Idle = 1.The activity executor waits for an
    /// activity start.ActivityRunning = 2.Under normal conditions, no activities are to be run until the
    /// currently running activity is completed.ActivityWaiting = 3. One or more instructions need to be
    /// executed until the ongoing activity can be completed.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://telbezo.ch/pal3/api/v1/")]
    public enum StateDescriptionTypeActivityExecutorStateState {
        
        /// <remarks/>
        Off,
        
        /// <remarks/>
        Idle,
        
        /// <remarks/>
        ActivityRunning,
        
        /// <remarks/>
        ActivityWaiting,
    }
    
    /// <summary>
    /// Under Normal conditions there are two main operation states within the system: Operation Setup and
    /// Activity Execution, If the system is in a locked state due to a service activity or a backup and
    /// restore activity, this is reflected by an additional state- Service Lock or Backup and Restore.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://telbezo.ch/pal3/api/v1/")]
    public enum StateDescriptionTypeMachineOperationState {
        
        /// <remarks/>
        ActivityExecution,
        
        /// <remarks/>
        OperationSetup,
        
        /// <remarks/>
        BackupRestore,
        
        /// <remarks/>
        ServiceLock,
    }
}
