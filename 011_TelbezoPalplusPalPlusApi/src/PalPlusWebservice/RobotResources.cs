namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice {
    /// <summary>
    /// Describes resources that are lockable.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://telbezo.ch/pal3/api/v1/")]
    [System.FlagsAttribute()]
    public enum RobotResources {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        LeftHead = 2,
        
        /// <remarks/>
        RightHead = 4,
        
        /// <remarks/>
        Maintenance = 8,

        /// <remarks/>
        TerminalStop = 16,
    }
}
