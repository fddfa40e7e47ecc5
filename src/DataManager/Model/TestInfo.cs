/*
 * Header data for one test: its start, type, stop reason, device, battery setup and site details.
 * BatteryTest keeps one as Info.
 */
using System;

namespace DataManager.Model
{
    /// <summary>
    /// 测试信息
    /// </summary>
    public class TestInfo
    {
        public DateTime StartTime { get; set; }
        public DataEnum.TestType Test { get; set; }
        public DataEnum.StopType Stop { get; set; }
        public DataEnum.DeviceType Device { get; set; }
        public TimeSpan TestTime { get; set; }
        /// <summary>
        /// FormCellVoltage builds one column per cell from this count and indexes each sample's
        /// BatteryArray by column, so it must not exceed the samples' cell count.
        /// </summary>
        public int BatteryCount { get; set; }
        // 单体标称电压
        public int VoltageType { get; set; }
        public int NominalCapacity { get; set; }
        public int HourRate { get; set; }
        public double TestCurrent { get; set; }
        public string BatteryStorageName { get; set; }
        public string Branch { get; set; }
        public string Brand { get; set; }
        public string Phone { get; set; }
        public DateTime ProductionDate { get; set; }
        public DateTime InputUsedDate { get; set; }
    }
}
