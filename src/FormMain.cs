/*
 * Main MDI window that opens test files and gives each test a manager and an entry in the Window
 * menu. mCurrent is the shared state: ShowTest stops and hides the old manager, then shows the new
 * one and starts monitoring it. Append, Save As, Report, Test Info and Close do nothing while
 * mCurrent is null. Reads go through FileParser, and a failed read shows a message. A language
 * change reapplies text to this form and to every MDI child.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BatteryTestSoftware.common;
using BatteryTestSoftware.MdiChild;
using DataManager;

namespace BatteryTestSoftware
{
    /// <summary>
    /// MDI主窗口：每个打开的文件是一个MdiChildManager，窗口菜单中一项。
    /// </summary>
    internal partial class FormMain : FormBase
    {
        /// <summary>
        /// Dialog filter: the display name comes before the bar and the file pattern after it.
        /// </summary>
        private const string TestFileFilter = "FGDF|*.FGDF";

        // 当前显示的测试
        private MdiChildManager mCurrent = null;

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A file that can't be read shows a message and changes nothing.
        /// </summary>
        internal void OpenFile(string file)
        {
            // Each test in the file gets its own manager and menu item, all tagged with the same
            // path; the last test read stays shown. An unreadable file gives an empty list, so
            // nothing changes.
            foreach (var test in ReadTests(file))
            {
                var manager = new MdiChildManager(this, test) { File = file };
                var item = new ToolStripMenuItem(file) { Tag = manager };
                // The Tag links each item to its manager. Close finds the item to remove by
                // comparing the Tag with mCurrent.
                item.Click += (sender, e) => ShowTest((MdiChildManager)((ToolStripItem)sender).Tag);
                ToolStripMenuItem_Window.DropDownItems.Add(item);
                ShowTest(manager);
            }
        }

        /// <summary>
        /// The file's tests; a file that can't be read shows a message and gives none.
        /// </summary>
        private List<BatteryTest> ReadTests(string file)
        {
            var tests = FileParser.ReadFile(file);
            // Null becomes an empty list after the message, so callers can loop over the result
            // without a null check.
            if (tests == null)
            {
                MessageBox.Show(this, Constants.GetMessageString("Message_ReadFileFailed"));
                return new List<BatteryTest>();
            }
            return tests;
        }

        /// <summary>
        /// 当前测试停止监控并隐藏，显示并监控选中的测试。
        /// </summary>
        private void ShowTest(MdiChildManager manager)
        {
            // On the first call mCurrent is null and there is nothing to stop. The old manager
            // stops monitoring before it is hidden, and the new one is shown before its monitoring
            // starts.
            if (mCurrent != null)
            {
                mCurrent.StopMonitor();
                mCurrent.Hide();
            }
            mCurrent = manager;
            mCurrent.ShowForm();
            mCurrent.StartMonitor();
        }

        private static string SelectFile(FileDialog dialog, string filter)
        {
            dialog.Filter = filter;
            // Null means the dialog was cancelled; every caller then does nothing.
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
        }

        private void ToolStripMenuItem_Open_Click(object sender, EventArgs e)
        {
            string file = SelectFile(new OpenFileDialog(), TestFileFilter);
            if (file != null)
            {
                OpenFile(file);
            }
        }

        private void ToolStripMenuItem_Append_Click(object sender, EventArgs e)
        {
            // With no current test no dialog opens; file stays null and the method returns.
            string file = mCurrent == null ? null : SelectFile(new OpenFileDialog(), TestFileFilter);
            if (file == null)
            {
                return;
            }
            var tests = ReadTests(file);
            // Each test in the appended file goes to the current manager in turn, so a two-test
            // file makes two AppendData calls. Because the ref points at the local copy, the list
            // element itself is never replaced.
            for (int i = 0; i < tests.Count; i++)
            {
                var test = tests[i];
                mCurrent.AppendData(ref test);
            }
        }

        private void ToolStripMenuItem_SaveAs_Click(object sender, EventArgs e)
        {
            string file = mCurrent == null ? null : SelectFile(new SaveFileDialog(), TestFileFilter);
            // The && skips SaveAs when no file was chosen, so the message appears only when a save
            // returns false.
            if (file != null && !mCurrent.SaveAs(file))
            {
                MessageBox.Show(this, Constants.GetMessageString("Message_SaveFileFailed"));
            }
        }

        private void ToolStripMenuItem_Report_Click(object sender, EventArgs e)
        {
            string file = mCurrent == null ? null : SelectFile(new SaveFileDialog(), "Excel|*.xlsx");
            if (file != null)
            {
                // Report shows a message for both success and failure, unlike Save As.
                bool result = mCurrent.CreateReport(file);
                MessageBox.Show(this, Constants.GetMessageString(result ? "Message_ReportSucceeded" : "Message_ReportFailed"));
            }
        }

        private void ToolStripMenuItem_TestInfo_Click(object sender, EventArgs e)
        {
            mCurrent?.ShowTestInfo();
        }

        private void ToolStripMenuItem_Close_Click(object sender, EventArgs e)
        {
            if (mCurrent == null)
            {
                return;
            }
            // Monitoring stops before the manager closes. The matching Window entry is then
            // removed and mCurrent cleared, so no test is current until one is opened or picked
            // from the menu.
            mCurrent.StopMonitor();
            mCurrent.Close();
            foreach (ToolStripItem item in ToolStripMenuItem_Window.DropDownItems)
            {
                if (item.Tag == mCurrent)
                {
                    ToolStripMenuItem_Window.DropDownItems.Remove(item);
                    // Breaking right after the removal ends the loop before the changed collection
                    // is enumerated again.
                    break;
                }
            }
            mCurrent = null;
        }

        private void ToolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SetLanguage(LanguageHelper.AppLanguage language)
        {
            LanguageHelper.SetLanguage(language);
            LanguageHelper.FormLoad(this);
            // The active child is saved first because activating each visible child in the loop
            // changes which one is active; the last line restores it.
            Form active = ActiveMdiChild;
            foreach (var form in MdiChildren)
            {
                LanguageHelper.FormLoad(form);
                // Mono redraws an MDI child's title bar when it is activated.
                if (form.Visible)
                {
                    form.Activate();
                }
            }
            active?.Activate();
        }

        private void ToolStripMenuItem_English_Click(object sender, EventArgs e)
        {
            SetLanguage(LanguageHelper.AppLanguage.English);
        }

        private void ToolStripMenuItem_ChineseSimplified_Click(object sender, EventArgs e)
        {
            SetLanguage(LanguageHelper.AppLanguage.Chinese_Simplified);
        }

        private void ToolStripMenuItem_ChineseTraditional_Click(object sender, EventArgs e)
        {
            SetLanguage(LanguageHelper.AppLanguage.Chinese_Traditional);
        }
    }
}
