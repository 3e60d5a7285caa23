using System;

namespace JaldaVo.Chronos.Plugin
{

    /// <summary>
    /// Arguments for launching task editor for the given method.
    /// </summary>
    public class MethodLaunchEventArgs : EventArgs
    {
        /// <summary>
        /// Name of the method whose task editor is to be launched; the shown code neither checks
        /// nor normalises it.
        /// </summary>
        public string Method { get; set; }
    }

}
