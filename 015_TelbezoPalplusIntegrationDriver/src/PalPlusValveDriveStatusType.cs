namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Represents valve drive positions
    /// </summary>	
    public enum PalPlusValveDriveStatusType
    {
        /// <summary>Six port valve service position</summary> 
        Service = 0,
        /// <summary>Six port valve eror position</summary> 
        Error = 1,
        /// <summary>Six port valve inject position</summary>   
        ActiveLoadPosition = 2,
        /// <summary>Six port valve load position</summary>   
        StandbyInjectPosition = 3
    }
}
