/*
 * Holds one dated value for a named role label; the seed data has six labels per date.
 */
namespace MvcApplication5.Models
{
    public class TimeBasedTrendsGraphModel
    {
        public int ID { get; set; }
        public System.DateTime dtDate { get; set; }
        public string sTypeLabel { get; set; }
        public double dValue { get; set; }
    }
}
