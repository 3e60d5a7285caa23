// Stand-in for WPF's System.Windows.Media.SolidColorBrush (PresentationCore): a brush of one
// colour, the stroke of the valve-drive diagram's lines.
namespace System.Windows.Media
{
    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush()
        {
        }

        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }
}
