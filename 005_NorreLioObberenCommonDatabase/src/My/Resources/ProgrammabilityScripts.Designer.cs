namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the ProgrammabilityScripts SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class ProgrammabilityScripts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.ProgrammabilityScripts", typeof(ProgrammabilityScripts).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Functions {
            get { return ResourceManager.GetString("Functions"); }
        }
        
        internal static string FunctionsEnterprise {
            get { return ResourceManager.GetString("FunctionsEnterprise"); }
        }
        
        internal static string FunctionsPremiumPlus {
            get { return ResourceManager.GetString("FunctionsPremiumPlus"); }
        }
        
        internal static string StoredProcedures {
            get { return ResourceManager.GetString("StoredProcedures"); }
        }
        
        internal static string StoredProceduresEnterprise {
            get { return ResourceManager.GetString("StoredProceduresEnterprise"); }
        }
        
        internal static string StoredProceduresPremiumPlus {
            get { return ResourceManager.GetString("StoredProceduresPremiumPlus"); }
        }
        
        internal static string Triggers {
            get { return ResourceManager.GetString("Triggers"); }
        }
        
        internal static string TriggersPremiumPlus {
            get { return ResourceManager.GetString("TriggersPremiumPlus"); }
        }
        
        internal static string Types {
            get { return ResourceManager.GetString("Types"); }
        }
        
        internal static string TypesPremiumPlus {
            get { return ResourceManager.GetString("TypesPremiumPlus"); }
        }
        
        internal static string Views {
            get { return ResourceManager.GetString("Views"); }
        }
        
        internal static string ViewsEnterprise {
            get { return ResourceManager.GetString("ViewsEnterprise"); }
        }
        
        internal static string ViewsPremiumPlus {
            get { return ResourceManager.GetString("ViewsPremiumPlus"); }
        }
    }
}
