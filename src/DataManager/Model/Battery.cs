/*
 * Readings for one cell in one sample: voltage, resistance and lost capacity.
 */
namespace DataManager.Model
{
    /// <summary>
    /// 单体电池
    /// </summary>
    public class Battery
    {
        public double Voltage { get; set; }

        public double Resistance { get; set; }

        public double LostCapacity { get; set; }
    }
}
