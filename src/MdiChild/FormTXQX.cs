/*
 * Draws one line per cell against test time, showing either cell voltage or cell resistance as
 * chosen from the context menu. FillData rebuilds every series from the full TimeList. The menu
 * handlers switch showVoltage and the axis label, then call FillData. RefreshData is not
 * overridden, so the base timer leaves this chart unchanged until FillData runs again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BatteryTestSoftware.FGControl.FGChart;
using System.Windows.Forms.DataVisualization.Charting;

namespace BatteryTestSoftware.MdiChild
{
    internal partial class FormTXQX : FormTestBase
    {
        /// <summary>
        /// True plots Voltage and false plots Resistance. IsExportResistance reports the negation
        /// to the report builder.
        /// </summary>
        private bool showVoltage = true;
        private BaseChart mChart = new BaseChart();
        private BaseChartArea mChartArea = new BaseChartArea();

        public FormTXQX()
        {
            InitializeComponent();
            InitControl();
        }

        private void InitControl()
        {
            mChart.Init(this);

            mChartArea.AxisY.LabelStyle.Format = "#0.0V";
            mChart.AddChartAreas(mChartArea);
        }

        protected override void FillData()
        {
            try
            {
                mChart.ClearSeries();

                // Line colours repeat every six cells, so cell index 6 is Red again, like index 0.
                Color[] colors = new Color[] { Color.Red, Color.Lime, Color.Yellow, Color.Fuchsia, Color.Blue, Color.Purple };
                List<BaseSeries> lines = new List<BaseSeries>();
                for(int i = 0; i< mTestData.Info.BatteryCount; i++)
                {
                    BaseSeries line = new BaseSeries();
                    line.ChartType = SeriesChartType.Line;
                    line.Color = colors[i%6];
                    line.XValueType = ChartValueType.Time;
                    mChart.AddSeries(line);

                    lines.Add(line);
                }

                double? min = null;
                foreach (var time in mTestData.TimeList)
                {
                    var array = mTestData.DataList[time].BatteryArray;

                    // Position in BatteryArray, used to pick that cell's series in lines.
                    int index = 0;
                    foreach (var battery in array)
                    {
                        double value;

                        if (showVoltage)
                        {
                            value = battery.Voltage;
                        }
                        else
                        {
                            value = battery.Resistance;
                        }
                        
                        // Zero or negative readings are not plotted and do not count toward the
                        // axis minimum. index still moves on to the next cell's line.
                        if (value <= 0)
                        {
                            index++;
                            continue;
                        }

                        {
                            // The TimeSpan becomes a DateTime with the same ticks so the
                            // Time-typed X axis can place it.
                            lines[index].Points.AddXY(new DateTime(time.Ticks), value);

                            if (!min.HasValue)
                            {
                                min = value;
                            }
                            else if (min > value)
                            {
                                min = value;
                            }

                            index++;
                        }
                    }
                }

                // The Y axis starts 10% below the smallest plotted reading, so 1.95 gives 1.755.
                // If no reading was positive, the previous minimum stays.
                if (min.HasValue)
                {
                    mChartArea.AxisY.Minimum = min.Value * 0.9;
                }
            }
            catch (System.Exception exp)
            {
                System.Console.WriteLine(exp);
            }
        }

        public override BaseChart GetChartImage()
        {
            return mChart;
        }

        /// <summary>
        /// Switching view rebuilds all series with the other quantity. The check marks keep exactly
        /// one of the two items ticked.
        /// </summary>
        private void 内阻ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_Voltage.Checked = false;
            ToolStripMenuItem_Resistance.Checked = true;

            showVoltage = false;
            mChartArea.AxisY.LabelStyle.Format = "#0.0mΩ";
            FillData();
        }

        private void 电压ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_Voltage.Checked = true;
            ToolStripMenuItem_Resistance.Checked = false;

            showVoltage = true;
            mChartArea.AxisY.LabelStyle.Format = "#0.0V";
            FillData();
        }

        /// <summary>
        /// Read by MdiChildManager.CreateReport to tell the report whether the curve shows
        /// resistance.
        /// </summary>
        public bool IsExportResistance()
        {
            return !showVoltage;
        }
    }
}
