namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice {
    /// <summary>
    /// Teaching modes which distinguish how axes commands to the encoding robot are handles.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://telbezo.ch/pal3/api/v1/")]
    public enum TeachingMode {
        
        /// <remarks/>
        Axes,
        
        /// <remarks/>
        Released,
        
        /// <remarks/>
        PenetrationDepth,
    }
}
