/*
 * Wraps a valve drive on its own, adding no members beyond what the base constructor sets.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.ViewModel
{
	public class NoneValveDriveViewModel : ValveDriveViewModelBase
	{
		public NoneValveDriveViewModel(IMachineObjectData valveDrive) : base(valveDrive)
		{
		}
	}
}
