namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the Upgrade2013 SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class Upgrade2013 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.Upgrade2013", typeof(Upgrade2013).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Database100030 {
            get { return ResourceManager.GetString("Database100030"); }
        }
        
        internal static string Database100031 {
            get { return ResourceManager.GetString("Database100031"); }
        }
        
        internal static string Database100032 {
            get { return ResourceManager.GetString("Database100032"); }
        }
        
        internal static string Database1102 {
            get { return ResourceManager.GetString("Database1102"); }
        }
        
        internal static string Database1103 {
            get { return ResourceManager.GetString("Database1103"); }
        }
        
        internal static string Database1104 {
            get { return ResourceManager.GetString("Database1104"); }
        }
        
        internal static string Database1105 {
            get { return ResourceManager.GetString("Database1105"); }
        }
        
        internal static string Database1106 {
            get { return ResourceManager.GetString("Database1106"); }
        }
        
        internal static string Database1107 {
            get { return ResourceManager.GetString("Database1107"); }
        }
        
        internal static string Database1108 {
            get { return ResourceManager.GetString("Database1108"); }
        }
        
        internal static string Database1109 {
            get { return ResourceManager.GetString("Database1109"); }
        }
        
        internal static string Database1110 {
            get { return ResourceManager.GetString("Database1110"); }
        }
        
        internal static string Database1111 {
            get { return ResourceManager.GetString("Database1111"); }
        }
        
        internal static string Database1112 {
            get { return ResourceManager.GetString("Database1112"); }
        }
        
        internal static string Database1113 {
            get { return ResourceManager.GetString("Database1113"); }
        }
        
        internal static string Database1114 {
            get { return ResourceManager.GetString("Database1114"); }
        }
        
        internal static string Database1115 {
            get { return ResourceManager.GetString("Database1115"); }
        }
        
        internal static string Database1116 {
            get { return ResourceManager.GetString("Database1116"); }
        }
        
        internal static string Database1117 {
            get { return ResourceManager.GetString("Database1117"); }
        }
        
        internal static string Database1118 {
            get { return ResourceManager.GetString("Database1118"); }
        }
        
        internal static string Database1119 {
            get { return ResourceManager.GetString("Database1119"); }
        }
        
        internal static string Database1120 {
            get { return ResourceManager.GetString("Database1120"); }
        }
        
        internal static string Database1121 {
            get { return ResourceManager.GetString("Database1121"); }
        }
        
        internal static string Database1122 {
            get { return ResourceManager.GetString("Database1122"); }
        }
        
        internal static string Database1123 {
            get { return ResourceManager.GetString("Database1123"); }
        }
        
        internal static string Database1124 {
            get { return ResourceManager.GetString("Database1124"); }
        }
        
        internal static string Database1125 {
            get { return ResourceManager.GetString("Database1125"); }
        }
        
        internal static string Database1126 {
            get { return ResourceManager.GetString("Database1126"); }
        }
        
        internal static string Database1127 {
            get { return ResourceManager.GetString("Database1127"); }
        }
        
        internal static string Database1128 {
            get { return ResourceManager.GetString("Database1128"); }
        }
        
        internal static string Database1129 {
            get { return ResourceManager.GetString("Database1129"); }
        }
        
        internal static string Database1130 {
            get { return ResourceManager.GetString("Database1130"); }
        }
        
        internal static string Database1131 {
            get { return ResourceManager.GetString("Database1131"); }
        }
        
        internal static string Database1132 {
            get { return ResourceManager.GetString("Database1132"); }
        }
        
        internal static string Database1133 {
            get { return ResourceManager.GetString("Database1133"); }
        }
        
        internal static string Database1134 {
            get { return ResourceManager.GetString("Database1134"); }
        }
        
        internal static string Database1135 {
            get { return ResourceManager.GetString("Database1135"); }
        }
        
        internal static string Database1136 {
            get { return ResourceManager.GetString("Database1136"); }
        }
        
        internal static string Database1137 {
            get { return ResourceManager.GetString("Database1137"); }
        }
        
        internal static string Database1138 {
            get { return ResourceManager.GetString("Database1138"); }
        }
        
        internal static string Database1139 {
            get { return ResourceManager.GetString("Database1139"); }
        }
        
        internal static string Database1140 {
            get { return ResourceManager.GetString("Database1140"); }
        }
        
        internal static string Database1141 {
            get { return ResourceManager.GetString("Database1141"); }
        }
        
        internal static string Database1142 {
            get { return ResourceManager.GetString("Database1142"); }
        }
        
        internal static string Database1143 {
            get { return ResourceManager.GetString("Database1143"); }
        }
        
        internal static string Database1144 {
            get { return ResourceManager.GetString("Database1144"); }
        }
        
        internal static string Database1145 {
            get { return ResourceManager.GetString("Database1145"); }
        }
        
        internal static string Database1146 {
            get { return ResourceManager.GetString("Database1146"); }
        }
        
        internal static string Database1147 {
            get { return ResourceManager.GetString("Database1147"); }
        }
        
        internal static string Database1148 {
            get { return ResourceManager.GetString("Database1148"); }
        }
        
        internal static string Database1149 {
            get { return ResourceManager.GetString("Database1149"); }
        }
        
        internal static string Database1150 {
            get { return ResourceManager.GetString("Database1150"); }
        }
        
        internal static string Database1151 {
            get { return ResourceManager.GetString("Database1151"); }
        }
        
        internal static string Database1152 {
            get { return ResourceManager.GetString("Database1152"); }
        }
        
        internal static string Database1153 {
            get { return ResourceManager.GetString("Database1153"); }
        }
        
        internal static string Database79 {
            get { return ResourceManager.GetString("Database79"); }
        }
    }
}
