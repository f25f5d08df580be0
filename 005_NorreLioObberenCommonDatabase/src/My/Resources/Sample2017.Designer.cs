namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the Sample2017 SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class Sample2017 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.Sample2017", typeof(Sample2017).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string SampleEnterprise2017 {
            get { return ResourceManager.GetString("SampleEnterprise2017"); }
        }
        
        internal static string SampleIndividual2017 {
            get { return ResourceManager.GetString("SampleIndividual2017"); }
        }
    }
}
