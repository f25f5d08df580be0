namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the Upgrade2011 SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class Upgrade2011 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.Upgrade2011", typeof(Upgrade2011).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Database100002 {
            get { return ResourceManager.GetString("Database100002"); }
        }
        
        internal static string Database100003 {
            get { return ResourceManager.GetString("Database100003"); }
        }
        
        internal static string Database100004 {
            get { return ResourceManager.GetString("Database100004"); }
        }
        
        internal static string Database100005 {
            get { return ResourceManager.GetString("Database100005"); }
        }
        
        internal static string Database100006 {
            get { return ResourceManager.GetString("Database100006"); }
        }
        
        internal static string Database100007 {
            get { return ResourceManager.GetString("Database100007"); }
        }
        
        internal static string Database100008 {
            get { return ResourceManager.GetString("Database100008"); }
        }
        
        internal static string Database100009 {
            get { return ResourceManager.GetString("Database100009"); }
        }
        
        internal static string Database1022 {
            get { return ResourceManager.GetString("Database1022"); }
        }
        
        internal static string Database1023 {
            get { return ResourceManager.GetString("Database1023"); }
        }
        
        internal static string Database1024 {
            get { return ResourceManager.GetString("Database1024"); }
        }
        
        internal static string Database1025 {
            get { return ResourceManager.GetString("Database1025"); }
        }
        
        internal static string Database1026 {
            get { return ResourceManager.GetString("Database1026"); }
        }
        
        internal static string Database1027 {
            get { return ResourceManager.GetString("Database1027"); }
        }
        
        internal static string Database1028 {
            get { return ResourceManager.GetString("Database1028"); }
        }
        
        internal static string Database1029 {
            get { return ResourceManager.GetString("Database1029"); }
        }
        
        internal static string Database1030 {
            get { return ResourceManager.GetString("Database1030"); }
        }
        
        internal static string Database49 {
            get { return ResourceManager.GetString("Database49"); }
        }
        
        internal static string Database50 {
            get { return ResourceManager.GetString("Database50"); }
        }
        
        internal static string Database51 {
            get { return ResourceManager.GetString("Database51"); }
        }
        
        internal static string Database52 {
            get { return ResourceManager.GetString("Database52"); }
        }
        
        internal static string Database53 {
            get { return ResourceManager.GetString("Database53"); }
        }
        
        internal static string Database54 {
            get { return ResourceManager.GetString("Database54"); }
        }
        
        internal static string Database55 {
            get { return ResourceManager.GetString("Database55"); }
        }
        
        internal static string Database56 {
            get { return ResourceManager.GetString("Database56"); }
        }
        
        internal static string Database57 {
            get { return ResourceManager.GetString("Database57"); }
        }
    }
}
