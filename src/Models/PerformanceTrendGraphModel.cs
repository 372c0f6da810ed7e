/*
 * Holds one point of trend chart data, a label and four metrics, in the same shape as the snapshot
 * rows.
 */
namespace MvcApplication5.Models
{
    public class PerformanceTrendGraphModel
    {
        public int ID { get; set; }
        public string sLabel { get; set; }
        public double dEfficiency { get; set; }
        public double dProductivity { get; set; }
        public double dUtilization { get; set; }
        public double dLostTime { get; set; }
    }
}
