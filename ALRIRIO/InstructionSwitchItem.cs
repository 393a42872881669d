namespace ALRIRIO
{
    using System;

    /// <summary>
    /// ターミナルチェックボックスの補助情報クラス
    /// </summary>
    public class InstructionSwitchItem
    {
        /// <summary>
        /// コンボボックスの表示メンバー名
        /// </summary>
        public const string DISPLAY_MEMBER = "Caption";

        /// <summary>
        /// コンボボックスの値メンバー名
        /// </summary>
        public const string VALUE_MEMBER = "Value";

        /// <summary>
        /// 表示名
        /// </summary>
        private string m_strCaption = string.Empty;

        /// <summary>
        /// 値
        /// </summary>
        private ushort m_usValue;

        /// <summary>
        /// 裏でINIファイルから情報を取得して作ってくれる
        /// </summary>
        /// <param name="oIniReader">INIファイル読み込み</param>
        /// <param name="usValue">値</param>
        internal InstructionSwitchItem(TrialRunInifile oIniReader, ushort usValue)
        {
            this.m_strCaption = oIniReader.GetMyIniString(string.Format(IniEntry.ITEM, usValue));
            this.m_usValue = usValue;
        }

        /// <summary>
        /// 表示名
        /// </summary>
        public string Caption
        {
            get
            {
                return this.m_strCaption;
            }
        }

        /// <summary>
        /// 値
        /// </summary>
        public ushort Value
        {
            get
            {
                return this.m_usValue;
            }
        }

        /// <summary>
        /// IsEnable
        /// </summary>
        public Boolean IsEnabled
        {
            get
            {
                return !string.IsNullOrEmpty(this.m_strCaption);
            }
        }

        /// <summary>
        /// コンボボックスの選択肢情報INIファイル情報クラス
        /// </summary>
        private static class IniEntry
        {
            /// <summary>
            /// コンボボックスの選択肢
            /// </summary>
            public const string ITEM = "Instruction_Switch_Item{0}";
        }
    }
}
