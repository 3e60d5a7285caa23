/*
 * User action whose behavior comes from delegates. A missing availability or executability
 * delegate counts as true.
 */
using System;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// A user action made of delegates: what it does and when it is available and executable.
    /// </summary>
    public class GenericUserAction : AbstractUserAction
    {
        /// <summary>
        /// This form passes null text and leaves the name and all delegates unset, for assigning
        /// later through properties.
        /// </summary>
        public GenericUserAction()
            : base(null, Enumerable.Empty<string>())
        {
        }

        /// <summary>
        /// Both checks stay null, so the action is always available and executable.
        /// </summary>
        public GenericUserAction(string name, string text, Action actionMethod)
            : this(name, text, actionMethod, null, null)
        {
        }

        public GenericUserAction(string name, string text, Action actionMethod, Func<bool> isAvailableMethod, Func<bool> isExecutableMethod)
            : base(text, Enumerable.Empty<string>())
        {
            Name = name;
            ActionMethod = actionMethod;
            IsAvailableMethod = isAvailableMethod;
            IsExecutableMethod = isExecutableMethod;
        }

        public Func<bool> IsAvailableMethod { get; set; }

        public Func<bool> IsExecutableMethod { get; set; }

        public override bool IsAvailable
        {
            // A null delegate means available. Otherwise the delegate is asked anew on every read,
            // so the answer can change between reads.
            get { return IsAvailableMethod == null || IsAvailableMethod(); }
        }

        public override bool IsExecutable
        {
            get { return IsExecutableMethod == null || IsExecutableMethod(); }
        }
    }
}
