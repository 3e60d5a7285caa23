namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice {
    /// <summary>
    /// Plate's side on a StackDrawer at which it's magnetically clamped.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://telbezo.ch/pal3/api/v1/")]
    public enum StackDrawerMagnetPlateLocation {
        
        /// <remarks/>
        RightHandSide,
        
        /// <remarks/>
        LeftHandSide,
    }
}
