/*
 * Builds a screen's menu through one parameterless Build call.
 */
namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    public interface IScreenMenuBuilder
    {
        void Build();
    }
}
