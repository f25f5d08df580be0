using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.WebHost;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Palladium.WebAPI.Infrastructure;

namespace Palladium.WebAPI
{
    /// <summary>
    /// The web program: registers the Web API configuration and the MVC pages, and gives every Web API request a
    /// session, whose "dbName" the services read, taken from the caller's login token.
    /// </summary>
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
            foreach (var route in RouteTable.Routes.OfType<Route>())
            {
                route.RouteHandler = new SessionRouteHandler();
            }
            // The dashboard and login-history pages are MVC controllers: they answer at {controller}/{action}.
            RouteTable.Routes.MapRoute("Pages", "{controller}/{action}/{id}", new { id = UrlParameter.Optional });
        }

        protected void Application_PostAcquireRequestState()
        {
            var userToken = BaseWebApiFilter.ReadToken(Request.Headers[BaseWebApiFilter.TokenHeader]);
            if (userToken != null && HttpContext.Current.Session != null)
            {
                HttpContext.Current.Session["dbName"] = userToken.DatabaseName;
            }
        }

        private class SessionRouteHandler : IRouteHandler
        {
            public IHttpHandler GetHttpHandler(RequestContext requestContext)
            {
                return new SessionControllerHandler(requestContext.RouteData);
            }
        }

        private class SessionControllerHandler : HttpControllerHandler, IRequiresSessionState
        {
            public SessionControllerHandler(RouteData routeData) : base(routeData)
            {
            }
        }
    }
}
