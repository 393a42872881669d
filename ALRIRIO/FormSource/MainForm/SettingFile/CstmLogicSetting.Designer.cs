namespace ALRIRIO.FormSource.MainForm.SettingFile
{
    /// <summary>
    /// CstmLogicSetting クラスは、
    /// カスタムロジック編集画面で編集した内容を保存するクラス
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class CstmLogicSetting : global::System.Configuration.ApplicationSettingsBase
    {
        private static CstmLogicSetting defaultInstance = ((CstmLogicSetting)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new CstmLogicSetting())));

        #region public

        /// <summary>
        /// 設定クラスのインスタンスを返す
        /// </summary>
        public static CstmLogicSetting Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// 最後にロードしたカスタムロジック設定ファイル
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastCstmLogicSettingFileName
        {
            get { return ((string)(this["LastCstmLogicSettingFileName"])); }
            set { this["LastCstmLogicSettingFileName"] = value; }
        }

        /// <summary>
        /// カスタムロジック編集画面で最後に開いたタブ
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastDisplayTab
        {
            get { return ((int)(this["LastDisplayTab"])); }
            set { this["LastDisplayTab"] = value; }
        }

        #endregion
    }
}
