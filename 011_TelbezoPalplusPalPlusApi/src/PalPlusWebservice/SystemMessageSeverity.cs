namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice {
    /// <summary>
    /// Describes the modes of notification for massages.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://telbezo.ch/pal3/api/v1/")]
    public enum SystemMessageSeverity {
        
        /// <remarks/>
        Error,
        
        /// <remarks/>
        Warning,
        
        /// <remarks/>
        Info,
        
        /// <remarks/>
        ActivityConfirmation,
    }
}
