using System.Collections.Generic;
using System.Reflection;
using System.Web.Http;
using System.Web.Http.Dispatcher;

namespace Palladium.WebAPI
{
    /// <summary>
    /// The Web API routes: every controller, its action chosen by name from the URL.
    /// </summary>
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // The controllers are looked for in this assembly only: the WPF controls' assembly
            // beside it does not load where WPF is missing.
            config.Services.Replace(typeof(IAssembliesResolver), new ControllersAssemblyResolver());
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional });
        }

        private class ControllersAssemblyResolver : IAssembliesResolver
        {
            public ICollection<Assembly> GetAssemblies()
            {
                return new[] { typeof(WebApiConfig).Assembly };
            }
        }
    }
}
