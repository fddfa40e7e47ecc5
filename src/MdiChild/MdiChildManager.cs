/*
 * Creates and drives the set of test child windows for one BatteryTest inside an MDI parent. The
 * constructor builds the forms, links the detail grid and the cell grid so their selections follow
 * each other, and gives every form the data. The show, hide, monitor and close methods then apply
 * to every form in mFormList. CreateReport hands the chart forms to the report builder, and
 * AppendData merges readings from another test and refills every form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataManager;

namespace BatteryTestSoftware.MdiChild
{
    // 针对MDI子窗口进行管理的类，这样MDI控件窗口就不会需要写那么多逻辑了。
    // 包括了显示监控数据，单体电压监控数据，生成报告，创建特性曲线三部分。
    internal class MdiChildManager
    {
        public string File { get; set; }
        // 全局性控件列表
        private Form mMDIParant = null;
        private BatteryTest mTestData = null;
        private List<FormTestBase> mFormList = new List<FormTestBase>();

        public MdiChildManager(Form parant, BatteryTest testData)
        {
            mMDIParant = parant;
            mTestData = testData;

            FormGridView formDetailGrid = new FormGridView();

            // 监控数据表格控件
            mFormList.Add(formDetailGrid);

            // The capacity, cell grid and curve forms exist only when the test has at least one
            // cell. With a BatteryCount of 0, only the grid, current and voltage forms are made.
            if (mTestData.Info.BatteryCount > 0)
            {
                // 容量统计控件
                mFormList.Add(new FormCapacity());

                // 单体电压表格控件
                FormCellVoltage formCellGrid = new FormCellVoltage();
                // Each grid gets the other's select method as its callback, so a row change in
                // either is forwarded to the other.
                formCellGrid.SetSelectIndexDelegate(formDetailGrid.TestDataSelectIndexDelegate);

                formDetailGrid.SetSelectIndexDelegate(formCellGrid.TestDataSelectIndexDelegate);
                
                mFormList.Add(formCellGrid);

                // 特性曲线
                mFormList.Add(new FormTXQX());
            }

            // 电流曲线
            mFormList.Add(new FormCurrent());
            // 电压曲线
            mFormList.Add(new FormVoltage());

            // 把当前的数据配置给所有的控件。
            foreach (var form in mFormList)
            {
                form.MdiParent = mMDIParant;
                // SetTestData runs each form's FillData straight away.
                form.SetTestData(mTestData);
            }
        }

        public void ShowForm()
        {
            foreach (var form in mFormList)
            {
                form.Show();
            }

            mMDIParant.LayoutMdi(MdiLayout.TileVertical);
        }

        public void Hide()
        {
            foreach (var form in mFormList)
            {
                form.Hide();
            }
        }

        public void StartMonitor()
        {
            foreach (var form in mFormList)
            {
                form.StartMonitor();
            }
        }

        public void StopMonitor()
        {
            foreach (var form in mFormList)
            {
                form.StopMonitor();
            }
        }

        /// <summary>
        /// Dispose is used because a user close only hides these forms.
        /// </summary>
        public void Close()
        {
            foreach (var form in mFormList)
            {
                form.Dispose();
            }
        }

        public bool CreateReport(string outFile)
        {
            // 获取各个控件的快照图。
            Dictionary<Report.ImageName.ReportCapacity, FormTestBase> snapshotList = new Dictionary<Report.ImageName.ReportCapacity, FormTestBase>();

            // Stays false when there is no FormTXQX, which happens when the test has no cells.
            bool isExportResistance=false;
            // Types are tested in order and the first match wins, while grid forms are skipped.
            // The constructor adds at most one form of each type, so Add never meets a duplicate
            // key.
            foreach (var form in mFormList)
            {
                Report.ImageName.ReportCapacity name = Report.ImageName.ReportCapacity.Undefine;

                if(form is FormCurrent)
                {
                    name = Report.ImageName.ReportCapacity.Current;
                }
                else if(form is FormVoltage)
                {
                    name = Report.ImageName.ReportCapacity.Voltage;
                }
                else if (form is FormTXQX)
                {
                    name = Report.ImageName.ReportCapacity.Txqx;
                    isExportResistance = (form as FormTXQX).IsExportResistance();
                }
                else if(form is FormCapacity)
                {
                    name = Report.ImageName.ReportCapacity.Capacity;
                }
                else
                {
                    continue;
                }

                snapshotList.Add(name, form);
            }

            // 处理完毕之后，可以开始进行Excel表格的处理了。
            return Report.MakeReport.CapacityTest(outFile, mTestData, snapshotList, isExportResistance);
        }

        public void ShowTestInfo()
        {
            FormTestInfo form = new FormTestInfo();
            // Passed by ref, so if the dialog reassigns its parameter, the manager's mTestData
            // changes too.
            form.SetTestData(ref mTestData);
            form.ShowDialog();
        }

        /// <summary>
        /// Only readings on a whole minute after the start are appended. For example, 0:05:00 and
        /// 1:00:00 are kept, while 0:00:00 and 0:05:30 are dropped. Every form is then fully
        /// refilled.
        /// </summary>
        public void AppendData(ref BatteryTest appendData)
        {
            // A ref parameter can't be used inside the lambda.
            BatteryTest source = appendData;
            source.TimeList.ToList().ForEach(
                (time) =>
                {
                    // Milliseconds are not checked, so a reading at 0:05:00.500 is also kept.
                    if (time.TotalMinutes != 0 && time.Seconds == 0)
                    {
                        mTestData.AppendTestData(source.DataList[time]);
                    }
                });

            // 更新数据。
            foreach (var node in mFormList)
            {
                // Each form is refilled from the merged data: the grid rebuilds its table and the
                // charts rebuild their series.
                node.SetTestData(mTestData);
            }

            // 显示当前的数据。
            ShowForm();
        }

        public bool SaveAs(string file)
        {
            return FileParser.WriteFile(file, ref mTestData);
        }
    }
}
