/*
 * Shows a test's fields in a two-column grid and lets the user change four of them. SetTestData
 * fills one row per entry of GetInfoList and unlocks only rows 10 to 13. The OK click reads those
 * rows back into the held BatteryTest's Info. MakeReport lists the same entries, so the order of
 * GetInfoList, the row constants and the OK handler must change together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BatteryTestSoftware.common;
using DataManager;
using DataManager.Model;

namespace BatteryTestSoftware.MdiChild
{
    /// <summary>
    /// 测试信息：电池名称、分局、品牌和电话可以修改。
    /// </summary>
    public partial class FormTestInfo : FormBase
    {
        // 可修改的行：电池名称、分局、品牌、电话。
        private const int EditableFirstRow = 10;
        /// <summary>
        /// Rows 10 to 13 are entries 11 to 14 of GetInfoList (storage name, branch, brand, phone);
        /// reordering that list changes which fields are editable and where ButtonOK_Click writes.
        /// </summary>
        private const int EditableLastRow = 13;

        /// <summary>
        /// Set by SetTestData and written by ButtonOK_Click, so SetTestData must run before the
        /// dialog is confirmed.
        /// </summary>
        private BatteryTest mTestData = null;

        public FormTestInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name and value of each field, names from the Constants section of the language file.
        /// The report lists the same fields.
        /// </summary>
        public static List<string[]> GetInfoList(TestInfo info)
        {
            // Each entry is {label, text}, and its index is both the grid row and the report row.
            // Numbers get a unit suffix: an HourRate of 10 shows as "10h" and a TestCurrent of 10
            // as "10.00A".
            return new List<string[]>
            {
                new[] { Constants.GetMessageString("Info_StartTime"), info.StartTime.ToString("yyyy-MM-dd HH:mm:ss") },
                new[] { Constants.GetMessageString("Info_TestType"), Constants.GetTestTypeStr(info.Test) },
                new[] { Constants.GetMessageString("Info_StopType"), Constants.GetStopTypeStr(info.Stop) },
                new[] { Constants.GetMessageString("Info_Device"), Constants.GetDeviceTypeStr(info.Device) },
                new[] { Constants.GetMessageString("Info_TestTime"), info.TestTime.ToString() },
                new[] { Constants.GetMessageString("Info_BatteryCount"), info.BatteryCount.ToString() },
                new[] { Constants.GetMessageString("Info_VoltageType"), info.VoltageType.ToString() + "V" },
                new[] { Constants.GetMessageString("Info_NominalCapacity"), info.NominalCapacity.ToString() + "AH" },
                new[] { Constants.GetMessageString("Info_HourRate"), info.HourRate.ToString() + "h" },
                new[] { Constants.GetMessageString("Info_TestCurrent"), info.TestCurrent.ToString("0.00") + "A" },
                new[] { Constants.GetMessageString("Info_BatteryStorageName"), info.BatteryStorageName },
                new[] { Constants.GetMessageString("Info_Branch"), info.Branch },
                new[] { Constants.GetMessageString("Info_Brand"), info.Brand },
                new[] { Constants.GetMessageString("Info_Phone"), info.Phone },
                new[] { Constants.GetMessageString("Info_ProductionDate"), info.ProductionDate.ToString("yyyy-MM-dd") },
                new[] { Constants.GetMessageString("Info_InputUsedDate"), info.InputUsedDate.ToString("yyyy-MM-dd") },
            };
        }

        public void SetTestData(ref BatteryTest test)
        {
            mTestData = test;
            InfoGridView.Rows.Clear();
            foreach (var item in GetInfoList(test.Info))
            {
                int row = InfoGridView.Rows.Add(item[0], item[1]);
                // Rows.Add returns the new row's index, so each value cell outside 10 to 13 is
                // locked; the name column is already read-only from the designer.
                InfoGridView.Rows[row].Cells[1].ReadOnly = row < EditableFirstRow || row > EditableLastRow;
            }
        }

        private string GetEditedValue(int row)
        {
            // A cleared cell can hold null, which becomes an empty string instead of failing in
            // ToString.
            return (InfoGridView.Rows[row].Cells[1].Value ?? string.Empty).ToString();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited; otherwise the last typed text would not
            // yet be in Cell.Value.
            InfoGridView.EndEdit();
            mTestData.Info.BatteryStorageName = GetEditedValue(EditableFirstRow);
            mTestData.Info.Branch = GetEditedValue(EditableFirstRow + 1);
            mTestData.Info.Brand = GetEditedValue(EditableFirstRow + 2);
            mTestData.Info.Phone = GetEditedValue(EditableLastRow);
        }
    }
}
