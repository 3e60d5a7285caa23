namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice {
    /// <summary>
    /// Describes the mode in which an object is able to be renamed.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://telbezo.ch/pal3/api/v1/")]
    public enum RenameMode {
        
        /// <remarks/>
        NotRenameable,
        
        /// <remarks/>
        Renameable,
        
        /// <remarks/>
        RenameableWithChildren,
    }
}
