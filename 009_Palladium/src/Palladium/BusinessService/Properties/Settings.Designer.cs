namespace Palladium.BusinessService.Properties {


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://sms.example/SmsGateway/SmsGateway.asmx")]
        public string Obberen_BusinessService_SMSGATE_SendSMS {
            get {
                return ((string)(this["Obberen_BusinessService_SMSGATE_SendSMS"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://sms.example/SmsGateway2012_v4/SmsGateway2012.asmx")]
        public string Obberen_BusinessService_Infobip_NorlaVio2012 {
            get {
                return ((string)(this["Obberen_BusinessService_Infobip_NorlaVio2012"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dbserver.example\\SQL2019;Initial Catalog=mivezaAccountmate;Persist Security In" +
            "fo=True;User ID=sa")]
        public string mivezaAccountmateConnectionString {
            get {
                return ((string)(this["mivezaAccountmateConnectionString"]));
            }
        }
    }
}
