namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the NewCompany SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class NewCompany {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.NewCompany", typeof(NewCompany).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string PalladiumNew {
            get { return ResourceManager.GetString("PalladiumNew"); }
        }
        
        internal static string PalladiumNewEnt {
            get { return ResourceManager.GetString("PalladiumNewEnt"); }
        }
    }
}
