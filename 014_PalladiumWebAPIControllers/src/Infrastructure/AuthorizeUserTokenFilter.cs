using System.Net;
using System.Web.Mvc;

namespace Palladium.WebAPI.Infrastructure
{
    /// <summary>
    /// The MVC controllers' form of BaseWebApiFilter: the action runs only for a caller whose
    /// "UserToken" header holds a token issued at login that has not expired.
    /// </summary>
    public class AuthorizeUserTokenFilter : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (BaseWebApiFilter.ReadToken(filterContext.HttpContext.Request.Headers[BaseWebApiFilter.TokenHeader]) == null)
            {
                filterContext.Result = new HttpStatusCodeResult((int)HttpStatusCode.Unauthorized);
            }
        }
    }
}
