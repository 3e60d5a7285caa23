namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice {
    /// <summary>
    /// Defines states of a <see cref="ToolTeachingAdapter" />
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://telbezo.ch/pal3/api/v1/")]
    public enum ToolTeachingAdapterAction {
        
        /// <remarks/>
        PrepareForInstallation,
        
        /// <remarks/>
        Installed,
        
        /// <remarks/>
        PrepareForRemoval,
        
        /// <remarks/>
        Removed,
    }
}
