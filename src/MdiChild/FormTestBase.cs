/*
 * Base for the test child windows. It holds the shared BatteryTest, a one-second timer and an
 * optional row-selection callback. SetTestData stores the data and calls the subclass's FillData.
 * After StartMonitor, each tick calls RefreshData, so subclasses override FillData to build their
 * view and RefreshData to extend it.
 */
using System;
using System.Windows.Forms;
using BatteryTestSoftware.FGControl.FGChart;
using DataManager;

namespace BatteryTestSoftware.MdiChild
{
    public partial class FormTestBase : FormBase
    {
        public delegate void TestDataSelectIndex(int index);
        protected BatteryTest mTestData = null;
        private Timer mTimer = new Timer();
        protected TestDataSelectIndex mSelectDelegate = null;

        public FormTestBase()
        {
            InitializeComponent();
            mTimer.Interval = 1000;
            mTimer.Tick += new EventHandler(timer_Tick);
            // The timer is not in the components container, so it is disposed here along with the
            // form.
            this.Disposed += (sender, e) => mTimer.Dispose();
        }

        /// <summary>
        /// For null it returns false and fills nothing. Otherwise FillData runs before true is
        /// returned.
        /// </summary>
        public bool SetTestData(BatteryTest test)
        {
            mTestData = test;
            if (mTestData == null)
            {
                return false;
            }

            FillData();
            return true;
        }

        public void SetSelectIndexDelegate(TestDataSelectIndex func)
        {
            mSelectDelegate = func;
        }

        public void StartMonitor()
        {
            mTimer.Start();
        }

        public void StopMonitor()
        {
            mTimer.Stop();
        }

        public virtual BaseChart GetChartImage()
        {
            return null;
        }

        protected virtual void FillData()
        {
        }

        protected virtual void RefreshData()
        {
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            RefreshData();
        }


        // 解决直接打开FormTestBase的时候焦点没有在当前窗口情况。
        private void FormTestBase_Shown(object sender, EventArgs e)
        {
            this.Activate();
        }

        // 子窗口由MdiChildManager关闭，用户点关闭时只隐藏。
        private void FormTestBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into a hide. Other close reasons, and Dispose, still end
            // the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
