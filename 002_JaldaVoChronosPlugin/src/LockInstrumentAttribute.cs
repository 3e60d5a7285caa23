using System;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Attributes on a task property indicating whether the instrument is locked. This disables separate editing of the instrument(s) the task is running on.
    /// The property provider should return a <see cref="Common.EditStateContainer"/> object for the given instrument that contains a value that can be cast to bool where true indicates
    /// the editor for that instrument's state is locked.
    /// This is used for tasks that require resources to be permanently occupied regardless of their internal state (for example, stop tasks that block their instrument).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LockInstrumentAttribute : Attribute
    {
        /// <summary>
        /// Create task attribute for locking all instruments.
        /// </summary>
        public LockInstrumentAttribute()
        {
        }
    }
}
