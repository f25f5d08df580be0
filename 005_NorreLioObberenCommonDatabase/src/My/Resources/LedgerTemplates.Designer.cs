namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the LedgerTemplates SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class LedgerTemplates {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.LedgerTemplates", typeof(LedgerTemplates).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string CurrencyDictionary {
            get { return ResourceManager.GetString("CurrencyDictionary"); }
        }
        
        internal static string DepositSlipDenom {
            get { return ResourceManager.GetString("DepositSlipDenom"); }
        }
        
        internal static string GLEntExtended {
            get { return ResourceManager.GetString("GLEntExtended"); }
        }
        
        internal static string GLEntGeneric {
            get { return ResourceManager.GetString("GLEntGeneric"); }
        }
    }
}
