/*
 * Sets up the MVC application at startup: it registers the seeding initializer for the database
 * context, all areas, a global error-handling filter and the URL routes.
 */
using System.Web.Mvc;

namespace MvcApplication5
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(System.Web.Routing.RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // Omitted segments fall back to these defaults, so "/" resolves to Home/Index, "/Home"
            // to Index, and id may be left out.
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }

        protected void Application_Start()
        {
            System.Data.Entity.Database.SetInitializer<Models.MOSTestDBContext>(new Models.MOSTestInitializer());
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(System.Web.Routing.RouteTable.Routes);
        }
    }
}
