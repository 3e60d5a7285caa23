using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Integration.Controls.ValveDriveControl.Helper;
using Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Type = Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model.Type;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.ViewModel
{
    /// <summary>
    /// The valve drive diagram: the drives side by side, the tubing connections between their
    /// ports as lines, and the icons of pumps, loops, columns and flow arrows. Collector rows of
    /// the driver move the valves and the lines are routed again.
    /// </summary>
    public class ValveDrivesViewModel : ViewModelBase
    {
        private readonly ObservableCollection<ValveDriveViewModelBase> valveDrives = new ObservableCollection<ValveDriveViewModelBase>();
        private readonly List<Connection> connections = new List<Connection>();
        private readonly ObservableCollection<Line> lines = new ObservableCollection<Line>();
        private readonly ObservableCollection<Type> types = new ObservableCollection<Type>();
        private readonly ValveDrivesControlCollectorProcessor processor;

        public ValveDrivesViewModel()
        {
            processor = new ValveDrivesControlCollectorProcessor(this);
            valveDrives.CollectionChanged += (sender, e) =>
            {
                if (e.NewItems != null)
                {
                    foreach (ValveDriveViewModelBase valveDrive in e.NewItems)
                    {
                        valveDrive.PortListChanged += OnPortListChanged;
                    }
                }
                if (e.OldItems != null)
                {
                    foreach (ValveDriveViewModelBase valveDrive in e.OldItems)
                    {
                        valveDrive.PortListChanged -= OnPortListChanged;
                    }
                }
            };
        }

        public ObservableCollection<ValveDriveViewModelBase> ValveDrives
        {
            get { return valveDrives; }
        }

        public List<Connection> Connections
        {
            get { return connections; }
        }

        /// <summary>
        /// The lines of all connections, as last routed by UpdateLines.
        /// </summary>
        public ObservableCollection<Line> Lines
        {
            get { return lines; }
        }

        /// <summary>
        /// Icons and flow arrows, as last placed by UpdateLines.
        /// </summary>
        public ObservableCollection<Type> Types
        {
            get { return types; }
        }

        public void Update(ControlCollectorDataPackage collectorDataPackage)
        {
            processor.Process(collectorDataPackage);
        }

        /// <summary>
        /// Puts the drives side by side in one row, drops connections to unknown drives or ports
        /// and routes all lines again.
        /// </summary>
        public void UpdateLines()
        {
            for (int i = 0; i < valveDrives.Count; i++)
            {
                valveDrives[i].Row = 0;
                valveDrives[i].Column = i;
            }
            foreach (var connection in connections)
            {
                connection.Lines.Clear();
                connection.ArrowTypes.Clear();
            }
            types.Clear();
            lines.Clear();

            var calculator = new LineCalculator(valveDrives);
            calculator.RemoveWrongConnections(valveDrives, connections);
            calculator.ClearAllLineColors(connections);
            calculator.SetLines(valveDrives, connections, types);

            foreach (var line in connections.SelectMany(c => c.Lines))
            {
                lines.Add(line);
            }
            OnPropertyChanged("Lines");
            OnPropertyChanged("Types");
        }

        /// <summary>
        /// A selector moved to a port, or an injector switched between its load and inject
        /// positions.
        /// </summary>
        internal void UpdateValveDrive(Guid guid, string port, string status)
        {
            var valveDrive = valveDrives.FirstOrDefault(v => v.ValveDriveId.Equals(guid));
            if (valveDrive == null)
            {
                return;
            }
            if (port != null)
            {
                var selector = valveDrive as SelectorDriveViewModel;
                var portNumber = int.Parse(port, CultureInfo.InvariantCulture);
                if (selector != null)
                {
                    selector.SelectedPort = portNumber;
                }
                valveDrive.PortStatus = portNumber;
            }
            if (status != null)
            {
                var injector = valveDrive as InjectorDriveViewModel;
                if (injector != null)
                {
                    injector.Status = status;
                    PalPlusValveDriveStatusType statusType;
                    if (Enum.TryParse(status, out statusType))
                    {
                        injector.StatusIsActive = (statusType == PalPlusValveDriveStatusType.ActiveLoadPosition).ToString();
                    }
                }
            }
        }

        internal void UpdateShowLocation(Guid guid, bool showLocation)
        {
            var valveDrive = valveDrives.FirstOrDefault(v => v.ValveDriveId.Equals(guid));
            if (valveDrive != null)
            {
                valveDrive.ShowLocation = showLocation;
            }
        }

        private void OnPortListChanged(object sender, EventArgs e)
        {
            if (connections.Any())
            {
                UpdateLines();
            }
        }
    }
}
