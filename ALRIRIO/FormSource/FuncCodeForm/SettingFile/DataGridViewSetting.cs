namespace ALRIRIO.FormSource.FuncCodeForm.SettingFile
{
    /// <summary>
    /// Settings for the function code grid's shown columns (columns 6-17 as bits 0-11) and print format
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
