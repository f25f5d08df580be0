namespace Palladium.CustomControls.Properties.languages {
    /// <summary>
    /// Strongly typed access to the control texts in Resources.resx (culture set by CustomControlCommonFunctoin.ChangeLangauage).
    /// </summary>
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Palladium.CustomControls.Properties.languages.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string lbladdimage {
            get {
                return ResourceManager.GetString("lbladdimage", resourceCulture);
            }
        }

        public static string lblof {
            get {
                return ResourceManager.GetString("lblof", resourceCulture);
            }
        }

        public static string lblYoucannotaddmultiplelogos {
            get {
                return ResourceManager.GetString("lblYoucannotaddmultiplelogos", resourceCulture);
            }
        }
    }
}
