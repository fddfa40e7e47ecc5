/*
 * Swaps the per-sample value to TestData.Current and, after the designer setup, labels the
 * inherited chart's Y axis in whole amps ("#0A") and draws its series in royal blue.
 */
using System.Drawing;
using DataManager;

namespace BatteryTestSoftware.MdiChild
{
    /// <summary>
    /// 电流曲线：与电压曲线相同，只是取组端电流。
    /// </summary>
    internal partial class FormCurrent : FormVoltage
    {
        public FormCurrent()
        {
            InitializeComponent();

            mChartArea.SetYAxisLabelStyleFormat("#0A");
            mSeries.Color = Color.RoyalBlue;
        }

        protected override double GetValue(TestData data)
        {
            return data.Current;
        }
    }
}
