namespace ALRIRIO.FormSource.FuncCodeForm.SettingFile
{
    /// <summary>
    /// 機能コードグリッドの表示列（列6～17をビット0～11）と印刷形式の設定
    /// </summary>
    internal sealed class DataGridViewSetting : global::System.Configuration.ApplicationSettingsBase
    {
        private static DataGridViewSetting defaultInstance = ((DataGridViewSetting)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new DataGridViewSetting())));

        public static DataGridViewSetting Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int DispListFlg
        {
            get { return ((int)(this["DispListFlg"])); }
            set { this["DispListFlg"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Flg_Print
        {
            get { return ((bool)(this["Flg_Print"])); }
            set { this["Flg_Print"] = value; }
        }
    }
}
