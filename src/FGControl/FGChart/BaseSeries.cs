/*
 * Adds nothing to Series; AddSeries takes only this type.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace BatteryTestSoftware.FGControl.FGChart
{
    public class BaseSeries : Series
    {
    }
}
