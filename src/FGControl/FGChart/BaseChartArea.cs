/*
 * ChartArea subclass whose setters write axis label formats and Y limits. With the "#0.0AH"
 * format, for example, a value of 12.34 is labelled 12.3AH.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace BatteryTestSoftware.FGControl.FGChart
{
    public class BaseChartArea : ChartArea
    {
        public void SetXAxisLabelStyleFormat(string format)
        {
            AxisX.LabelStyle.Format = format;
        }

        public void SetYAxisLabelStyleFormat(string format)
        {
            AxisY.LabelStyle.Format = format;
        }

        public void SetYAxisMaximum(double value)
        {
            AxisY.Maximum = value;
        }

        public void SetYAxisMinimum(double value)
        {
            AxisY.Minimum = value;
        }
    }
}
