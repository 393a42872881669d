namespace ALRIRIO.FormSource.MainForm.SettingFile {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class StringTable_JP_Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static StringTable_JP_Settings defaultInstance = ((StringTable_JP_Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new StringTable_JP_Settings())));
        
        public static StringTable_JP_Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("パラメータファイル")]
        public string OpenDlg_Filter_Parameter_Files {
            get {
                return ((string)(this["OpenDlg_Filter_Parameter_Files"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("全てのファイル")]
        public string OpenDlg_Filter_All_Files {
            get {
                return ((string)(this["OpenDlg_Filter_All_Files"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("全てのPC LOADERﾌｧｲﾙ|*.fnx; *.rtm; *.him")]
        public string OpenDlg_Filter_All_Loader_Files {
            get {
                return ((string)(this["OpenDlg_Filter_All_Loader_Files"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("カンマ区切り形式(*.CSV)")]
        public string SaveDlg_Filter_CSVFile {
            get {
                return ((string)(this["SaveDlg_Filter_CSVFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("機能コード設定データ (*.FNX)")]
        public string SaveDlg_Filter_FuncCodeFile {
            get {
                return ((string)(this["SaveDlg_Filter_FuncCodeFile"]));
            }
        }
    }
}
