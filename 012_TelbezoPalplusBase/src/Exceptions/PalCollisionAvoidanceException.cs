/*
 * Collision-avoidance exceptions: a base type plus deadlock, timeout and unknown head X position
 * subtypes. Each carries only a message and an optional inner exception. Callers can catch the
 * base type to handle every case, or a subtype to handle one.
 */
using System;

namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalCollisionAvoidanceException : PalException
    {
        public PalCollisionAvoidanceException(string message) : base(message)
        {
        }

        public PalCollisionAvoidanceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A catch for this type must come before a catch of the base type, since the base catch would
    /// also take it.
    /// </summary>
    public class PalCollisionAvoidanceDeadlock : PalCollisionAvoidanceException
    {
        public PalCollisionAvoidanceDeadlock(string message) : base(message)
        {
        }

        public PalCollisionAvoidanceDeadlock(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class PalCollisionAvoidanceTimeout : PalCollisionAvoidanceException
    {
        public PalCollisionAvoidanceTimeout(string message) : base(message)
        {
        }

        public PalCollisionAvoidanceTimeout(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class PalCollisionAvoidanceUnknownHeadXPos : PalCollisionAvoidanceException
    {
        public PalCollisionAvoidanceUnknownHeadXPos(string message) : base(message)
        {
        }

        public PalCollisionAvoidanceUnknownHeadXPos(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
