/*
 * Robot arm resource: a single-position lock that accepts only the left or right robot resource
 * identification.
 */
using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Controls.OverlappingChart.ViewModel.Resources
{
    /// <summary>
    ///     Represents the RobotHead resource.
    /// </summary>
    internal sealed class RobotArm : Resource
    {
        public RobotArm(string name, RobotResources identification, Guid id) : base(name, ResourceType.RobotRessource,
            id)
        {
            // Any other RobotResources value throws ArgumentException before Identification is
            // set, so every constructed arm names a left or right head.
            if (identification != RobotResources.LeftRobotResource &&
                identification != RobotResources.RightRobotResource)
                throw new ArgumentException(string.Format("Robot resource {0} is neither left nor right head!",
                    identification));
            Identification = identification;
        }

        public RobotResources Identification { get; }
    }
}
