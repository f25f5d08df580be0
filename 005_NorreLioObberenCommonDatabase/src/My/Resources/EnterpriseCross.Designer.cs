namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the EnterpriseCross SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class EnterpriseCross {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.EnterpriseCross", typeof(EnterpriseCross).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string EnterpriseCross1 {
            get { return ResourceManager.GetString("EnterpriseCross1"); }
        }
        
        internal static string EnterpriseCross2 {
            get { return ResourceManager.GetString("EnterpriseCross2"); }
        }
    }
}
