namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice {
    /// <summary>
    /// Fragments of a parameter property. Per default all values are taken from cache if they are
    /// valid, however the default fragment is define by the persistency active flag. For measured
    /// properties the a retrieve task may fetch an update from the hardware.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://telbezo.ch/pal3/api/v1/")]
    [System.FlagsAttribute()]
    public enum ParameterFragment {
        
        /// <remarks/>
        None = 1,
        
        /// <remarks/>
        MemoryRead = 2,
        
        /// <remarks/>
        HardwareRead = 4,
        
        /// <remarks/>
        AvoidCache = 8,
        
        /// <remarks/>
        All = 16,
    }
}
