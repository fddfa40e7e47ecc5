/*
 * Checks the MDI views that FormMain and MdiChildManager build from a test: which views appear,
 * how many rows, columns, series and points they hold, and whether a monitored test shows a sample
 * added later. It also checks that the current row stays linked between the two grids and how the
 * cell, capacity, voltage and current charts derive their values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using BatteryTestSoftware.MdiChild;
using DataManager;
using Xunit;

namespace BatteryTestSoftware.Tests
{
    public class ViewTests
    {
        /// <summary>
        /// Single throws unless exactly one MDI child is a T, and OfType also counts types derived
        /// from T.
        /// </summary>
        private static T View<T>(Form main) where T : Form
        {
            return main.MdiChildren.OfType<T>().Single();
        }

        private static double[] Values(Series series)
        {
            // Takes the first Y value of each point, in point order.
            return series.Points.Select(point => point.YValues[0]).ToArray();
        }

        [Fact]
        public void OpenedFileFillsTheSixViews()
        {
            using (var main = new FormMain())
            {
                main.Show();
                // Four cells and six samples, so the views expect one row or point per sample and
                // one point or series per cell.
                main.OpenFile(TestFiles.Write(TestFiles.MakeTest(4, 6)));

                Assert.Equal(6, main.MdiChildren.Count(form => form.Visible));
                Assert.Equal(6, TestFiles.Find<DataGridView>(View<FormGridView>(main)).RowCount);
                // Five columns for four cells, one more than the cell count.
                Assert.Equal(5, TestFiles.Find<DataGridView>(View<FormCellVoltage>(main)).ColumnCount);
                Assert.Equal(6, TestFiles.Find<Chart>(View<FormCurrent>(main)).Series[0].Points.Count);
                Assert.Equal(4, TestFiles.Find<Chart>(View<FormCapacity>(main)).Series[0].Points.Count);
                Assert.Equal(4, TestFiles.Find<Chart>(View<FormTXQX>(main)).Series.Count);
                // Compares the exact type because OfType would also match any view derived from
                // FormVoltage; the values are MakeTest's pack voltages 48 - 0.5i for i = 0 to 5.
                Assert.Equal(new[] { 48, 47.5, 47, 46.5, 46, 45.5 }, Values(TestFiles.Find<Chart>(main.MdiChildren.Single(form => form.GetType() == typeof(FormVoltage))).Series[0]));
            }
        }

        [Fact]
        public void MonitoredTestShowsAddedSampleAfterATick()
        {
            using (var main = new FormMain { IsMdiContainer = true })
            {
                main.Show();
                var test = TestFiles.MakeTest(0, 3);
                var manager = new MdiChildManager(main, test);
                manager.ShowForm();
                manager.StartMonitor();
                test.DataList.Add(TimeSpan.FromMinutes(3), new TestData(0) { Voltage = 40 });

                // Runs the message loop for 1.5 s so a monitoring tick can pick up the fourth
                // sample.
                TestFiles.Pump(1500);

                // With zero cells, only three views are expected rather than six.
                Assert.Equal(3, main.MdiChildren.Length);
                Assert.Equal(4, TestFiles.Find<DataGridView>(View<FormGridView>(main)).RowCount);
                manager.StopMonitor();
            }
        }

        [Fact]
        public void SelectingARowSelectsTheSameSampleInTheOtherGrid()
        {
            using (var main = new FormMain())
            {
                main.Show();
                new MdiChildManager(main, TestFiles.MakeTest(3, 8)).ShowForm();
                var dataGrid = TestFiles.Find<DataGridView>(View<FormGridView>(main));
                var cellGrid = TestFiles.Find<DataGridView>(View<FormCellVoltage>(main));

                // Row 5 in one grid selects row 5 in the other, and this works in both directions.
                dataGrid.CurrentCell = dataGrid.Rows[5].Cells[0];
                Assert.Equal(5, cellGrid.CurrentRow.Index);

                cellGrid.CurrentCell = cellGrid.Rows[2].Cells[0];
                Assert.Equal(2, dataGrid.CurrentRow.Index);

                // A view closed from its title bar is only hidden.
                View<FormGridView>(main).Close();
                // The link still holds while the data view is hidden.
                cellGrid.CurrentCell = cellGrid.Rows[6].Cells[0];
                Assert.Equal(6, dataGrid.CurrentRow.Index);
            }
        }

        [Fact]
        public void CellWithZeroReadingLeavesLaterCellsOnTheirOwnLines()
        {
            var test = TestFiles.MakeTest(3, 2);
            test.DataList.Values[1].BatteryArray[1].Voltage = 0;
            using (var form = new FormTXQX())
            {
                form.SetTestData(test);
                var chart = TestFiles.Find<Chart>(form);

                // The zero reading is left out of cell 1's series only. Cell 2 keeps both its
                // points at 2.5 - 2/128 = 2.484375, and they are not moved into cell 1's line.
                Assert.Equal(new[] { 2.5, 2.5 }, Values(chart.Series[0]));
                Assert.Equal(new[] { 2.4921875 }, Values(chart.Series[1]));
                Assert.Equal(new[] { 2.484375, 2.484375 }, Values(chart.Series[2]));
            }
        }

        [Fact]
        public void CapacityShowsEachCellsLastCapacity()
        {
            var test = TestFiles.MakeTest(3, 2);
            var last = test.DataList.Values[1].BatteryArray;
            last[0].LostCapacity = 5;
            last[1].LostCapacity = 3;
            last[2].LostCapacity = 4;
            using (var form = new FormCapacity())
            {
                form.SetTestData(test);

                // The values come from the last sample's cells in cell order, not from earlier
                // samples.
                Assert.Equal(new double[] { 5, 3, 4 }, Values(TestFiles.Find<Chart>(form).Series[0]));
            }
        }

        [Fact]
        public void AxisLimitsArePaddedAwayFromZero()
        {
            var test = TestFiles.MakeTest(1, 11);
            using (var voltage = new FormVoltage())
            using (var current = new FormCurrent())
            {
                voltage.SetTestData(test);
                current.SetTestData(test);
                var voltageAxis = TestFiles.Find<Chart>(voltage).ChartAreas[0].AxisY;
                var currentAxis = TestFiles.Find<Chart>(current).ChartAreas[0].AxisY;

                // Voltage falls from 48 to 43 over 11 samples, giving limits 52.8 and 38.7.
                // Current runs from -10 to -20, so the factors swap to give -9 and -22, widening
                // the range either way.
                Assert.Equal((48 * 1.1, 43 * 0.9), (voltageAxis.Maximum, voltageAxis.Minimum));
                Assert.Equal((-10 * 0.9, -20 * 1.1), (currentAxis.Maximum, currentAxis.Minimum));
            }
        }
    }
}
