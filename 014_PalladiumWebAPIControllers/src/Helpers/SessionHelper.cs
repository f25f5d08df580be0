using System;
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

        private static void Set(string key, object value)
        {
            if (HttpContext.Current?.Session != null)
            {
                HttpContext.Current.Session[key] = value;
            }
        }

        public string DatabaseName => Get("DatabaseName") as string;
        public string UserName => Get("UserName") as string;
        public string UserEmail => Get("UserEmail") as string;
        public string CompanyName => Get("CompanyName") as string;
        public string ImgLogo => Get("ImgLogo") as string;

        /// <summary>The dashboard's chosen period and users, kept between its requests.</summary>
        public string Duration { get => Get("Duration") as string; set => Set("Duration", value); }
        public DateTime? FromDate { get => Get("FromDate") as DateTime?; set => Set("FromDate", value); }
        public DateTime? ToDate { get => Get("ToDate") as DateTime?; set => Set("ToDate", value); }
        public string UserList { get => Get("UserList") as string; set => Set("UserList", value); }
    }
}
