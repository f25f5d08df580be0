namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the Upgrade2012 SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class Upgrade2012 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.Upgrade2012", typeof(Upgrade2012).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Database100010 {
            get { return ResourceManager.GetString("Database100010"); }
        }
        
        internal static string Database100011 {
            get { return ResourceManager.GetString("Database100011"); }
        }
        
        internal static string Database100012 {
            get { return ResourceManager.GetString("Database100012"); }
        }
        
        internal static string Database100013 {
            get { return ResourceManager.GetString("Database100013"); }
        }
        
        internal static string Database100014 {
            get { return ResourceManager.GetString("Database100014"); }
        }
        
        internal static string Database100015 {
            get { return ResourceManager.GetString("Database100015"); }
        }
        
        internal static string Database100016 {
            get { return ResourceManager.GetString("Database100016"); }
        }
        
        internal static string Database100017 {
            get { return ResourceManager.GetString("Database100017"); }
        }
        
        internal static string Database100018 {
            get { return ResourceManager.GetString("Database100018"); }
        }
        
        internal static string Database100019 {
            get { return ResourceManager.GetString("Database100019"); }
        }
        
        internal static string Database100020 {
            get { return ResourceManager.GetString("Database100020"); }
        }
        
        internal static string Database100021 {
            get { return ResourceManager.GetString("Database100021"); }
        }
        
        internal static string Database100022 {
            get { return ResourceManager.GetString("Database100022"); }
        }
        
        internal static string Database100023 {
            get { return ResourceManager.GetString("Database100023"); }
        }
        
        internal static string Database1031 {
            get { return ResourceManager.GetString("Database1031"); }
        }
        
        internal static string Database1036 {
            get { return ResourceManager.GetString("Database1036"); }
        }
        
        internal static string Database1037 {
            get { return ResourceManager.GetString("Database1037"); }
        }
        
        internal static string Database1038 {
            get { return ResourceManager.GetString("Database1038"); }
        }
        
        internal static string Database1039 {
            get { return ResourceManager.GetString("Database1039"); }
        }
        
        internal static string Database1040 {
            get { return ResourceManager.GetString("Database1040"); }
        }
        
        internal static string Database1041 {
            get { return ResourceManager.GetString("Database1041"); }
        }
        
        internal static string Database1042 {
            get { return ResourceManager.GetString("Database1042"); }
        }
        
        internal static string Database1043 {
            get { return ResourceManager.GetString("Database1043"); }
        }
        
        internal static string Database1044 {
            get { return ResourceManager.GetString("Database1044"); }
        }
        
        internal static string Database1045 {
            get { return ResourceManager.GetString("Database1045"); }
        }
        
        internal static string Database1046 {
            get { return ResourceManager.GetString("Database1046"); }
        }
        
        internal static string Database1047 {
            get { return ResourceManager.GetString("Database1047"); }
        }
        
        internal static string Database1048 {
            get { return ResourceManager.GetString("Database1048"); }
        }
        
        internal static string Database1049 {
            get { return ResourceManager.GetString("Database1049"); }
        }
        
        internal static string Database1050 {
            get { return ResourceManager.GetString("Database1050"); }
        }
        
        internal static string Database1051 {
            get { return ResourceManager.GetString("Database1051"); }
        }
        
        internal static string Database1052 {
            get { return ResourceManager.GetString("Database1052"); }
        }
        
        internal static string Database1053 {
            get { return ResourceManager.GetString("Database1053"); }
        }
        
        internal static string Database1054 {
            get { return ResourceManager.GetString("Database1054"); }
        }
        
        internal static string Database1055 {
            get { return ResourceManager.GetString("Database1055"); }
        }
        
        internal static string Database1056 {
            get { return ResourceManager.GetString("Database1056"); }
        }
        
        internal static string Database1057 {
            get { return ResourceManager.GetString("Database1057"); }
        }
        
        internal static string Database1058 {
            get { return ResourceManager.GetString("Database1058"); }
        }
        
        internal static string Database1059 {
            get { return ResourceManager.GetString("Database1059"); }
        }
        
        internal static string Database1060 {
            get { return ResourceManager.GetString("Database1060"); }
        }
        
        internal static string Database1061 {
            get { return ResourceManager.GetString("Database1061"); }
        }
        
        internal static string Database1062 {
            get { return ResourceManager.GetString("Database1062"); }
        }
        
        internal static string Database1063 {
            get { return ResourceManager.GetString("Database1063"); }
        }
        
        internal static string Database1064 {
            get { return ResourceManager.GetString("Database1064"); }
        }
        
        internal static string Database1065 {
            get { return ResourceManager.GetString("Database1065"); }
        }
        
        internal static string Database1066 {
            get { return ResourceManager.GetString("Database1066"); }
        }
        
        internal static string Database1067 {
            get { return ResourceManager.GetString("Database1067"); }
        }
        
        internal static string Database1068 {
            get { return ResourceManager.GetString("Database1068"); }
        }
        
        internal static string Database1069 {
            get { return ResourceManager.GetString("Database1069"); }
        }
        
        internal static string Database1070 {
            get { return ResourceManager.GetString("Database1070"); }
        }
        
        internal static string Database1071 {
            get { return ResourceManager.GetString("Database1071"); }
        }
        
        internal static string Database1072 {
            get { return ResourceManager.GetString("Database1072"); }
        }
        
        internal static string Database1073 {
            get { return ResourceManager.GetString("Database1073"); }
        }
        
        internal static string Database1074 {
            get { return ResourceManager.GetString("Database1074"); }
        }
        
        internal static string Database1075 {
            get { return ResourceManager.GetString("Database1075"); }
        }
        
        internal static string Database1076 {
            get { return ResourceManager.GetString("Database1076"); }
        }
        
        internal static string Database1077 {
            get { return ResourceManager.GetString("Database1077"); }
        }
        
        internal static string Database1078 {
            get { return ResourceManager.GetString("Database1078"); }
        }
        
        internal static string Database1079 {
            get { return ResourceManager.GetString("Database1079"); }
        }
        
        internal static string Database1080 {
            get { return ResourceManager.GetString("Database1080"); }
        }
        
        internal static string Database1081 {
            get { return ResourceManager.GetString("Database1081"); }
        }
        
        internal static string Database1082 {
            get { return ResourceManager.GetString("Database1082"); }
        }
        
        internal static string Database1083 {
            get { return ResourceManager.GetString("Database1083"); }
        }
        
        internal static string Database1084 {
            get { return ResourceManager.GetString("Database1084"); }
        }
        
        internal static string Database1085 {
            get { return ResourceManager.GetString("Database1085"); }
        }
        
        internal static string Database1086 {
            get { return ResourceManager.GetString("Database1086"); }
        }
        
        internal static string Database1087 {
            get { return ResourceManager.GetString("Database1087"); }
        }
        
        internal static string Database1088 {
            get { return ResourceManager.GetString("Database1088"); }
        }
        
        internal static string Database1089 {
            get { return ResourceManager.GetString("Database1089"); }
        }
        
        internal static string Database1090 {
            get { return ResourceManager.GetString("Database1090"); }
        }
        
        internal static string Database1091 {
            get { return ResourceManager.GetString("Database1091"); }
        }
        
        internal static string Database1092 {
            get { return ResourceManager.GetString("Database1092"); }
        }
        
        internal static string Database1093 {
            get { return ResourceManager.GetString("Database1093"); }
        }
        
        internal static string Database1094 {
            get { return ResourceManager.GetString("Database1094"); }
        }
        
        internal static string Database1095 {
            get { return ResourceManager.GetString("Database1095"); }
        }
        
        internal static string Database1096 {
            get { return ResourceManager.GetString("Database1096"); }
        }
        
        internal static string Database1097 {
            get { return ResourceManager.GetString("Database1097"); }
        }
        
        internal static string Database1098 {
            get { return ResourceManager.GetString("Database1098"); }
        }
        
        internal static string Database1099 {
            get { return ResourceManager.GetString("Database1099"); }
        }
        
        internal static string Database1100 {
            get { return ResourceManager.GetString("Database1100"); }
        }
        
        internal static string Database1101 {
            get { return ResourceManager.GetString("Database1101"); }
        }
        
        internal static string Database58 {
            get { return ResourceManager.GetString("Database58"); }
        }
        
        internal static string Database59 {
            get { return ResourceManager.GetString("Database59"); }
        }
        
        internal static string Database60 {
            get { return ResourceManager.GetString("Database60"); }
        }
        
        internal static string Database61 {
            get { return ResourceManager.GetString("Database61"); }
        }
        
        internal static string Database62 {
            get { return ResourceManager.GetString("Database62"); }
        }
        
        internal static string Database63 {
            get { return ResourceManager.GetString("Database63"); }
        }
        
        internal static string Database64 {
            get { return ResourceManager.GetString("Database64"); }
        }
        
        internal static string Database65 {
            get { return ResourceManager.GetString("Database65"); }
        }
        
        internal static string Database66 {
            get { return ResourceManager.GetString("Database66"); }
        }
        
        internal static string Database67 {
            get { return ResourceManager.GetString("Database67"); }
        }
        
        internal static string Database68 {
            get { return ResourceManager.GetString("Database68"); }
        }
        
        internal static string Database69 {
            get { return ResourceManager.GetString("Database69"); }
        }
        
        internal static string Database70 {
            get { return ResourceManager.GetString("Database70"); }
        }
        
        internal static string Database71 {
            get { return ResourceManager.GetString("Database71"); }
        }
        
        internal static string Database72 {
            get { return ResourceManager.GetString("Database72"); }
        }
        
        internal static string Database73 {
            get { return ResourceManager.GetString("Database73"); }
        }
        
        internal static string Database74 {
            get { return ResourceManager.GetString("Database74"); }
        }
        
        internal static string Database75 {
            get { return ResourceManager.GetString("Database75"); }
        }
        
        internal static string Database76 {
            get { return ResourceManager.GetString("Database76"); }
        }
        
        internal static string Database77 {
            get { return ResourceManager.GetString("Database77"); }
        }
        
        internal static string Database78 {
            get { return ResourceManager.GetString("Database78"); }
        }
    }
}
