namespace DataManager
{
    internal class CapacityParse
    {
        /// <summary>
        /// 测试电流 = 标称容量 / 小时率，例如 100AH 按 10 小时率为 10A。
        /// </summary>
        public static double GetCurrent(int nominalCapacity, int hourRate)
        {
            return (double)nominalCapacity / hourRate;
        }
    }
}
