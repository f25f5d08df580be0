// Plain stand-in for the classic ASP.NET request context (System.Web is not on net10.0): the host sets Current with its site root and session values.
namespace System.Web
{
    public class HttpContext
    {
        public HttpContext(string siteRoot) => Server = new HttpServerUtility(siteRoot);

        public static HttpContext Current { get; set; }

        public HttpServerUtility Server { get; }

        public HttpSessionState Session { get; } = new();
    }

    public class HttpSessionState
    {
        private readonly Dictionary<string, object> _values = new();

        /// <summary>A missing key reads as null.</summary>
        public object this[string name]
        {
            get => _values.TryGetValue(name, out var value) ? value : null;
            set => _values[name] = value;
        }
    }

    public class HttpServerUtility
    {
        private readonly string _siteRoot;

        public HttpServerUtility(string siteRoot) => _siteRoot = siteRoot;

        /// <summary>Maps a "~/" site path to a physical path under the site root.</summary>
        public string MapPath(string path)
            => Path.GetFullPath(Path.Combine(_siteRoot, path.TrimStart('~', '/').Replace('/', Path.DirectorySeparatorChar)));
    }
}
