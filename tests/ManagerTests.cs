/*
 * Drives MdiChildManager against a FormMain. A report is written to a fresh .xlsx and read back
 * with EPPlus, appended readings are merged into an existing test, and the test-information form
 * changes the test only when OK is clicked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BatteryTestSoftware.common;
using BatteryTestSoftware.MdiChild;
using DataManager;
using OfficeOpenXml;
using Xunit;

namespace BatteryTestSoftware.Tests
{
    public class ManagerTests
    {
        [Fact]
        public void ReportHoldsInformationPicturesAndSamples()
        {
            using (var main = new FormMain())
            {
                main.Show();
                var manager = new MdiChildManager(main, TestFiles.MakeTest(3, 7));
                manager.ShowForm();
                // 特性曲线切换为内阻。
                main.MdiChildren.OfType<FormTXQX>().Single().ContextMenuStrip.Items[1].PerformClick();
                string file = TestFiles.NewPath(".xlsx");

                Assert.True(manager.CreateReport(file));

                using (var package = new ExcelPackage(new FileInfo(file)))
                {
                    var sheet = package.Workbook.Worksheets[1];
                    // Row 13 of the first sheet pairs the localized brand label with the brand
                    // that MakeTest set.
                    Assert.Equal(Constants.GetMessageString("Info_Brand"), sheet.Cells[13, 1].Value);
                    Assert.Equal("Acme", sheet.Cells[13, 2].Value);
                    Assert.Equal(4, sheet.Drawings.Count);
                    Assert.Contains(Constants.GetMessageString("Report_TxqxResistance"), sheet.Cells[sheet.Dimension.Address].Select(cell => cell.Value));
                    // The second sheet has 8 rows for the 7 samples, one more than the sample
                    // count.
                    Assert.Equal(8, package.Workbook.Worksheets[2].Dimension.Rows);
                }
            }
        }

        [Fact]
        public void AppendKeepsWholeMinuteReadingsAMinuteApart()
        {
            using (var main = new FormMain())
            {
                var test = TestFiles.MakeTest(2, 3);
                var manager = new MdiChildManager(main, test);
                // Readings every 30 s from 0:00:00 to 1:02:00; each reading's voltage is its time in seconds.
                var append = new BatteryTest(test.Info);
                for (int seconds = 0; seconds <= 3720; seconds += 30)
                {
                    append.DataList.Add(TimeSpan.FromSeconds(seconds), new TestData(2) { Voltage = seconds });
                }

                // The expected results show the merge. Only whole-minute readings remain, each
                // shifted by the test's last time of 2 min, so the 63 readings from 0 to 62 min
                // land at 2 to 64 min.
                manager.AppendData(ref append);

                // The shifted reading at 2 min falls on an existing key, so 62 of the 63 are new,
                // giving 3 + 62 = 65.
                Assert.Equal(3 + 62, test.DataList.Count);
                Assert.Equal(Enumerable.Range(0, 65).Select(minutes => TimeSpan.FromMinutes(minutes)), test.TimeList);
                // Example: the reading taken at 3600 s (60 min) is stored under 62 min.
                Assert.Equal(3600, test.DataList[TimeSpan.FromMinutes(2 + 60)].Voltage);
                Assert.Equal(3720, test.DataList.Values.Last().Voltage);
            }
        }

        [Fact]
        public void TestInfoStoresEditsOnOkOnly()
        {
            var test = TestFiles.MakeTest(1, 1);
            using (var form = new FormTestInfo())
            {
                // The test is passed by ref, and the assertions below read the edits back through
                // this local.
                form.SetTestData(ref test);
                form.Show();
                var grid = TestFiles.Find<DataGridView>(form);
                var buttons = form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>();
                // Row 12, column 1 holds the brand value, which MakeTest set to Acme.
                grid.Rows[12].Cells[1].Value = "Brand B";

                buttons.Single(button => button.DialogResult == DialogResult.Cancel).PerformClick();
                Assert.Equal("Acme", test.Info.Brand);

                buttons.Single(button => button.DialogResult == DialogResult.OK).PerformClick();
                Assert.Equal("Brand B", test.Info.Brand);
                // Fields left unedited, such as the branch, keep their values.
                Assert.Equal("North", test.Info.Branch);
            }
        }
    }
}
