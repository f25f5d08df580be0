using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Web.Http;
using System.Web.Http.Controllers;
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
            config.Services.Replace(typeof(IHttpControllerSelector), new ControllerByActionSelector(config));
            config.Services.Replace(typeof(IHttpActionSelector), new ActionByNameSelector());
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional });
        }

        /// <summary>
        /// The controllers mark their verbs with System.Web.Mvc attributes, which Web API does not
        /// read, and the clients post to Get... actions too: an action the verb rules refuse is
        /// still chosen by its name.
        /// </summary>
        private class ActionByNameSelector : ApiControllerActionSelector
        {
            public override HttpActionDescriptor SelectAction(HttpControllerContext controllerContext)
            {
                try
                {
                    return base.SelectAction(controllerContext);
                }
                catch (HttpResponseException e) when (e.Response.StatusCode == HttpStatusCode.MethodNotAllowed)
                {
                    var name = (string)controllerContext.RouteData.Values["action"];
                    var method = controllerContext.ControllerDescriptor.ControllerType
                        .GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => string.Equals(m.GetCustomAttribute<ActionNameAttribute>()?.Name ?? m.Name, name, StringComparison.OrdinalIgnoreCase));
                    if (method == null)
                    {
                        throw;
                    }
                    return new ReflectedHttpActionDescriptor(controllerContext.ControllerDescriptor, method);
                }
            }
        }

        /// <summary>
        /// Where two controllers share a name (in different namespaces), the one that holds the
        /// requested action answers.
        /// </summary>
        private class ControllerByActionSelector : DefaultHttpControllerSelector
        {
            private readonly HttpConfiguration _config;
            private readonly ILookup<string, Type> _sameNamed;

            public ControllerByActionSelector(HttpConfiguration config) : base(config)
            {
                _config = config;
                _sameNamed = typeof(WebApiConfig).Assembly.GetTypes()
                    .Where(t => typeof(IHttpController).IsAssignableFrom(t) && !t.IsAbstract)
                    .GroupBy(t => t.Name, StringComparer.OrdinalIgnoreCase)
                    .Where(g => g.Count() > 1)
                    .SelectMany(g => g)
                    .ToLookup(t => t.Name, StringComparer.OrdinalIgnoreCase);
            }

            public override HttpControllerDescriptor SelectController(HttpRequestMessage request)
            {
                var routeData = request.GetRouteData();
                var name = GetControllerName(request) + ControllerSuffix;
                var action = routeData?.Values["action"] as string;
                var types = _sameNamed[name].ToList();
                if (types.Count == 0)
                {
                    return base.SelectController(request);
                }
                var type = types.FirstOrDefault(t => t.GetMethods().Any(m => string.Equals(m.Name, action, StringComparison.OrdinalIgnoreCase))) ?? types[0];
                return new HttpControllerDescriptor(_config, GetControllerName(request), type);
            }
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
