namespace MvcApplication5.Controllers
{
    using System.Linq;
    using System.Web.Mvc;
    using MvcApplication5.Models;

    public class HomeController : Controller
    {
        /// <summary>
        /// Shows the three chart sets; the first context of the process seeds the database.
        /// </summary>
        public ActionResult Index()
        {
            var db = new MOSTestDBContext();
            ViewData["PerformanceTrendGraph"] = db.PerformanceTrendGraph.ToList();
            ViewData["PerformanceSnapshotGraph"] = db.PerformanceSnapshotGraph.ToList();
            ViewData["TimeBasedTrendsGraph"] = db.TimeBasedTrendsGraph.ToList();
            return View();
        }
    }
}
