namespace Keikoku_Kitutuki_App.Properties {

    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string name01 {
            get {
                return ((string)(this["name01"]));
            }
            set {
                this["name01"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string name02 {
            get {
                return ((string)(this["name02"]));
            }
            set {
                this["name02"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string name03 {
            get {
                return ((string)(this["name03"]));
            }
            set {
                this["name03"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string name04 {
            get {
                return ((string)(this["name04"]));
            }
            set {
                this["name04"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string name05 {
            get {
                return ((string)(this["name05"]));
            }
            set {
                this["name05"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string dich01_name {
            get {
                return ((string)(this["dich01_name"]));
            }
            set {
                this["dich01_name"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string doch01_name {
            get {
                return ((string)(this["doch01_name"]));
            }
            set {
                this["doch01_name"] = value;
            }
        }
    }
}
