namespace ALRIRIO.FormSource.MainForm.SettingFile
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class MainSetting : global::System.Configuration.ApplicationSettingsBase
    {
        
        private static MainSetting defaultInstance = ((MainSetting)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MainSetting())));
        
        public static MainSetting Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoFile")]
        public string LatestFile_1
        {
            get
            {
                return ((string)(this["LatestFile_1"]));
            }
            set
            {
                this["LatestFile_1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoFile")]
        public string LatestFile_2
        {
            get
            {
                return ((string)(this["LatestFile_2"]));
            }
            set
            {
                this["LatestFile_2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoFile")]
        public string LatestFile_3
        {
            get
            {
                return ((string)(this["LatestFile_3"]));
            }
            set
            {
                this["LatestFile_3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoFile")]
        public string LatestFile_4
        {
            get
            {
                return ((string)(this["LatestFile_4"]));
            }
            set
            {
                this["LatestFile_4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoFile")]
        public string LatestFile_5
        {
            get
            {
                return ((string)(this["LatestFile_5"]));
            }
            set
            {
                this["LatestFile_5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoFile")]
        public string LatestFile_6
        {
            get
            {
                return ((string)(this["LatestFile_6"]));
            }
            set
            {
                this["LatestFile_6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string InitialDirectory
        {
            get
            {
                return ((string)(this["InitialDirectory"]));
            }
            set
            {
                this["InitialDirectory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("init")]
        public string Language
        {
            get
            {
                return ((string)(this["Language"]));
            }
            set
            {
                this["Language"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("init")]
        public string SelectLanguage
        {
            get
            {
                return ((string)(this["SelectLanguage"]));
            }
            set
            {
                this["SelectLanguage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TouchPanelFlg
        {
            get
            {
                return ((bool)(this["TouchPanelFlg"]));
            }
            set
            {
                this["TouchPanelFlg"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OpenDirectory
        {
            get
            {
                return ((string)(this["OpenDirectory"]));
            }
            set
            {
                this["OpenDirectory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveDirectory
        {
            get
            {
                return ((string)(this["SaveDirectory"]));
            }
            set
            {
                this["SaveDirectory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FuncCodeEnable
        {
            get
            {
                return ((bool)(this["FuncCodeEnable"]));
            }
            set
            {
                this["FuncCodeEnable"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RealTraceEnable
        {
            get
            {
                return ((bool)(this["RealTraceEnable"]));
            }
            set
            {
                this["RealTraceEnable"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastCstmSettingFileName
        {
            get
            {
                return ((string)(this["LastCstmSettingFileName"]));
            }
            set
            {
                this["LastCstmSettingFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HistTraceEnable
        {
            get
            {
                return ((bool)(this["HistTraceEnable"]));
            }
            set
            {
                this["HistTraceEnable"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TraceBackEnable
        {
            get
            {
                return ((bool)(this["TraceBackEnable"]));
            }
            set
            {
                this["TraceBackEnable"] = value;
            }
        }
    }
}
