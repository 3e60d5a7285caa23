using System;

namespace Telbezo.Palplus.Integration.Controls.Infrastructure
{
    /// <summary>
    /// The zoom sliders of the scheduler chart move on a logarithmic scale: a slider value x gives
    /// the zoom factor e^x, so each step of the slider scales the chart by the same ratio.
    /// </summary>
    public static class LogScaleToZoomFactorConverter
    {
        public static double Convert(double sliderValue)
        {
            return Math.Exp(sliderValue);
        }

        public static double ConvertBack(double zoomFactor)
        {
            return Math.Log(zoomFactor);
        }
    }
}
