/*
 * Describes one selectable ordering mode for processing entries. It holds a display name, a
 * picture, a selection flag and a sort function, and OrderEntries passes a whole sequence of
 * entries through that function. A null sort function is replaced by the identity, so OrderEntries
 * then returns its input unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Telbezo.Palplus.Integration.Controls.TrayControls;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    public class PositionSelectionMode : ViewModelBase
    {
        private readonly Func<IEnumerable<ProcessingEntry>, IEnumerable<ProcessingEntry>> sortFunction;

        public PositionSelectionMode(string name, BitmapSource picture, Func<IEnumerable<ProcessingEntry>, IEnumerable<ProcessingEntry>> sortFunction)
        {
            Name = name;
            Picture = picture;
            this.sortFunction = sortFunction ?? (input => input);
        }
        public string Name { get; private set; }
        public BitmapSource Picture { get; private set; }

        public IEnumerable<ProcessingEntry> OrderEntries(IEnumerable<ProcessingEntry> input)
        {
            return this.sortFunction(input);
        }

        /// <summary>
        /// This is a plain auto-property, so setting IsSelected raises no change notification from
        /// this class.
        /// </summary>
        public bool IsSelected { get; set; }
    }
}
