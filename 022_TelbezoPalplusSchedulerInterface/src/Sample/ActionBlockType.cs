using System;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    ///  Enumerates the types of builtin action blocks.
    /// </summary>
    /// <remarks>
    ///  Please declare all values explicitely, to avoid complications resulting from updates
    ///  of the object and its consumers at different times.
    /// </remarks>
    [Flags]
    public enum ActionBlockType
    {
        /// <summary>
        ///  Name ist "RobotAction", da langfristig auch noch andere generische Aktionen anfallen.
        /// </summary>
        RoboticActionGeneric = 0x0010,

        /// <summary>
        ///  Marks a task as the transporting task moving a tray to the incubator.
        /// </summary>
        PutIncubator = 0x0011,

        /// <summary>
        ///  Marks a task as involving the sample injection onto the GC or LC
        /// </summary>
        InjectSample = 0x0012,

        /// <summary>
        ///  Marks a task as the transport of a GC tray from the drop-off station.
        /// </summary>
        PutTray = 0x0013,

        /// <summary>
        /// Marks a task to prepare a tray for later samples.
        /// </summary>
        [Obsolete("Use PrepareSample instead")]
        PrepAhead = 0x0014,

        /// <summary>
        /// Marks a task to put a tray to drop off.
        /// </summary>
        [Obsolete("Use PutTray instead")]
        Cleanup = 0x0015,

        /// <summary>
        /// Marks a task to search, create and move a vial to the desired location
        /// </summary>
        PrepareSample = 0x0016,

        /// <summary>
        ///  Marks a task as clock signal conditional task, that does not have to be part of the sample.
        /// </summary>
        WaitOverlapped = 0x0020,

        /// <summary>
        ///  Defines busy timings to be set at the chromatograph.
        /// </summary>
        SetBusy = 0x0040,

        /// <summary>
        ///  Waits for a given time period.
        /// </summary>
        [Obsolete("It was only used for planning by the old executor.")]
        BufferTime = 0x0080,

        /// <summary>
        /// Other activites we don't plan specifically.
        /// </summary>
        InvokedActivities = 0x0080,
        ConfigCheck = 0x0100,

        /// <summary>
        ///  Action blocks shown by the scheduler charts. The robot's blocks carry the robotic action bit,
        ///  the waits the wait bit (see ActionBlockSuperordinate).
        /// </summary>
        A = 0x0017,
        B = 0x0018,
        ManualDelay = 0x0019,
        SampleProcessing = 0x001A,
        Handover = 0x001B,
        StackerRetrieval = 0x001C,
        Incubating = 0x0021,
        WaitBeforeNextAction = 0x0022,
        WaitBetweenHeads = 0x0023,
        Analysing = 0x0200,
        Load = 0x0201,
        Separate = 0x0202,
        Homogenise = 0x0203,
        Aliquot = 0x0204,
        Archive = 0x0205,
        Clean = 0x0206,
        Unload = 0x0207,
    }
}
