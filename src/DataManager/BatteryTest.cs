using System;
using System.Collections.Generic;
using System.Linq;
using DataManager.Model;

namespace DataManager
{
    /// <summary>
    /// 一次测试：测试信息和按测试时长排序的采样数据。
    /// </summary>
    public class BatteryTest
    {
        public BatteryTest(TestInfo info)
        {
            Info = info;
        }

        public TestInfo Info { get; }

        public SortedList<TimeSpan, TestData> DataList { get; } = new SortedList<TimeSpan, TestData>();

        public TimeSpan[] TimeList
        {
            get { return DataList.Keys.ToArray(); }
        }

        /// <summary>
        /// Appended samples follow the last one at one-minute steps; a test with no samples starts
        /// at 0:00:00.
        /// </summary>
        public void AppendTestData(TestData data)
        {
            TimeSpan time = DataList.Count == 0 ? TimeSpan.Zero : DataList.Keys[DataList.Count - 1] + TimeSpan.FromMinutes(1);
            DataList.Add(time, data);
        }
    }
}
