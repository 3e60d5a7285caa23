/*
 * Declares RunSampleListHandler, a void delegate taking a sender object and a
 * RunSampleListEventArgs.
 */
namespace JaldaVo.Chronos.Plugin
{
    public delegate void RunSampleListHandler(object sender, RunSampleListEventArgs e);
}
