namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the Sample2022 SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class Sample2022 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.Sample2022", typeof(Sample2022).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string SampleBusiness2022 {
            get { return ResourceManager.GetString("SampleBusiness2022"); }
        }
        
        internal static string SamplePremium2022 {
            get { return ResourceManager.GetString("SamplePremium2022"); }
        }
        
        internal static string SamplePremiumPlus2022 {
            get { return ResourceManager.GetString("SamplePremiumPlus2022"); }
        }
    }
}
