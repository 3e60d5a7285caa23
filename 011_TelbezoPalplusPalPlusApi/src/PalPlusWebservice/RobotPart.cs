namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice {
    /// <summary>
    /// Part of the robot.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://telbezo.ch/pal3/api/v1/")]
    public enum RobotPart {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Head,
        
        /// <remarks/>
        Tool,
        
        /// <remarks/>
        ToolTip,
    }
}
