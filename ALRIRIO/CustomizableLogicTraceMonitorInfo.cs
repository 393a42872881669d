/*
 * Trace monitor entries read from one section of an ini file. The base class builds key names by
 * placing a header into a format, so several entries can share a section. The digital entry reads
 * a file number and a bit position as bytes.
 */
using System;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズ編集設定に付属する測定器機能情報のスーパークラスです.
    /// </summary>
    public abstract class CustomizableLogicTraceMonitorInfo
    {
        /// <summary>
        /// 同じセクションに含まれる他の情報と比較する識別文字列を作成します.
        /// </summary>
        /// <param name="strKeyHeader">比較する識別文字列を作成する元の文字列を指定します.</param>
        /// <param name="strKeyFormat">比較する識別文字列を作成するフォーマットを指定します. {0} に strKeyHeader が割り当てられます.</param>
        /// <returns>比較する識別文字列を返します.</returns>
        protected String MakeKey(String strKeyHeader, String strKeyFormat)
        {
            // Example: MakeKey("Ch1", "Digital_{0}_FileNo") returns "Digital_Ch1_FileNo".
            return String.Format(strKeyFormat, strKeyHeader);
        }

        /// <summary>
        /// ファイルから読み込みます.
        /// </summary>
        /// <param name="reader">測定器機能のセクションを対象としたinirwrapのリーダを指定します.</param>
        /// <param name="strSection">読み込むセクション名を指定します.</param>
        /// <param name="strKeyHeader">同じセクションに含まれる他の情報と比較する識別文字列を指定します. </param>
        internal abstract void ReadFromFile(CIniReadCustom reader, String strSection, String strKeyHeader);
    } // class CustomizableLogicTraceMonitorInfo


    /// <summary>
    /// 測定器機能の入出力情報を実装したクラスです.
    /// </summary>
    public class CustomizableLogicTraceMonitorDigitalInfo : CustomizableLogicTraceMonitorInfo
    {
        private const String INI_KEY_FILE_NO_FORMAT = "Digital_{0}_FileNo";
        /// <summary>
        /// Both placeholders are {0}, so the header appears twice: "Ch1" gives
        /// "Digital_Ch1_Ch1BitPosi".
        /// </summary>
        private const String INI_KEY_BIT_POSI_FORMAT = "Digital_{0}_{0}BitPosi";

        private byte m_byFileNo;
        /// <summary>
        /// ReadFromFile always overwrites this field, so the 1 holds only until the first read.
        /// </summary>
        private byte m_byBitPosi = 1;

        /// <summary>
        /// ファイル番号を取得します.
        /// </summary>
        public byte FileNo
        {
            get
            {
                return m_byFileNo;
            }
        }

        /// <summary>
        /// ビット位置を取得します.
        /// </summary>
        public byte BitPosi
        {
            get
            {
                return m_byBitPosi;
            }
        }

        /// <summary>
        /// ファイルから読み込みます.
        /// </summary>
        /// <param name="reader">測定器機能のセクションを対象としたinirwrapのリーダを指定します.</param>
        /// <param name="strSection">読み込むセクション名を指定します.</param>
        /// <param name="strKeyHeader">同じセクションに含まれる他の情報と比較する識別文字列を指定します. </param>
        internal override void ReadFromFile(CIniReadCustom reader, String strSection, String strKeyHeader)
        {
            // The int is cast to byte, which in the default unchecked context keeps only the low 8
            // bits, so 300 becomes 44. The third argument, 0, is passed to GetIniInt for both
            // keys.
            m_byFileNo = (byte)reader.GetIniInt(strSection, MakeKey(strKeyHeader, INI_KEY_FILE_NO_FORMAT), 0);
            m_byBitPosi = (byte)reader.GetIniInt(strSection, MakeKey(strKeyHeader, INI_KEY_BIT_POSI_FORMAT), 0);
        }
    } // class CustomizableLogicTraceMonitorDigitalInfo

} // namespace
