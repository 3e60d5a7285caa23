using System.Drawing;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    /// <summary>
    /// an interface that provides access to image resources for the terminal UI
    /// </summary>
    public interface ITerminalImageLocator
    {
        /// <summary>
        /// Image for a machine object, with no teach point given.
        /// </summary>
        Image GetMachineobjectImage(IMachineObjectData machineObjectData);
        /// <summary>
        /// Image for a specific teach point of the machine object.
        /// </summary>
        Image GetMachineobjectImage(IMachineObjectData machineObjectData, int teachPoint);
        /// <summary>
        /// Looks up an image resource by name.
        /// </summary>
        Image GetImageByName(string imageName);

        /// <summary>
        /// get an icon that represents the given machine object
        /// </summary>
        /// <param name="machineObjectData"></param>
        /// <returns>image or null if not found</returns>
        Image GetMachineObjectIcon(IMachineObjectData machineObjectData);
    }
}
