/*
 * Virtual-mode grid of cell voltages: one row per sample time, then one column per cell after a
 * frozen time column. mTimeList holds the sample times in order, so row i reads
 * DataList[mTimeList[i]] when the grid asks for a cell's value. Row changes go out through
 * mSelectDelegate. TestDataSelectIndexDelegate moves the selection in from outside, and
 * mCurrentIndex keeps the two from repeating each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BatteryTestSoftware.MdiChild
{
    /// <summary>
    /// 单体电压表格：每个采样点一行，行号与数据表格相同。
    /// </summary>
    internal partial class FormCellVoltage : FormTestBase
    {
        #region 控件的字段栏位。

        /// <summary>
        /// Header text for the time column; FormCellVoltage_Shown writes it again once the form is
        /// shown.
        /// </summary>
        private static string ColumnField_Time = "时间";

        #endregion

        List<TimeSpan> mTimeList = new List<TimeSpan>();
        int mCurrentIndex = 0;

        public FormCellVoltage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by the data grid when its row changes; the early return stops the two grids from
        /// calling each other endlessly.
        /// </summary>
        public void TestDataSelectIndexDelegate(int index)
        {
            if (index == mCurrentIndex || (CellGridView.CurrentRow != null && index == CellGridView.CurrentRow.Index))
            {
                return;
            }

            // Moving to column 0 of the row raises RowEnter, which records the index and passes it
            // out.
            CellGridView.CurrentCell = CellGridView.Rows[index].Cells[0];
        }

        protected override void FillData()
        {
            mTimeList = mTestData.TimeList.ToList();

            CellGridView.Columns.Clear();
            CellGridView.Columns.Add("ColumnField_Time", ColumnField_Time);
            for (int i = 1; i <= mTestData.Info.BatteryCount; i++)
            {
                CellGridView.Columns.Add("#" + i.ToString(), "#" + i.ToString());
            }

            // 时间那一行冻结。
            CellGridView.Columns[0].Frozen = true;
            // In virtual mode, setting RowCount creates empty rows; CellValueNeeded fills them as
            // they are drawn.
            CellGridView.RowCount = mTimeList.Count;
        }

        protected override void RefreshData()
        {
            // The grid refreshes only when the data has grown: with 10 rows and 12 samples the
            // times are reloaded and RowCount becomes 12, while 12 rows and 12 samples return at
            // once.
            if (mTimeList.Count >= mTestData.DataList.Count)
            {
                return;
            }

            mTimeList = mTestData.TimeList.ToList();
            CellGridView.RowCount = mTimeList.Count;
        }

        private void CellGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Column 0 shows the time; column c shows BatteryArray[c - 1], so column 3 is cell #3
            // from FillData's headers.
            TimeSpan time = mTimeList[e.RowIndex];
            if (e.ColumnIndex == 0)
            {
                e.Value = time.ToString();
            }
            else
            {
                e.Value = mTestData.DataList[time].BatteryArray[e.ColumnIndex - 1].Voltage.ToString();
            }
        }

        private void FormCellVoltage_Shown(object sender, EventArgs e)
        {
            if (CellGridView.Columns.Count > 0)
            {
                CellGridView.Columns[0].HeaderText = ColumnField_Time;
            }
        }

        private void CellGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (mSelectDelegate == null)
            {
                return;
            }

            mCurrentIndex = e.RowIndex;
            // Invoke runs the delegate on the thread that owns this form's handle and waits for it
            // to finish.
            this.Invoke(mSelectDelegate, e.RowIndex);
        }
    }
}
