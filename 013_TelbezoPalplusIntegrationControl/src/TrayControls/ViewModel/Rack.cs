using Telbezo.Palplus.PalPlusObjects.Spezialized;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    /// <summary>
    /// The tray placed in a holder slot; its kind is that of the slot's tray type.
    /// </summary>
    public class Rack : Tray
    {
        public Rack(TrayHolder container, int slotIndex)
            : base(container, slotIndex)
        {
        }

        public override TrayKind TrayKind
        {
            get { return TrayType != null ? TrayType.TrayKind : TrayKind.None; }
        }
    }
}
