namespace NorreLio.Obberen.Common.Database.My
{
    /// <summary>
    /// The parts of the application's My.Application that the library reads.
    /// </summary>
    internal static class MyProject
    {
        internal static class Application
        {
            internal static class Info
            {
                internal static System.Version Version
                {
                    get { return typeof(MyProject).Assembly.GetName().Version; }
                }
            }
        }
    }
}
