/*
 * Chart subclass with thin wrappers for adding areas and series. Init docks the chart to fill the
 * form and adds it to that form's controls.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BatteryTestSoftware.FGControl.FGChart
{
    public class BaseChart : Chart
    {
        /// <summary>
        /// 图表填满整个窗口。
        /// </summary>
        public void Init(Form form)
        {
            Dock = DockStyle.Fill;
            form.Controls.Add(this);
        }

        public void AddChartAreas(BaseChartArea area)
        {
            ChartAreas.Add(area);
        }

        public void AddSeries(BaseSeries series)
        {
            Series.Add(series);
        }

        public void ClearSeries()
        {
            Series.Clear();
        }
    }
}
