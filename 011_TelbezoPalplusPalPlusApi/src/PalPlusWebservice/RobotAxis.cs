namespace Telbezo.Palplus.PalPlusApi.PalPlusWebservice {
    /// <summary>
    /// Axis of the robot.A Cartesian axes are defined as X, Y and Z axes, of which the Z axis is
    /// perpendicular to a horizontal machine base defined by the X and Y-axes. The X axis therefore
    /// runs in the direction of the longitudinal machine axis.The defined rotatory axes V, W, P and
    /// R describe the pivoting movements of a tool.The V-axis is in-plane with the X/Y-plane, the
    /// W-axis is in-plane with the X/Z-plane, the P-axis is in-plane with the Y/Z-plane and the R
    /// axis coincides with the Z-axis of the robot.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://telbezo.ch/pal3/api/v1/")]
    public enum RobotAxis {
        
        /// <remarks/>
        X,
        
        /// <remarks/>
        Y,
        
        /// <remarks/>
        Z,
        
        /// <remarks/>
        V,
        
        /// <remarks/>
        W,
        
        /// <remarks/>
        R,
        
        /// <remarks/>
        P,
    }
}
