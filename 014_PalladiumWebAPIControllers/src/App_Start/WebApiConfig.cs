using System.Web.Http;

namespace Palladium.WebAPI
{
    /// <summary>
    /// The Web API routes: every controller, its action chosen by name from the URL.
    /// </summary>
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional });
        }
    }
}
