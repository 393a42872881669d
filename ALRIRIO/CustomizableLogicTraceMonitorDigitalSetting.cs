/*
 * Groups the monitor-display definitions for input 1, input 2 and the output, each a
 * CustomizableLogicTraceMonitorDigitalInfo created together with this object. Because of that, the
 * three getters never return null. ReadFromFile fills all three from one settings-file section and
 * tells them apart by the keys "DI1", "DI2" and "DO".
 */
namespace ALRIRIO
{
    /// <summary>
    /// @file
    /// @brief インバータ監視画面の入力 1, 2, 出力に表示する内容の定義を扱うクラスです。
    ///
    /// インバータ監視画面の入力 1, 2, 出力に表示する内容の定義を扱うクラスです。
    /// </summary>
    public class CustomizableLogicTraceMonitorDigitalSetting
    {
        /// <summary>
        /// 入力 1 に表示する監視項目を読み込むのに必要な情報を取得します。
        /// </summary>
        public CustomizableLogicTraceMonitorDigitalInfo Input1
        {
            get { return m_input1; }
        }

        /// <summary>
        /// 入力 2 に表示する監視項目を読み込むのに必要な情報を取得します。
        /// </summary>
        public CustomizableLogicTraceMonitorDigitalInfo Input2
        {
            get { return m_input2; }
        }

        /// <summary>
        /// 出力に表示する監視項目を読み込むのに必要な情報を取得します。
        /// </summary>
        public CustomizableLogicTraceMonitorDigitalInfo Output
        {
            get { return m_output; }
        }

        /// <summary>
        /// /// 設定ファイルから監視表示設定を読み込みます。
        /// 該当する情報が設定ファイル内に存在しない場合、
        /// またはファイルが存在しない場合はデフォルトを用います。
        /// </summary>
        /// <param name="reader">
        /// 設定ファイル読み込みクラス
        /// </param>
        /// <param name="strSection">
        /// 処理対象のセクション名
        /// </param>
        internal void ReadFromFile(CIniReadCustom reader, string strSection)
        {
            // Reads input 1, then input 2, then the output; each call gets the same section, and
            // only the key differs.
            m_input1.ReadFromFile(reader, strSection, "DI1");
            m_input2.ReadFromFile(reader, strSection, "DI2");
            m_output.ReadFromFile(reader, strSection, "DO");
        }

        /// <summary>
        /// Created once and never replaced; ReadFromFile changes their contents in place.
        /// </summary>
        private CustomizableLogicTraceMonitorDigitalInfo m_input1 = new CustomizableLogicTraceMonitorDigitalInfo();
        private CustomizableLogicTraceMonitorDigitalInfo m_input2 = new CustomizableLogicTraceMonitorDigitalInfo();
        private CustomizableLogicTraceMonitorDigitalInfo m_output = new CustomizableLogicTraceMonitorDigitalInfo();
    }
}
