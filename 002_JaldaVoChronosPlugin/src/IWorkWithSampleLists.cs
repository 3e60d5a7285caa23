using System.Drawing;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// A plug-in started from the sample list view: the host shows a button for it and calls
    /// <see cref="DoYourJob"/> when it is pressed.
    /// </summary>
    public interface IWorkWithSampleLists
    {
        string ButtonCaption { get; }

        Icon ButtonIcon { get; }

        void DoYourJob();
    }
}
