/*
 * Plots one per-sample value against elapsed test time; GetValue picks total voltage here and can
 * be overridden. FillData clears the series, adds every sample and sets the Y range from the
 * extremes. RefreshData, run by the base timer, only appends samples after mLastTime and leaves
 * the axis range as it was.
 */
using System;
using System.Windows.Forms;
using BatteryTestSoftware.FGControl.FGChart;
using DataManager;
using System.Windows.Forms.DataVisualization.Charting;

namespace BatteryTestSoftware.MdiChild
{
    internal partial class FormVoltage : FormTestBase
    {
        private TimeSpan? mLastTime = null;

        private BaseChart mChart = new BaseChart();
        /// <summary>
        /// Protected so subclasses can adjust the area and series set up in InitControl.
        /// </summary>
        protected BaseChartArea mChartArea = new BaseChartArea();
        protected BaseSeries mSeries = new BaseSeries();

        public FormVoltage()
        {
            InitializeComponent();
            InitControl();
        }

        private void InitControl()
        {
            // 需要进行一步初始化。
            mChart.Init(this);

            mChartArea.SetYAxisLabelStyleFormat("#0V");
            mChartArea.SetXAxisLabelStyleFormat("HH:mm:ss");
            mChart.AddChartAreas(mChartArea);

            mSeries.ChartType = SeriesChartType.Line;
            mSeries.Color = System.Drawing.Color.SeaGreen;
            mSeries.XValueType = ChartValueType.Time;
            mChart.AddSeries(mSeries);
        }

        protected override void FillData()
        {
            try
            {
                mSeries.Points.Clear();
                foreach (var time in mTestData.TimeList)
                {
                    mLastTime = time;
                    mSeries.Points.AddXY(new DateTime(time.Ticks),
                        GetValue(mTestData.DataList[time]));
                }

                // FindMaxByValue and FindMinByValue need at least one point, so an empty TimeList
                // stops here with the axis unchanged.
                if (mTestData.TimeList.Length == 0)
                {
                    return;
                }

                // The range gets 10% headroom whatever the sign: a max of 50 gives 55 and a max of
                // -10 gives -9, while a min of 40 gives 36 and a min of -10 gives -11.
                var max = mSeries.Points.FindMaxByValue().YValues;
                if (max[0] > 0)
                {
                    mChartArea.SetYAxisMaximum(max[0] * 1.1);
                }
                else
                {
                    mChartArea.SetYAxisMaximum(max[0] * 0.9);
                }

                var min = mSeries.Points.FindMinByValue().YValues;
                if (min[0] > 0)
                {
                    mChartArea.SetYAxisMinimum(min[0] * 0.9);
                }
                else
                {
                    mChartArea.SetYAxisMinimum(min[0] * 1.1);
                }
            }
            catch (System.Exception exp)
            {
                System.Console.WriteLine(exp);
            }
        }

        /// <summary>
        /// Appends only when the series has fewer points than TimeList, starting from the entry
        /// after mLastTime's position.
        /// </summary>
        protected override void RefreshData()
        {
            if (mSeries.Points.Count >= mTestData.TimeList.Length)
            {
                return;
            }

            int index = mLastTime.HasValue ? (Array.IndexOf(mTestData.TimeList, mLastTime) + 1) : 0;
            for (; index < mTestData.TimeList.Length; index++)
            {
                mLastTime = mTestData.TimeList[index];
                mSeries.Points.AddXY(new DateTime(mLastTime.Value.Ticks), GetValue(mTestData.DataList[mLastTime.Value]));
            }
        }

        // FormCurrent plots the current the same way.
        protected virtual double GetValue(TestData data)
        {
            return data.Voltage;
        }

        public override BaseChart GetChartImage()
        {
            return mChart;
        }
    }
}
