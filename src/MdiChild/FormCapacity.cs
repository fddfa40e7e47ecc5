/*
 * Column chart of each cell's lost capacity at the latest sample, one column per cell numbered
 * from 1. The chart, area and series are built once in the constructor. FillData rebuilds the
 * points, and RefreshData calls it only when the sample count differs from the one recorded by the
 * last fill.
 */
using System.Drawing;
using System.Linq;
using BatteryTestSoftware.FGControl.FGChart;
using System.Windows.Forms.DataVisualization.Charting;

namespace BatteryTestSoftware.MdiChild
{
    /// <summary>
    /// 容量统计：每个单体一根柱，高度为最后一个采样点的已放容量。
    /// </summary>
    internal partial class FormCapacity : FormTestBase
    {
        private int mSampleCount = 0;

        private BaseChart mChart = new BaseChart();
        private BaseChartArea mChartArea = new BaseChartArea();
        private BaseSeries mSeries = new BaseSeries();

        public FormCapacity()
        {
            InitializeComponent();
            InitControl();
        }

        private void InitControl()
        {
            mChart.Init(this);

            mChartArea.SetYAxisLabelStyleFormat("#0.0AH");
            mChartArea.SetXAxisLabelStyleFormat("#0");
            mChart.AddChartAreas(mChartArea);

            mSeries.ChartType = SeriesChartType.Column;
            mSeries.Color = Color.SteelBlue;
            mChart.AddSeries(mSeries);
        }

        protected override void FillData()
        {
            mSeries.Points.Clear();
            // The count is recorded before the empty check, so an empty test is not refilled on
            // every refresh.
            mSampleCount = mTestData.DataList.Count;
            if (mSampleCount == 0)
            {
                return;
            }

            // DataList is sorted by time, so this is the latest sample; with samples at 0:00 and
            // 0:01, for example, column 3 shows cell 3's value from 0:01.
            var last = mTestData.DataList.Values.Last();
            for (int i = 0; i < last.BatteryCount; i++)
            {
                mSeries.Points.AddXY(i + 1, last.BatteryArray[i].LostCapacity);
            }
        }

        protected override void RefreshData()
        {
            if (mSampleCount != mTestData.DataList.Count)
            {
                FillData();
            }
        }

        public override BaseChart GetChartImage()
        {
            return mChart;
        }
    }
}
