/*
 * Shows every recorded sample as a read-only grid row: time, total voltage, current, lost
 * capacity, then one voltage column per cell. FillData copies all of mTestData into a private
 * DataTable and builds matching grid columns. The grid runs in virtual mode, so CellValueNeeded
 * reads each displayed cell from that table. RefreshData, driven by the base class timer, appends
 * only the samples after mLastTime. Row changes go out through mSelectDelegate, and
 * TestDataSelectIndexDelegate lets another form move this grid's current row.
 */
using DataManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BatteryTestSoftware.MdiChild
{
    internal partial class FormGridView : FormTestBase
    {
        #region 控件的字段栏位。

        /// <summary>
        /// These are static, non-public strings, so LanguageHelper.FieldsLoad can replace them by
        /// field name from the language file for every instance at once. FormGridView_Shown then
        /// copies them onto the columns whose Name is the matching key.
        /// </summary>
        private static string ColumnField_Time = "时间";
        private static string ColumnField_Voltage = "电压(V)";
        private static string ColumnField_Current = "电流(A)";
        private static string ColumnField_LostCapacity = "已放(AH)";

        #endregion

        // 单体对应颜色集合
        static Dictionary<double, Color> mCellColor = new Dictionary<double, Color>();
        // 颜色对应电压值
        List<double> mKeyList = new List<double>();

        /// <summary>
        /// Holds every row shown, because in virtual mode the grid keeps no values of its own.
        /// Columns are 0 time, 1 voltage, 2 current, 3 lost capacity, and 4 onward one voltage per
        /// cell.
        /// </summary>
        DataTable mDataSource = null; // 表格数据

        /// <summary>
        /// Time of the last sample copied into mDataSource. RefreshData resumes from the entry
        /// after it, and AddRowToTable uses it as the DataList key.
        /// </summary>
        TimeSpan? mLastTime = null;
        int mCurrentIndex = 0;

        public FormGridView()
        {
            InitializeComponent();

            // mCellColor is static, so only the first instance fills it, since adding the same
            // keys again would throw. mKeyList is rebuilt in ascending key order for each
            // instance.
            if (mCellColor.Keys.Count == 0)
            {
                mCellColor.Add(+1.1, Color.Blue);
                mCellColor.Add(+1.08, Color.OrangeRed);
                mCellColor.Add(+1.07, Color.Orchid);
                mCellColor.Add(+1.06, Color.CadetBlue);
                mCellColor.Add(+1.05, Color.BlueViolet);
                mCellColor.Add(+1.04, Color.Orange);
                mCellColor.Add(+1.00, Color.Green);
                mCellColor.Add(+0.95, Color.PaleGreen);
                mCellColor.Add(+0.90, Color.PaleVioletRed);
                mCellColor.Add(+0.00, Color.Red);
            }

            mKeyList = mCellColor.Keys.ToList();
            mKeyList.Sort();

            InitControl();
        }

        /// <summary>
        /// Called by another form to select a row here. Setting CurrentCell raises RowEnter, which
        /// calls mSelectDelegate, so the early return for the current row keeps a repeated request
        /// from being sent back out. index must be a valid row, or Rows[index] throws.
        /// </summary>
        public void TestDataSelectIndexDelegate(int index)
        {
            if (VoltageGridView.CurrentRow != null && index == VoltageGridView.CurrentRow.Index)
            {
                return;
            }

            if (mCurrentIndex != index)
            {
                // 需要调整结点
                VoltageGridView.CurrentCell = VoltageGridView.Rows[index].Cells[0];
            }
        }

        private void InitControl()
        {
            VoltageGridView.RowHeadersVisible = false;
            VoltageGridView.ReadOnly = true;
            VoltageGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            VoltageGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            VoltageGridView.AllowUserToAddRows = false;
            // In virtual mode the grid asks for each visible cell through CellValueNeeded, so
            // RowCount alone decides how many rows appear.
            VoltageGridView.VirtualMode = true;
            VoltageGridView.MultiSelect = false;
        }

        protected override void FillData()
        {
            try
            {
                mDataSource = new DataTable();

                // 初始化列数。
                mDataSource.Columns.Add("ColumnField_Time", Type.GetType("System.TimeSpan"));
                mDataSource.Columns.Add("ColumnField_Voltage", Type.GetType("System.Double"));
                mDataSource.Columns.Add("ColumnField_Current", Type.GetType("System.Double"));
                mDataSource.Columns.Add("ColumnField_LostCapacity", Type.GetType("System.Int32"));

                // Cell columns are named #1 to #N. For example, a BatteryCount of 3 gives #1, #2
                // and #3 at table positions 4, 5 and 6, where AddRowToTable writes them.
                for (int i = 1; i <= mTestData.Info.BatteryCount; i++)
                {
                    mDataSource.Columns.Add("#" + i.ToString(), Type.GetType("System.Double"));
                }

                foreach (var time in mTestData.TimeList)
                {
                    mLastTime = time;
                    AddRowToTable();
                }

                {
                    VoltageGridView.Columns.Clear();
                    int count = mDataSource.Columns.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DataGridViewColumn col = new DataGridViewTextBoxColumn();
                        col.Name = mDataSource.Columns[i].ColumnName;
                        VoltageGridView.Columns.Add(col);
                    }
                }

                VoltageGridView.Columns[0].Frozen = true; // 时间那一行冻结。
                VoltageGridView.RowCount = mDataSource.Rows.Count;
                // A refill after the form is shown (AppendData) needs the headers set again.
                FormGridView_Shown(this, EventArgs.Empty);
            }
            catch (System.Exception exp)
            {
                System.Console.WriteLine(exp);
            }
        }

        /// <summary>
        /// Timer-driven append that does nothing once the table has as many rows as TimeList.
        /// Otherwise it finds mLastTime in TimeList and adds the later samples. With 5 times and
        /// mLastTime at position 2, rows 3 and 4 are added and row 4, the newest, is selected.
        /// </summary>
        protected override void RefreshData()
        {
            if (mDataSource.Rows.Count >= mTestData.TimeList.Length)
            {
                return;
            }

            int index = mLastTime.HasValue ? (Array.IndexOf(mTestData.TimeList, mLastTime) + 1) : 0;
            for (; index < mTestData.TimeList.Length; index++)
            {
                mLastTime = mTestData.TimeList[index];
                AddRowToTable();
            }

            VoltageGridView.RowCount = mDataSource.Rows.Count;
            VoltageGridView.Rows[index - 1].Selected = true;
        }

        /// <summary>
        /// mLastTime must be set before this is called. The cell loop uses the sample's own
        /// BatteryCount.
        /// </summary>
        private void AddRowToTable()
        {
            DataManager.TestData test = mTestData.DataList[mLastTime.Value];

            DataRow row = mDataSource.NewRow();
            row[0] = mLastTime;
            row[1] = test.Voltage;
            row[2] = test.Current;
            row[3] = test.LostCapacity;

            for (int i = 0; i < test.BatteryCount; i++)
            {
                row[4 + i] = test.BatteryArray[i].Voltage;
            }

            mDataSource.Rows.Add(row);
        }

        /// <summary>
        /// The value is the table cell's ToString, so a TimeSpan shows as text such as 01:05:00.
        /// Any lookup error is written to the console.
        /// </summary>
        private void VoltageGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                e.Value = mDataSource.Rows[e.RowIndex][e.ColumnIndex].ToString();
            }
            catch (System.Exception exp)
            {
                System.Console.WriteLine(exp);
            }
        }

        private void FormGridView_Shown(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn column in VoltageGridView.Columns)
            {
                switch (column.Name)
                {
                    case "ColumnField_Time":
                        column.HeaderText = ColumnField_Time;
                        break;
                    case "ColumnField_Voltage":
                        column.HeaderText = ColumnField_Voltage;
                        break;
                    case "ColumnField_Current":
                        column.HeaderText = ColumnField_Current;
                        break;
                    case "ColumnField_LostCapacity":
                        column.HeaderText = ColumnField_LostCapacity;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the entered row in mCurrentIndex, then passes it to the linked form through
        /// Invoke. Nothing happens when no delegate is set.
        /// </summary>
        private void VoltageGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (mSelectDelegate == null)
            {
                return;
            }


            mCurrentIndex = e.RowIndex;
            this.Invoke(mSelectDelegate, e.RowIndex);
        }
    }
}
