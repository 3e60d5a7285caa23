/*
 * One Init overload per argument class, so the compiler picks the matching overload from the
 * static type of the argument passed.
 */
using Telbezo.Palplus.Integration.Driver.Implementation.Apps;

namespace Telbezo.Palplus.Integration.Driver.Apps
{
    internal interface IPalAppArgumentInitializer
    {
        void Init(PalAppCustomArguments arguments);

        void Init(PalMethodComposerArguments arguments);

        void Init(Pal3DViewerArguments arguments);

        void Init(VirtualTerminalArguments arguments);
    }
}
