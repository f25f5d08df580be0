namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the Upgrade2010 SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class Upgrade2010 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.Upgrade2010", typeof(Upgrade2010).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Database1015 {
            get { return ResourceManager.GetString("Database1015"); }
        }
        
        internal static string Database1016 {
            get { return ResourceManager.GetString("Database1016"); }
        }
        
        internal static string Database1017 {
            get { return ResourceManager.GetString("Database1017"); }
        }
        
        internal static string Database1018 {
            get { return ResourceManager.GetString("Database1018"); }
        }
        
        internal static string Database1019 {
            get { return ResourceManager.GetString("Database1019"); }
        }
        
        internal static string Database1020 {
            get { return ResourceManager.GetString("Database1020"); }
        }
        
        internal static string Database1021 {
            get { return ResourceManager.GetString("Database1021"); }
        }
        
        internal static string Database42 {
            get { return ResourceManager.GetString("Database42"); }
        }
        
        internal static string Database43 {
            get { return ResourceManager.GetString("Database43"); }
        }
        
        internal static string Database44 {
            get { return ResourceManager.GetString("Database44"); }
        }
        
        internal static string Database45 {
            get { return ResourceManager.GetString("Database45"); }
        }
        
        internal static string Database46 {
            get { return ResourceManager.GetString("Database46"); }
        }
        
        internal static string Database47 {
            get { return ResourceManager.GetString("Database47"); }
        }
        
        internal static string Database48 {
            get { return ResourceManager.GetString("Database48"); }
        }
    }
}
