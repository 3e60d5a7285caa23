/*
 * Builds a selector valve drive view model from the selector valve's port count, first-port offset
 * and port count direction. It also reads the valve's actual position, converted to degrees. A
 * direction of 0 maps to false and 1 to true. The drive position is the actual position plus twice
 * the offset when the direction is false, and unchanged when it is true.
 */
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.ViewModel
{
	public class SelectorDriveViewModel : ValveDriveViewModelBase
	{
		private const string NumberOfPortsParameterName = "NumberOfPorts";
		private const string OffsetPort1ParameterName = "OffsetPort1";
		private const string PortCountDirectionParameterName = "PortCountDirection";
		private bool portCountDirection;
		private int selectedPort;

		public SelectorDriveViewModel(IMachineObjectData valveDrive, IMachineObjectData selectorValve, IMachineObjectData valve)
			: base(valveDrive)
		{
			// OffsetPort1 is kept in its own unit, without the degree conversion applied to the
			// actual position below.
			NumberOfPorts = (int)selectorValve.GetParameter(NumberOfPortsParameterName).Value;

			Quantity offsetPort1 = selectorValve.GetParameter(OffsetPort1ParameterName).QuantityValue;
			OffsetPort1 = offsetPort1.ValueUnit;

			Name = valve.Name;
			TypeName = selectorValve.Name;
			ParentName = valve.Parent.ObjectName;

			Quantity actualPosition = valve.GetQuantity(ActualPositionParameterName);
			actualPosition = actualPosition.ConvertTo("deg");
			double actualPostionVal = actualPosition.ValueUnit;
			int portCounterDirection = (int)selectorValve.GetParameter(PortCountDirectionParameterName).Value;
			// Any value other than 0 or 1 leaves PortCountDirection at its default false, so the
			// offset branch below is taken.
			if (portCounterDirection == 0)
			{
				PortCountDirection = false;
			}
			else if (portCounterDirection == 1)
			{
				PortCountDirection = true;
			}

			if (PortCountDirection == false)
			{
				// Example: an actual position of 30 deg with an offset of 15 gives 30 + 2 * 15 =
				// 60.
				ValveDrivePosition = actualPostionVal + (2 * OffsetPort1);
			}
			else
			{
				ValveDrivePosition = actualPostionVal;
			}
		}

		public bool PortCountDirection
		{
			get
			{
				return portCountDirection;
			}
			set
			{
				portCountDirection = value;
				OnPropertyChanged(PortCountDirectionParameterName);
			}
		}

		public int SelectedPort
		{
			get
			{
				return selectedPort;
			}
			set
			{
				selectedPort = value;
				OnPropertyChanged("SelectedPort");
			}
		}
	}
}
