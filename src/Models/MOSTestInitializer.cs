/*
 * Fills a newly created database with fixed sample rows for three chart tables. Entity Framework
 * runs Seed only when this initializer has just created the database, either because none existed
 * or because the model no longer matched. The base class saves the context after Seed returns, so
 * Seed only queues entities on the context's sets. Each block builds a list in memory and then
 * adds it row by row to its matching set. The three model classes have no references to one
 * another, so the order of the blocks does not affect what is stored.
 */
namespace MvcApplication5.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;

    /// <summary>
    /// The base class drops the whole database when any entity class changes, so every row in these
    /// tables, including rows added while the site runs, is lost and replaced by this seed data.
    /// </summary>
    public class MOSTestInitializer : DropCreateDatabaseIfModelChanges<MOSTestDBContext>
    {
        /// <summary>
        /// The context passed in is the one being initialized, and the base class calls its
        /// SaveChanges after this method returns, so no save is needed here.
        /// </summary>
        protected override void Seed(MOSTestDBContext context)
        {
            // All six trend points carry the same four values (5, 10, 15, 20), so each metric
            // stays constant across labels "1" to "6".
            var PerformanceTrendGraph = new List<PerformanceTrendGraphModel>
            {
                new PerformanceTrendGraphModel { dEfficiency = 5, dProductivity = 10, dUtilization = 15, dLostTime = 20, sLabel = "1", ID = 1},
                new PerformanceTrendGraphModel { dEfficiency = 5, dProductivity = 10, dUtilization = 15, dLostTime = 20, sLabel = "2", ID = 2},
                new PerformanceTrendGraphModel { dEfficiency = 5, dProductivity = 10, dUtilization = 15, dLostTime = 20, sLabel = "3", ID = 3},
                new PerformanceTrendGraphModel { dEfficiency = 5, dProductivity = 10, dUtilization = 15, dLostTime = 20, sLabel = "4", ID = 4},
                new PerformanceTrendGraphModel { dEfficiency = 5, dProductivity = 10, dUtilization = 15, dLostTime = 20, sLabel = "5", ID = 5},
                new PerformanceTrendGraphModel { dEfficiency = 5, dProductivity = 10, dUtilization = 15, dLostTime = 20, sLabel = "6", ID = 6}
            };

            // Add only marks each entity as Added; nothing reaches the database until the save
            // that follows Seed.
            PerformanceTrendGraph.ForEach(d => context.PerformanceTrendGraph.Add(d));

            // There is one snapshot row per period label, and as with the trend rows, all four
            // metrics are identical in every row.
            var PerformanceSnapshotGraph = new List<PerformanceSnapshotGraphModel>
            {
                new PerformanceSnapshotGraphModel { dEfficiency = 5, dProductivity = 10, dUtilization = 15, dLostTime = 20, sLabel = "This Week", ID = 1},
                new PerformanceSnapshotGraphModel { dEfficiency = 5, dProductivity = 10, dUtilization = 15, dLostTime = 20, sLabel = "Last 6 Weeks", ID = 2},
                new PerformanceSnapshotGraphModel { dEfficiency = 5, dProductivity = 10, dUtilization = 15, dLostTime = 20, sLabel = "YTD", ID = 3}
            };

            // These rows are queued alongside the trend rows, and all sets are written by the
            // single save after Seed.
            PerformanceSnapshotGraph.ForEach(d => context.PerformanceSnapshotGraph.Add(d));

            // Four days with six role labels each, 24 rows in all. Each label keeps the same value
            // every day, e.g. LaneCapt is 15 on all four dates. A new role must be added once per
            // date, with the next ID in sequence. DateTime.Parse reads these strings with the
            // current culture, which Web.config pins to en-US, so "1/2/2012" is 2 January.
            var TimeBasedTrendsGraph = new List<TimeBasedTrendsGraphModel>
            {
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/1/2012"), sTypeLabel = "CourtesyDriver", dValue = 5, ID = 1},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/1/2012"), sTypeLabel = "VanDrivers", dValue = 10, ID = 2},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/1/2012"), sTypeLabel = "LaneCapt", dValue = 15, ID = 3},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/1/2012"), sTypeLabel = "LotMaint", dValue = 20, ID = 4},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/1/2012"), sTypeLabel = "LotCoord", dValue = 25, ID = 5},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/1/2012"), sTypeLabel = "ServiceTruck", dValue = 5, ID = 6},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/2/2012"), sTypeLabel = "CourtesyDriver", dValue = 5, ID = 7},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/2/2012"), sTypeLabel = "VanDrivers", dValue = 10, ID = 8},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/2/2012"), sTypeLabel = "LaneCapt", dValue = 15, ID = 9},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/2/2012"), sTypeLabel = "LotMaint", dValue = 20, ID = 10},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/2/2012"), sTypeLabel = "LotCoord", dValue = 25, ID = 11},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/2/2012"), sTypeLabel = "ServiceTruck", dValue = 5, ID = 12},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/3/2012"), sTypeLabel = "CourtesyDriver", dValue = 5, ID = 13},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/3/2012"), sTypeLabel = "VanDrivers", dValue = 10, ID = 14},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/3/2012"), sTypeLabel = "LaneCapt", dValue = 15, ID = 15},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/3/2012"), sTypeLabel = "LotMaint", dValue = 20, ID = 16},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/3/2012"), sTypeLabel = "LotCoord", dValue = 25, ID = 17},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/3/2012"), sTypeLabel = "ServiceTruck", dValue = 5, ID = 18},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/4/2012"), sTypeLabel = "CourtesyDriver", dValue = 5, ID = 19},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/4/2012"), sTypeLabel = "VanDrivers", dValue = 10, ID = 20},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/4/2012"), sTypeLabel = "LaneCapt", dValue = 15, ID = 21},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/4/2012"), sTypeLabel = "LotMaint", dValue = 20, ID = 22},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/4/2012"), sTypeLabel = "LotCoord", dValue = 25, ID = 23},
                new TimeBasedTrendsGraphModel { dtDate = DateTime.Parse("1/4/2012"), sTypeLabel = "ServiceTruck", dValue = 5, ID = 24}
            };

            // ID is the key by Code First convention, so values must stay unique within each list;
            // the three lists each start their IDs at 1 because they fill different tables.
            TimeBasedTrendsGraph.ForEach(d => context.TimeBasedTrendsGraph.Add(d));
        }
    }
}
