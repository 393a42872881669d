namespace ALRIRIO.FormSource.EasyMenuForm {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class EasyMenuFormSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static EasyMenuFormSettings defaultInstance = ((EasyMenuFormSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new EasyMenuFormSettings())));
        
        public static EasyMenuFormSettings Default {
            get {
                return defaultInstance;
            }
        }

		//---------------------------------------------
		// 簡易メニューの表示を抑制する
		//---------------------------------------------
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EasyMenu_Flg {
            get {
                return ((bool)(this["EasyMenu_Flg"]));
            }
            set {
                this["EasyMenu_Flg"] = value;
            }
        }
    }
}
