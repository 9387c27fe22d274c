namespace easyinvert.Properties
{
    /// <summary>
    /// The user settings, kept by ApplicationSettingsBase in user.config; Reset, Upgrade and Save
    /// are the base class's.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>
        /// Mono writes a setting that was never assigned as an empty value, so each value is
        /// assigned to itself before the base class saves.
        /// </summary>
        public override void Save()
        {
            foreach (System.Configuration.SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public System.Collections.Specialized.StringCollection softwareList
        {
            get { return (System.Collections.Specialized.StringCollection)this["softwareList"]; }
            set { this["softwareList"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public System.Collections.Specialized.StringCollection windowList
        {
            get { return (System.Collections.Specialized.StringCollection)this["windowList"]; }
            set { this["windowList"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public System.Collections.Specialized.StringCollection customFilters
        {
            get { return (System.Collections.Specialized.StringCollection)this["customFilters"]; }
            set { this["customFilters"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public System.Collections.Specialized.StringCollection backPanelAppearanceData
        {
            get { return (System.Collections.Specialized.StringCollection)this["backPanelAppearanceData"]; }
            set { this["backPanelAppearanceData"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0")]
        public int autoMode
        {
            get { return (int)this["autoMode"]; }
            set { this["autoMode"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("1")]
        public int winToolsFilterType
        {
            get { return (int)this["winToolsFilterType"]; }
            set { this["winToolsFilterType"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("4")]
        public int eventDrivenDelay
        {
            get { return (int)this["eventDrivenDelay"]; }
            set { this["eventDrivenDelay"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("66")]
        public int hotkeyCode
        {
            get { return (int)this["hotkeyCode"]; }
            set { this["hotkeyCode"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("3")]
        public int hotkeyModifiers
        {
            get { return (int)this["hotkeyModifiers"]; }
            set { this["hotkeyModifiers"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("1")]
        public int closeBackFormInt
        {
            get { return (int)this["closeBackFormInt"]; }
            set { this["closeBackFormInt"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0")]
        public int currentLanguage
        {
            get { return (int)this["currentLanguage"]; }
            set { this["currentLanguage"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("3")]
        public int lastTestImage
        {
            get { return (int)this["lastTestImage"]; }
            set { this["lastTestImage"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        public bool hotkeyEnable
        {
            get { return (bool)this["hotkeyEnable"]; }
            set { this["hotkeyEnable"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("False")]
        public bool darkTheme
        {
            get { return (bool)this["darkTheme"]; }
            set { this["darkTheme"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("False")]
        public bool classicFontStyle
        {
            get { return (bool)this["classicFontStyle"]; }
            set { this["classicFontStyle"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        public bool iconTooltip
        {
            get { return (bool)this["iconTooltip"]; }
            set { this["iconTooltip"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        public bool columnTooltip
        {
            get { return (bool)this["columnTooltip"]; }
            set { this["columnTooltip"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        public bool minimizeClose
        {
            get { return (bool)this["minimizeClose"]; }
            set { this["minimizeClose"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("False")]
        public bool extended
        {
            get { return (bool)this["extended"]; }
            set { this["extended"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("100")]
        public string defaultValues
        {
            get { return (string)this["defaultValues"]; }
            set { this["defaultValues"] = value; }
        }
    }
}
