

/*
 * Describes how the terminal desktop app is started. It has a fixed app name and one remote host
 * argument. The base ToString writes that host in quotes without a name, and skips it when it is
 * null or empty.
 */
namespace Telbezo.Palplus.Integration.Driver.Apps
{
    public sealed class VirtualTerminalArguments : PalAppArguments
    {
        #region [internals]
        #region [ctor]
        /// <summary>
        /// Internal, so code outside this assembly cannot create the arguments.
        /// </summary>
        internal VirtualTerminalArguments()
        {
        }
        #endregion
        #endregion

        #region [public]
        #region [publicmethods]
        #endregion

        #region [props]
        public override string AppName
        {
            get
            {
                return "TerminalDesktop";
            }
        }

        /// <summary>
        /// Remote host to monitor (server address)
        /// </summary>
        [PalAppArgumentAttribute(WithoutName = true)]
        public string RemoteHost
        {
            get;
            set;
        }
        #endregion
        #endregion

        #region [protected]
        #endregion

        #region [private]
        #region [initialize]
        /// <summary>
        /// The call's static type is VirtualTerminalArguments, so the initializer's overload for
        /// that type is chosen.
        /// </summary>
        internal override void Init(IPalAppArgumentInitializer initializer)
        {
            initializer.Init(this);
        }
        #endregion
        #endregion
        #region [variables]
        #endregion
    }
}
