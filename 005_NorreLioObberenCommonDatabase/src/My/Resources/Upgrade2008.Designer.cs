namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the Upgrade2008 SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class Upgrade2008 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.Upgrade2008", typeof(Upgrade2008).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Database17 {
            get { return ResourceManager.GetString("Database17"); }
        }
        
        internal static string Database18 {
            get { return ResourceManager.GetString("Database18"); }
        }
        
        internal static string Database19 {
            get { return ResourceManager.GetString("Database19"); }
        }
        
        internal static string Database20 {
            get { return ResourceManager.GetString("Database20"); }
        }
        
        internal static string Database21 {
            get { return ResourceManager.GetString("Database21"); }
        }
        
        internal static string Database22 {
            get { return ResourceManager.GetString("Database22"); }
        }
        
        internal static string Database23 {
            get { return ResourceManager.GetString("Database23"); }
        }
        
        internal static string Database24 {
            get { return ResourceManager.GetString("Database24"); }
        }
        
        internal static string Database25 {
            get { return ResourceManager.GetString("Database25"); }
        }
        
        internal static string Database26 {
            get { return ResourceManager.GetString("Database26"); }
        }
        
        internal static string Database27 {
            get { return ResourceManager.GetString("Database27"); }
        }
        
        internal static string Database28 {
            get { return ResourceManager.GetString("Database28"); }
        }
        
        internal static string Database29 {
            get { return ResourceManager.GetString("Database29"); }
        }
        
        internal static string Database30 {
            get { return ResourceManager.GetString("Database30"); }
        }
        
        internal static string Database31 {
            get { return ResourceManager.GetString("Database31"); }
        }
        
        internal static string Database32 {
            get { return ResourceManager.GetString("Database32"); }
        }
        
        internal static string Database33 {
            get { return ResourceManager.GetString("Database33"); }
        }
        
        internal static string Database34 {
            get { return ResourceManager.GetString("Database34"); }
        }
        
        internal static string Database35 {
            get { return ResourceManager.GetString("Database35"); }
        }
        
        internal static string Database36 {
            get { return ResourceManager.GetString("Database36"); }
        }
    }
}
