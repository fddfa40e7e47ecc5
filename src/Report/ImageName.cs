/*
 * Kinds of chart a capacity report can embed; MakeReport keys and names pictures by them.
 */
namespace BatteryTestSoftware.Report
{
    public class ImageName
    {
        // 核容报告中的图片
        public enum ReportCapacity
        {
            Undefine,
            Current,
            Voltage,
            Txqx,
            Capacity
        }
    }
}
