using System.Windows.Controls;

namespace Telbezo.Palplus.Integration.Controls.OverlappingChart
{
    /// <summary>
    /// The drawn bar of one action block. The constants are the rows and heights of the chart in
    /// units before zooming: robot blocks are 24 high in the row at 8 (36 for the right head when
    /// both heads are used), other blocks 10 high in the row at 15 (43 for the right head).
    /// </summary>
    public class ActionBlockItem : Border
    {
        public const double RowFirst_8 = 8;

        public const double RowSecond_15 = 15;

        public const double RowFirst_36 = 36;

        public const double RowOverAndAlarm_43 = 43;

        public const double BlockHeight_24 = 24;

        public const double BlockHeight_10 = 10;

        public ActionBlockItem(double width, double height)
        {
            ItemWidth = width < 0 ? 0 : width;
            ItemHeight = height < 0 ? 0 : height;
            Width = ItemWidth;
            Height = ItemHeight;
            BorderThickness = new System.Windows.Thickness(1);
        }

        public double ItemWidth { get; private set; }

        public double ItemHeight { get; private set; }
    }
}
