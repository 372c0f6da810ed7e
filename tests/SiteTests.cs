/*
 * Checks the seeded chart data, the route table and the home view's data against one in-memory
 * store. xUnit builds a fresh SiteTests for each test, so the constructor registers the
 * initializer before any context exists. The rows and the once-per-type initialized flag last for
 * the process, so whichever test first makes a context seeds the store and the rest read the same
 * rows.
 */
namespace MvcApplication5.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using MvcApplication5.Controllers;
    using MvcApplication5.Models;
    using Xunit;

    public class SiteTests
    {
        /// <summary>
        /// Registering again for each test only replaces the dictionary entry; it cannot seed
        /// twice, because Database.Initialize runs an initializer only for the first context of a
        /// type.
        /// </summary>
        public SiteTests()
        {
            // As Application_Start does; AreaRegistration needs the ASP.NET host, so it is left out.
            System.Data.Entity.Database.SetInitializer<MOSTestDBContext>(new MOSTestInitializer());
        }

        [Fact]
        public void FirstContextSeedsTheDatabaseOnce()
        {
            var db = new MOSTestDBContext();
            var trend = db.PerformanceTrendGraph.ToList();
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, trend.Select(p => p.sLabel));
            Assert.All(trend, p => Assert.Equal(new double[] { 5, 10, 15, 20 }, new[] { p.dEfficiency, p.dProductivity, p.dUtilization, p.dLostTime }));
            Assert.Equal(new[] { "This Week", "Last 6 Weeks", "YTD" }, db.PerformanceSnapshotGraph.Select(p => p.sLabel));
            var daily = db.TimeBasedTrendsGraph.ToList();
            Assert.Equal(24, daily.Count);
            // Grouping by date and expecting six type labels per day means the 24 rows span four
            // days.
            Assert.All(daily.GroupBy(d => d.dtDate), day => Assert.Equal(6, day.Select(d => d.sTypeLabel).Distinct().Count()));
            Assert.All(daily.Where(d => d.sTypeLabel == "LaneCapt"), d => Assert.Equal(15, d.dValue));

            // A second context runs no initializer and reads the shared rows, so the counts stay
            // 6, 3 and 24 instead of doubling.
            var second = new MOSTestDBContext();
            Assert.Equal(6, second.PerformanceTrendGraph.Count());
            Assert.Equal(3, second.PerformanceSnapshotGraph.Count());
            Assert.Equal(24, second.TimeBasedTrendsGraph.Count());
        }

        [Fact]
        public void RoutesSendTheRootHomeAndIgnoreAxd()
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);

            var root = routes.GetRouteData(new Context("~/"));
            Assert.Equal("Home", root.Values["controller"]);
            Assert.Equal("Index", root.Values["action"]);
            Assert.IsType<StopRoutingHandler>(routes.GetRouteData(new Context("~/trace.axd")).RouteHandler);
        }

        [Fact]
        public void HomeIndexHandsTheViewTheThreeSets()
        {
            // This passes whether or not another test has already seeded the store, because Index
            // makes its own context and seeding happens at most once.
            var view = (ViewResult)new HomeController().Index();
            Assert.Equal(6, ((IEnumerable<PerformanceTrendGraphModel>)view.ViewData["PerformanceTrendGraph"]).Count());
            Assert.Equal(3, ((IEnumerable<PerformanceSnapshotGraphModel>)view.ViewData["PerformanceSnapshotGraph"]).Count());
            Assert.Equal(24, ((IEnumerable<TimeBasedTrendsGraphModel>)view.ViewData["TimeBasedTrendsGraph"]).Count());
        }

        /// <summary>
        /// Routing reads only the request's app-relative path and path info, so these two overrides
        /// are all that GetRouteData needs here.
        /// </summary>
        class Context : HttpContextBase
        {
            readonly HttpRequestBase request;

            public Context(string path)
            {
                request = new Request(path);
            }

            public override HttpRequestBase Request
            {
                get { return request; }
            }
        }

        class Request : HttpRequestBase
        {
            readonly string path;

            public Request(string path)
            {
                this.path = path;
            }

            public override string AppRelativeCurrentExecutionFilePath
            {
                get { return path; }
            }

            public override string PathInfo
            {
                // With empty path info, the path that routing matches is exactly the string given.
                get { return ""; }
            }
        }
    }
}
