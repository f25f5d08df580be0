using System.Web;

namespace Palladium.WebAPI.Helpers
{
    /// <summary>
    /// The web pages' values of the signed-in user, kept in the ASP.NET session under the property
    /// names (null when no session holds them).
    /// </summary>
    public class SessionHelper
    {
        private static object Get(string key)
        {
            return HttpContext.Current?.Session?[key];
        }

        public string DatabaseName => Get("DatabaseName") as string;
        public string UserName => Get("UserName") as string;
        public string UserEmail => Get("UserEmail") as string;
        public string CompanyName => Get("CompanyName") as string;
        public string ImgLogo => Get("ImgLogo") as string;
    }
}
