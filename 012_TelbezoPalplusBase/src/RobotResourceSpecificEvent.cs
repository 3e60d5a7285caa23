/*
 * Event arguments carrying the single RobotResources value that an event concerns.
 */
using System;

namespace Telbezo.Palplus.Base
{
	public class RobotResourceSpecificEvent : EventArgs
	{
		public RobotResources RobotResource { get; private set; }

		public RobotResourceSpecificEvent(RobotResources robotResource)
		{
			RobotResource = robotResource;
		}		
	}
}
