/*
 * One sample: pack voltage, current and lost capacity, plus one Battery per cell.
 */
using DataManager.Model;

namespace DataManager
{
    /// <summary>
    /// 一个采样点：组端数据和每个单体的数据。
    /// </summary>
    public class TestData
    {
        public TestData(int batteryCount)
        {
            BatteryArray = new Battery[batteryCount];
            // Every slot gets its own Battery, so no element is null; a count of 0 gives an empty
            // array.
            for (int i = 0; i < batteryCount; i++)
            {
                BatteryArray[i] = new Battery();
            }
        }

        public Battery[] BatteryArray { get; }

        public int BatteryCount
        {
            get { return BatteryArray.Length; }
        }

        public double Voltage { get; set; }

        public double Current { get; set; }

        public double LostCapacity { get; set; }
    }
}
