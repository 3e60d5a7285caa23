/*
 * Bundles one activity execution request: the activities, the robot resources used, the requesting
 * client and the session id.
 */
namespace Telbezo.Palplus.PalPlusApi.Interfaces
{
   using System;
   using System.Collections.Generic;
   using Telbezo.Palplus.Base;

   public interface IActivityExecutionData
   {
      IEnumerable<IActivityData> Activities { get; }
      RobotResources Resource { get; }
      Guid ClientId { get; }
      UInt32 SessionId { get; }
   }
}
