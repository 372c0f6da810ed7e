/*
 * Holds one row of snapshot chart data: a period label such as "YTD" and four metric values stored
 * as doubles.
 */
namespace MvcApplication5.Models
{
    public class PerformanceSnapshotGraphModel
    {
        public int ID { get; set; }
        public string sLabel { get; set; }
        public double dEfficiency { get; set; }
        public double dProductivity { get; set; }
        public double dUtilization { get; set; }
        public double dLostTime { get; set; }
    }
}
