namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the Upgrade2009 SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class Upgrade2009 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.Upgrade2009", typeof(Upgrade2009).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Database1001 {
            get { return ResourceManager.GetString("Database1001"); }
        }
        
        internal static string Database1002 {
            get { return ResourceManager.GetString("Database1002"); }
        }
        
        internal static string Database1003 {
            get { return ResourceManager.GetString("Database1003"); }
        }
        
        internal static string Database1004 {
            get { return ResourceManager.GetString("Database1004"); }
        }
        
        internal static string Database1005 {
            get { return ResourceManager.GetString("Database1005"); }
        }
        
        internal static string Database1006 {
            get { return ResourceManager.GetString("Database1006"); }
        }
        
        internal static string Database1007 {
            get { return ResourceManager.GetString("Database1007"); }
        }
        
        internal static string Database1008 {
            get { return ResourceManager.GetString("Database1008"); }
        }
        
        internal static string Database1009 {
            get { return ResourceManager.GetString("Database1009"); }
        }
        
        internal static string Database1010 {
            get { return ResourceManager.GetString("Database1010"); }
        }
        
        internal static string Database1011 {
            get { return ResourceManager.GetString("Database1011"); }
        }
        
        internal static string Database1012 {
            get { return ResourceManager.GetString("Database1012"); }
        }
        
        internal static string Database1013 {
            get { return ResourceManager.GetString("Database1013"); }
        }
        
        internal static string Database1014 {
            get { return ResourceManager.GetString("Database1014"); }
        }
        
        internal static string Database37 {
            get { return ResourceManager.GetString("Database37"); }
        }
        
        internal static string Database38 {
            get { return ResourceManager.GetString("Database38"); }
        }
        
        internal static string Database39 {
            get { return ResourceManager.GetString("Database39"); }
        }
        
        internal static string Database40 {
            get { return ResourceManager.GetString("Database40"); }
        }
        
        internal static string Database41 {
            get { return ResourceManager.GetString("Database41"); }
        }
    }
}
