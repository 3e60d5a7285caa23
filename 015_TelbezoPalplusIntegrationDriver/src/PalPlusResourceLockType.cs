using System;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// represents the lock type of PalPlus device resource locks.
    /// </summary>
    [Flags]
	public enum PalPlusResourceLockType
	{
        /// <summary>
        /// There are no locks set.
        /// </summary>
        None = 0,

        /// <summary>
        /// a left head device may not be accessed
        /// </summary>        
        LeftHead = PalPlusResourceType.LeftHead, 
        
        /// <summary>
        /// a right head device may not be accessed
        /// </summary>        
        RightHead = PalPlusResourceType.RightHead,
        
        /// <summary>
        /// a head device may not be accessed, used in operation lockdown
        /// </summary>        
        Operation = 3,
        
        /// <summary>
        /// maintenance lock
        /// </summary>                
        Maintenance,

        /// <summary>
        /// both head devices and terminal resource must be locked
        /// used on method termination
        /// </summary>
        TerminalStop = 8,

        /// <summary>
        /// all devices are locked
        /// </summary>        
        All = 7,

        /// <summary>
        /// the whole robot is locked exclusively
        /// </summary>
        Exclusive = All,

        /// <summary>
        /// head A, the left head
        /// </summary>
        HeadA = LeftHead
    	
	}
}
