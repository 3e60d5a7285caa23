/*
 * Builds the view model for an injector valve drive from three machine objects: the valve's actual
 * position, and the injector valve's active-load and standby-inject positions, each converted to
 * degrees. If any of those three parameters is missing, the constructor returns early, leaving all
 * positions at zero and Name and TypeName unset. Each setter raises a property change
 * notification. The two groove lists and StatusIsActive also raise the base port-list-changed
 * event first, so listeners rebuild before the property update arrives.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.ViewModel
{
	public class InjectorDriveViewModel : ValveDriveViewModelBase
	{
		private const string ActiveLoadPositionParameterName = "ActiveLoadPosition";
		private const string StandbyInjectPositionParameterName = "StandbyInjectPosition";
		private double standbyInjectPosition;
		private double activeLoadPosition;
		private string statusIsActive;
		private string status;
		private IEnumerable<Groove> activeGrooves;
		private IEnumerable<Groove> standbyGrooves;

		public InjectorDriveViewModel(IMachineObjectData valveDrive, IMachineObjectData injectorValve, IMachineObjectData valve) : base(valveDrive)
		{
			// ActualPositionParameterName comes from the base class and is checked on the valve,
			// while the other two are checked on the injector valve; all three must exist before
			// any value is read.
			if (!valve.MachineObjectDescription.HasParameter(ActualPositionParameterName) || !injectorValve.MachineObjectDescription.HasParameter(ActiveLoadPositionParameterName) || !injectorValve.MachineObjectDescription.HasParameter(StandbyInjectPositionParameterName))
			{
				return;
			}
			Quantity actualPosition = valve.GetParameter(ActualPositionParameterName).QuantityValue;
			// Converting before taking the numeric value puts the drive position and both injector
			// positions in the same unit, so a 90 deg position compares directly with a 90 deg
			// load position.
			actualPosition = actualPosition.ConvertTo("deg");
			ValveDrivePosition = actualPosition.ValueUnit;

			Quantity activeLoadPosition = injectorValve.GetQuantity(ActiveLoadPositionParameterName);
			activeLoadPosition = activeLoadPosition.ConvertTo("deg");
			ActiveLoadPosition = activeLoadPosition.ValueUnit;

			Quantity standbyInjectPosition = injectorValve.GetQuantity(StandbyInjectPositionParameterName);
			standbyInjectPosition = standbyInjectPosition.ConvertTo("deg");
			StandbyInjectPosition = standbyInjectPosition.ValueUnit;

			// Name is taken from the valve object and TypeName from the injector valve object, not
			// from the drive.
			Name = valve.Name;
			TypeName = injectorValve.Name;
		}

		public double StandbyInjectPosition
		{
			get
			{
				return standbyInjectPosition;
			}
			set
			{
				standbyInjectPosition = value;
				// The notified name is the parameter-name constant, whose text matches this
				// property's name, so bindings to StandbyInjectPosition still update.
				OnPropertyChanged(StandbyInjectPositionParameterName);
			}
		}

		public double ActiveLoadPosition
		{
			get
			{
				return activeLoadPosition;
			}
			set
			{
				activeLoadPosition = value;
				OnPropertyChanged(ActiveLoadPositionParameterName);
			}
		}

		public string Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
				OnPropertyChanged("Status");
			}
		}

		public IEnumerable<Groove> ActiveGrooves
		{
			get
			{
				return activeGrooves;
			}
			set
			{
				activeGrooves = value;

				// the port list in the graphical display affects what the model does, so I need to cause a rebuild of the model when a port change happens.
				OnPortListChanged(new System.EventArgs());

				OnPropertyChanged("ActiveGrooves");
			}
		}

		public IEnumerable<Groove> StandbyGrooves
		{
			get
			{
				return standbyGrooves;
			}
			set
			{
				standbyGrooves = value;

				// the port list in the graphical display affects what the model does, so I need to cause a rebuild of the model when a port change happens.
				OnPortListChanged(new System.EventArgs());

				OnPropertyChanged("StandbyGrooves");
			}
		}

		public string StatusIsActive
		{
			get
			{
				return statusIsActive;
			}
			set
			{
				statusIsActive = value;

				// Like the groove setters, a status change raises the port-list event before the
				// property notification.
				OnPortListChanged(new System.EventArgs());

				OnPropertyChanged("StatusIsActive");
			}
		}
	}
}
