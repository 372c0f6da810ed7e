namespace MvcApplication5.Models
{
    using System.Data.Entity;

    /// <summary>
    /// The database of the three chart sets, one table each; MOSTestInitializer seeds it.
    /// </summary>
    public class MOSTestDBContext : DbContext
    {
        public DbSet<PerformanceTrendGraphModel> PerformanceTrendGraph { get; set; }
        public DbSet<PerformanceSnapshotGraphModel> PerformanceSnapshotGraph { get; set; }
        public DbSet<TimeBasedTrendsGraphModel> TimeBasedTrendsGraph { get; set; }
    }
}
