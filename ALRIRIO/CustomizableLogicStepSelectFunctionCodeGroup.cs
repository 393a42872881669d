/*
 * Describes the function-code group used by step-number selection. Each group holds exactly one
 * code, passed to the base as CODE_IN_GROUP, and the codes are read from the INI section named by
 * INI_SECTION. GetFunctionCode takes a monitor item number and returns that group's single code.
 */
using System;

namespace ALRIRIO
{
    /// <summary>
    /// ステップ番号選択機能用ファンクションコードグループ
    /// </summary>
    public class CustomizableLogicStepSelectFunctionCodeGroup : CustomizableLogicFunctionCodeGroup
    {
        #region [Constants]
        /// <summary>
        /// 選択するファンクションコードに関する情報は固定１コードのみ
        /// </summary>
        private const int CODE_IN_GROUP = 1;

        /// <summary>
        /// INIファイルセクション名
        /// </summary>
        private const string INI_SECTION = "SETPSELECTFUNC";
        #endregion

        #region [Member]
        /// <summary>
        /// データフォーマット
        /// </summary>
        private ushort m_usFormat;
        #endregion

        #region [Construction Destruction]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicStepSelectFunctionCodeGroup()
            : base(CODE_IN_GROUP)
        {
        }
        #endregion

        #region [Properties]
        /// <summary>
        /// データフォーマット
        /// </summary>
        public UInt16 Format
        {
            get
            {
                return m_usFormat;
            }
        }
        /// <summary>
        /// INIファイルセクション名
        /// </summary>
        protected override string IniSection
        {
            get
            {
                // Supplies this group's section name through the base class's IniSection property.
                return INI_SECTION;
            }
        }
        #endregion

        #region [Method]
        #region [Public Method]
        /// <summary>
        /// ステップ番号選択機能用ファンクションコードを取得
        /// </summary>
        /// <param name="nMonitorIndex">監視項目番号</param>
        /// <returns>ファンクションコード文字列</returns>
        public string GetFunctionCode(int nMonitorIndex)
        {
            // Position 0 is the only position, since each group holds one code.
            return GetFunctionCode(nMonitorIndex, 0);
        }
        #endregion

        #region [Overrides]
        /// <summary>
        /// ファイルから読込
        /// </summary>
        /// <param name="reader">INIリーダー</param>
        internal override void ReadFromFile(CIniReadCustom reader)
        {
            // ファンクションコードグループ
            base.ReadFromFile(reader);
        }
        #endregion
        #endregion
    }
}
