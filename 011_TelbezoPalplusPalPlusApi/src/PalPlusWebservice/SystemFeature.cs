namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice {
    /// <summary>
    /// Specifies supported features of the protocol.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://telbezo.ch/pal3/api/v1/")]
    [System.FlagsAttribute()]
    public enum SystemFeature {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        SystemIndicatorMovementWarning = 2,
        
        /// <remarks/>
        UserAbortActivity = 4,

        /// <remarks/>
        AsyncMachineObjectExceptionNotification = 8,
    }
}
