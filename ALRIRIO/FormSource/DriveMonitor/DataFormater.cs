/*
 * Turns raw 16-bit words read from a drive into display text, dispatching on a format type to
 * unpack bit fields, scale by powers of ten, or map codes to fixed or resource strings. The
 * FormatType overload of Format holds the central switch and passes the first word, and for two
 * types the second word as well, to a private decoder. Any exception raised there becomes the
 * "[FormatErr]" marker. The string overload of Format resolves a number or enum name and then
 * calls that same switch. FormatEx1 picks a bit field and indexes a caller's text list, and
 * FormatInverterType parses three decimal strings into a model designation. No state is kept
 * beyond two marker constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ALRIRIO.FormSource.DriveMonitor
{
    /// <summary>
    /// データフォーマット機能を提供する
    /// </summary>
    public static class DataFormater
    {
        /// <summary>
        /// Marker returned for codes with no mapping and for list indexes past the end. In Format
        /// it also replaces any exception thrown while decoding.
        /// </summary>
        private const string UNDEFINED_TXT = "[FormatErr]";
        /// <summary>
        /// Marker returned by the range-checked floating decoders when the mantissa falls outside
        /// the band allowed for its exponent.
        /// </summary>
        private const string NAK_TXT = "[READ_ERR]";

        /// <summary>
        /// データをフォーマットする。
        /// </summary>
        /// <param name="sauce1">１ワードめのデータ</param>
        /// <param name="sause2">2ワードめのデータ</param>
        /// <param name="list">表示テキスト</param>
        /// <param name="type">フォーマットタイプ</param>
        public static string Format(UInt16 sauce1, UInt16 sause2, List<string> list, FormatType type)
        {
            // Most cases read only sauce1. sauce2 is read only by the FrequencyData and Speed
            // cases.
            string ret = string.Empty;

            // The try wraps the whole switch, so an exception thrown by any decoder is swallowed
            // here instead of reaching the caller.
            try
            {
                switch (type)
                {
                    // None, like the default case, gives the unsigned decimal of the raw word,
                    // e.g. 0xFFFF -> "65535".
                    case FormatType.None:
                        ret = Convert.ToString(sauce1);
                        break;
                    case FormatType.UInt1:
                        ret = Convert.ToString(sauce1);
                        break;
                    case FormatType.UInt2:
                        ret = Convert.ToString(sauce1);
                        break;
                    // The cast to short makes bit 15 a sign bit, e.g. 0xFFFF -> "-1".
                    case FormatType.UFract1:
                        ret = Convert.ToString((short)sauce1);
                        break;
                    // Unsigned value scaled by 0.1 with one fixed decimal, e.g. 1234 -> "123.4".
                    case FormatType.UFract2:
                        ret = string.Format("{0:F1}", (sauce1 * 0.1));
                        break;
                    // Signed version of UFract2, e.g. 0xFFF6 (-10) -> "-1.0".
                    case FormatType.UFract3:
                        ret = string.Format("{0:F1}", (short)sauce1 * 0.1);
                        break;
                    // Unsigned value scaled by 0.01 with two fixed decimals, e.g. 5000 -> "50.00".
                    case FormatType.Int1:
                        ret = string.Format("{0:F2}", sauce1 * (0.01));
                        break;
                    // Signed version of Int1, e.g. 0xFF9C (-100) -> "-1.00".
                    case FormatType.Fract1:
                        ret = string.Format("{0:F2}", ((short)sauce1 * (0.01)));
                        break;
                    // Convert.ToString forces no decimal places, so the number of digits follows
                    // the double product rather than a fixed width.
                    case FormatType.Fract2:
                        ret = Convert.ToString((short)sauce1 * 0.01);
                        break;
                    case FormatType.Fract3:
                        ret = Convert.ToString((short)sauce1 * 0.001);
                        break;
                    // Four uppercase hex digits, zero padded, e.g. 10 -> "000A". The status-bit
                    // types further down use the same rendering.
                    case FormatType.Hex:
                        ret = string.Format("{0:X4}", sauce1);
                        break;
                    case FormatType.Special3:
                        ret = Convert.ToString(sauce1);
                        break;
                    case FormatType.ActionData:  // 動作データ
                        ret = Convert.ToString(sauce1);
                        break;
                    // UFloat1 is decoded with a sign from bit 15, an exponent from bits 10-11 and
                    // a 10-bit mantissa.
                    case FormatType.UFloat1:
                        ret = AnlysisEFloat2WithMark(sauce1);
                        break;
                    // UFloat2 uses a 14-bit mantissa and a 2-bit exponent with no range check.
                    case FormatType.UFloat2:
                        ret = AnlysisUFloat2(sauce1);
                        break;
                    // Only bits 0 and 1 are read.
                    case FormatType.ENTerminal:
                        ret = AnlysisEMTerminal(sauce1);
                        break;
                    case FormatType.OperationInstruction:
                        ret = string.Format("{0:X4}", sauce1);
                        break;
                    case FormatType.OutputTerminal:
                        ret = string.Format("{0:X4}", sauce1);
                        break;
                    case FormatType.OperationCondition:
                        ret = string.Format("{0:X4}", sauce1);
                        break;
                    // The second word picks the scale for the first.
                    case FormatType.FrequencyData:
                        ret = AnlysisFrequencyData(sauce1, sause2);
                        break;
                    case FormatType.ElectricPower:
                        ret = AnlysisElectricPower(sauce1);
                        break;
                    // EFloat1 and EFloat2 share a layout, but EFloat1 scales one decade coarser.
                    case FormatType.EFloat1:
                        ret = AnlysisEFloat1(sauce1);
                        break;
                    case FormatType.EFloat2:
                        ret = AnlysisEFloat2(sauce1);
                        break;
                    case FormatType.InverterCapacity:
                        ret = AnlysisInverterCapacity(sauce1);
                        break;
                    // InverterType is rendered as 20000 divided by the word. It does not go
                    // through the model-designation decoders.
                    case FormatType.InverterType:
                        ret = AnlysisPU20000(sauce1);
                        break;
                    // The speed is the product of both words.
                    case FormatType.Speed:
                        ret = AnlysisSpeed(sauce1, sause2);
                        break;
                    case FormatType.TerminalInput:
                        ret = string.Format("{0:X4}", sauce1);
                        break;
                    case FormatType.OperationCondition3:
                        ret = string.Format("{0:X4}", sauce1);
                        break;
                    case FormatType.EFloat3:
                        ret = AnlysisEFloat3(sauce1);
                        break;
                    case FormatType.MotorOut:
                        ret = AnlysisMotorOut(sauce1);
                        break;
                    // RevolvingSpeed reuses the EFloat2 decoding and range checks.
                    case FormatType.RevolvingSpeed:
                        ret = AnlysisEFloat2(sauce1);
                        break;
                    // Each of the three date cases splits the word into a high byte and a low
                    // byte.
                    case FormatType.DateTimeYYMM:
                        ret = AnlysisDateTimeYYMM(sauce1);
                        break;
                    case FormatType.DateTimeDDHH:
                        ret = AnlysisDataTimeDDHH(sauce1);
                        break;
                    case FormatType.DateTimeMMSS:
                        ret = AnlysisDataTimeMMSS(sauce1);
                        break;
                    // Both alarm types use the fixed mnemonic table keyed on the low byte.
                    case FormatType.AlarmFactor:
                        ret = AnlysisAlarmCode(sauce1);
                        break;
                    case FormatType.AlarmHistory:
                        ret = AnlysisAlarmCode(sauce1);
                        break;
                    case FormatType.OperationInstructionCode:
                        ret = AnlysisOperationInstruction(sauce1);
                        break;
                    case FormatType.FrequencyInstruction:
                        ret = AnlysisFrequencyInstruction(sauce1);
                        break;
                    // The value is multiplied by 10 in int arithmetic, so 65535 gives "655350"
                    // without overflow.
                    case FormatType.Hour10:
                        ret = AnlysisHour10(sauce1);
                        break;
                    case FormatType.OperationCondition2:
                        ret = string.Format("{0:X4}", sauce1);
                        break;
                    default:
                        ret = Convert.ToString(sauce1);
                        break;
                }
            }
            catch
            {
                // The catch has no exception type, so every kind of failure collapses to the same
                // marker and callers cannot tell them apart.
                ret = UNDEFINED_TXT;
            }
            return ret;
        }

        /// <summary>
        /// String型でフォーマットタイプを指定し、データをフォーマットする。
        /// </summary>
        /// <param name="sauce1">１ワードめのデータ</param>
        /// <param name="sause2">2ワードめのデータ</param>
        /// <param name="list">表示テキスト</param>
        /// <param name="type">フォーマットタイプ</param>
        public static string Format(UInt16 sauce1, UInt16 sause2, List<string> list, string type)
        {
            int intDate;
            // Numeric text is checked first and cast directly, even to a value FormatType does not
            // define. Such values land in the switch's default case and give plain decimal.
            // int.TryParse accepts a sign and surrounding whitespace.
            if (int.TryParse(type, out intDate))
            {//処理タイプがint型の場合
                return Format(sauce1, sause2, list, (FormatType)intDate);

            }
            else if (Enum.IsDefined(typeof(FormatType), type))
            {// 処理タイプがenum定義済みの場合
                // Enum.Parse cannot fail here because IsDefined has already confirmed the exact,
                // case-sensitive name. Text such as "hex" would not match "Hex" and falls through
                // to None.
                return Format(sauce1, sause2, list, (FormatType)Enum.Parse(typeof(FormatType), type));
            }

            // 処理タイプがenm定義にも未定義の場合
            return Format(sauce1, sause2, list, FormatType.None);
        }

        /// <summary>
        /// Ex１形式でデータをフォーマットする。
        /// </summary>
        /// <param name="data">データ</param>
        /// <param name="dispList">表示用テキスト</param>
        /// <param name="no">区切り文字</param>
        public static string FormatEx1(ushort data, int no, List<string> dispList)
        {
            // key stays 0 only until a case assigns it. Every unsupported no returns before the
            // list is touched.
            int key = 0;

            // no selects a mask and shift: 1 takes bits 3-5 (0..7), 2 takes bits 2-6 (0..31), 3
            // takes bits 4-5 (0..3), 5 takes bits 7-8 (0..3), and 4 and 6 take the whole word. For
            // example, data 0x0028 with no 1 gives (0x28 & 0x38) >> 3 = 5, so dispList[5].
            switch (no)
            {
                case 1:
                    key = (data & 0x38) >> 3;
                    break;
                case 2:
                    key = (data & 0x7C) >> 2;
                    break;
                case 3:
                    key = (data & 0x30) >> 4;
                    break;
                case 4:
                    key = data;
                    break;
                case 5:
                    key = (data & 0x180) >> 7;
                    break;
                case 6:
                    key = data;
                    break;
                default:
                    // Any no outside 1-6 yields the marker whatever the data.
                    return UNDEFINED_TXT;
            }
            // key is built from a masked ushort and so is never negative, and this check keeps it
            // below Count. dispList must not be null because it is dereferenced without a check.
            if (key < dispList.Count)
            {
                return dispList[key];
            }
            else
            {
                return UNDEFINED_TXT;
            }
        }
        /// <summary>
        /// 電流単位未満のﾌｫｰﾏｯﾄ
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns><see cref="T:string"/></returns>
        private static string AnlysisUFloat1(UInt16 sauce)
        {
            // The low 10 bits are the mantissa and bits 10-11 pick a scale from x0.01 to x10. Bits
            // 12-15 are ignored.
            double data = sauce & 0x3ff;
            // Shift binds tighter than &, so this reads as (sauce >> 10) & 3. The four cases cover
            // every result.
            switch ((sauce >> 10 & 0x3)) {
                case 0:
                    data = data * 0.01;
                    break;
                case 1:
                    data = data * 0.1;
                    break;
                case 2:
                    data = data * 1.0;
                    break;
                case 3:
                    data = data * 10.0;
                    break;
            }

            // Convert.ToString uses the current culture, so the decimal separator follows the
            // thread culture. For example, 0x0564 gives exponent 1 and mantissa 356, about 35.6.
            return Convert.ToString(data);
        }

        /// <summary>
        /// 電流単位以下のﾌｫｰﾏｯﾄ
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisUFloat2(UInt16 sauce)
        {
            // Same scheme as AnlysisUFloat1 but with a 14-bit mantissa and the exponent in bits
            // 14-15.
            double data = sauce & 0x3FFF;
            switch ((sauce >> 14 & 0x3)) {
                case 0:
                    data = data * 0.01;
                    break;
                case 1:
                    data = data * 0.1;
                    break;
                case 2:
                    data = data * 1.0;
                    break;
                case 3:
                    data = data * 10.0;
                    break;
            }
            // For example, 0x4064 gives exponent 1 and mantissa 100, so 100 x 0.1, about 10.
            return Convert.ToString(data);

        }
        /// <summary>
        /// 機器状態
        /// </summary>
        /// <param name="sauce"></param>
        /// <param name="formatList"></param>
        /// <returns></returns>
        private static string AnlysisAlarmCode(ushort sauce, List<string> formatList)
        {
            // Only the low byte indexes the list, so the high byte is ignored.
            int alarmCode = (sauce & 0XFF);
            // A null list yields the marker instead of throwing.
            if (formatList == null)
            {
                return UNDEFINED_TXT;
            }

            string ret;
            // The lower bound always holds because the code is masked. Only the Count bound can
            // fail.
            if (0 <= alarmCode && alarmCode < formatList.Count)
            {
                ret = formatList[alarmCode];
            }
            else
            {
                ret = UNDEFINED_TXT;
            }
            return ret;
        }

        private static string AnlysisAlarmFactor(ushort sauce)
        {
            // The high byte is dropped before hex formatting, so 0x1234 -> "0034".
            int alarmCode = (sauce & 0XFF);
            return string.Format("{0:X4}", alarmCode);
        }
        /// <summary>
        /// △アラームコードを変更する (2013/05/17ユーザ要求対応)
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisAlarmCode(ushort sauce)
        {
            // Only the low byte selects a mnemonic, so 0x0101 and 0x0001 both give "OC1".
            int alarmCode = (sauce & 0XFF);
            string ret;

            {
                // Gaps in the table, such as 0x04, 0x09 or 0x0F, fall to the default case and
                // return the marker.
                switch (alarmCode)
                {
                    // Code 0 shows "---" instead of a mnemonic.
                    case 0x00: ret = "---"; break;  //一般
                    case 0x01: ret = "OC1"; break;  //加速中過電流
                    case 0x02: ret = "OC2"; break;  //定速中過電流
                    case 0x03: ret = "OC3"; break;  //減速中過電流
                    case 0x05: ret = "EF"; break;   //接地過電流
                    case 0x06: ret = "OV1"; break;  //加速中過電圧
                    case 0x07: ret = "OV2"; break;  //定速中過電圧
                    case 0x08: ret = "OV3"; break;  //減速中過電圧
                    case 0x0A: ret = "LV"; break;   //放電中、瞬停中低電圧
                    case 0x0B: ret = "Lin"; break;   //入力欠相
                    case 0x0C: ret = "FrE"; break;   //ファン故障
                    case 0x0D: ret = "ACF"; break;  //AC入力欠損
                    case 0x0E: ret = "FUS"; break;  //PH入力欠損
                    case 0x10: ret = "PbF"; break;  //PWM CS異常
                    case 0x11: ret = "OH1"; break;  //インバータ過熱
                    case 0x12: ret = "OH2"; break;  //外部アラーム
                    case 0x13: ret = "OH3"; break;  //インバータ内過熱
                    case 0x14: ret = "OH4"; break;  //モータ過熱
                    case 0x16: ret = "dbH"; break;  //制動抵抗器過熱
                    case 0x17: ret = "OL1"; break;  //モータ過負荷
                    case 0x18: ret = "OL2"; break;  //インバータ過負荷
                    case 0x19: ret = "OLU"; break;  //過負荷カウント
                    case 0x1B: ret = "OS"; break;   //過速度
                    case 0x1C: ret = "PG"; break;   //速度偏差過大
                    case 0x1D: ret = "nrb"; break;   //過渡停止中アラーム
                    case 0x1f: ret = "Er1"; break;  //メモリ異常
                    case 0x20: ret = "Er2"; break;  //通信異常
                    case 0x21: ret = "Er3"; break;  //CPU 異常
                    case 0x22: ret = "Er4"; break;  //電圧監視エラー
                    case 0x23: ret = "Er5"; break;  //ｵﾌﾟｼｮﾝｺﾈｸﾀｴﾗｰ
                    case 0x24: ret = "Er6"; break;  //ｵﾍﾟﾚｰｼｮﾝ ｵﾌﾟｼｮﾝｴﾗｰ
                    case 0x25: ret = "Er7"; break;  //ﾁｭｰﾆﾝｸﾞｶﾝﾘｮｳ 正常終
                    case 0x26: ret = "Er8"; break;  //ﾁｭｰﾆﾝｸﾞ ﾄﾀﾞｼﾀ ｷｼﾞｭﾝｸﾘｱ
                    case 0x27: ret = "Er9"; break;  //ﾁｭｰﾆﾝｸﾞ ｺﾞｼｯﾌﾟｳ
                    case 0x2a: ret = "Erd"; break;  //PG 断線
                    case 0x2b: ret = "ErL"; break;  //速度検出エラー
                    case 0x2c: ret = "OL3"; break;  //電流制限タイムアウト
                    case 0x2d: ret = "OL4"; break;  //ﾄﾙｸ制限ﾀｲﾑｱｳﾄ
                    case 0x2e: ret = "OPL"; break;  //OL ﾊｯｾｲ
                    case 0x2f: ret = "ErE"; break;  //V/PHZ ｷｭｳｼｭｳ
                    case 0x30: ret = "ErA"; break;  //Eeprom異常
                    case 0x31: ret = "Erb"; break;  //RT異常
                    case 0x32: ret = "ErC"; break;  //EEP 書込み異常
                    case 0x33: ret = "ErF"; break;  //速度指令入力異常
                    case 0x34: ret = "d0"; break;   //過渡停止
                    case 0x35: ret = "ErP"; break;   //P 定数異常
                    case 0x36: ret = "ErH"; break;  //環境温度高温
                    case 0x37: ret = "Ert"; break;  //トルクバイアス異常
                    case 0x38: ret = "Ero"; break;  //オブザーバエラー
                    case 0x39: ret = "ECF"; break;  //エンコーダクロック断線
                    case 0x3a: ret = "CoF"; break;  //接点出力異常
                    case 0x3B: ret = "dbA"; break;  //DB 動作エラー
                    case 0x3C: ret = "bbE"; break;  //短絡ブレーキエラー
                    case 0x3D: ret = "AOV"; break;  //AO 電圧低下警告
                    case 0x3E: ret = "ALV"; break;  //AI 電圧低下警告
                    case 0x3F: ret = "ACE"; break;  //AI 電流低下警告
                    case 0x40: ret = "Eo"; break;   //上位転送異常
                    case 0x41: ret = "ECL"; break;  //上位接続エラー
                    case 0x42: ret = "PV1"; break;  //PM_FRQ_1 ﾊｯｾｲ
                    case 0x43: ret = "PV2"; break; 	//PM_FRQ_2 ﾊｯｾｲ
                    case 0x44: ret = "ErU"; break; 	//非実装エラー
                    case 0x51: ret = "Pdr"; break; 	//PC TABLE REFERENCE ERROR
                    case 0x52: ret = "roC"; break; 	//PC TABLE RULE OVERFLOW
                    case 0x53: ret = "PoL"; break;	//PC TABLE LINE OVERFLOW
                    case 0x54: ret = "rLo"; break; 	//PC TABLE INPUT OVERFLOW
                    case 0x55: ret = "FoL"; break; 	//PC TABLE DENOMINATOR ERROR
                    case 0x5B: ret = "PVA"; break;	//PID_P_VAL ﾊｯｾｲ
                    case 0x5C: ret = "PVb"; break;	//PID_I_VAL ﾊｯｾｲ
                    case 0x5D: ret = "PVC"; break;	//PID_D_VAL_ﾊｯｾｲ
                    case 0x64: ret = "FAL"; break;	//ﾌﾟﾛｾｽ信号ｶﾞ下限OR 上限ﾊｯｾｲ
                    case 0x65: ret = "OL"; break;   //下限OR 上限ﾊｯｾｲ
                    case 0x66: ret = "OH"; break;   //上限ﾊｯｾｲ
                    case 0x67: ret = "LiF"; break;  //下限周波数ﾊｯｾｲ
                    case 0x68: ret = "rEF"; break;  //周波数指令OR ｵﾌﾟｼｮﾝ指令ﾊｯｾｲ
                    case 0x69: ret = "Pid"; break;  //ﾌﾟﾛｾｽ制御PID値
                    case 0x6A: ret = "UtL"; break;	//ﾄﾙｸﾘﾐｯﾀｰ(ﾄﾞﾗｲﾌﾞ時1) ﾊｯｾｲ
                    case 0x6B: ret = "PtC"; break;	//停止ﾄｸｰﾙ(pL06)ﾘﾐｯﾀｰ ﾊｯｾｲ
                    case 0x6C: ret = "rtE"; break;  //ｺﾝﾊﾞｰﾀｱﾗｰﾑ ﾎｿｳ
                    case 0x6D: ret = "Cnt"; break;  //通信エラーカウンタ
                    case 0xA6: ret = "PA1"; break;  //F1温度エラー
                    case 0xA7: ret = "PA2"; break;	//F2温度エラー
                    case 0xBE: ret = "SAL"; break;  //相対位置ズレ
                    case 0xBF: ret = "PAA"; break;  //最大カウント
                    case 0xC0: ret = "PAb"; break;  //帰還計数
                    case 0xC1: ret = "PAC"; break;  //jacket 書込みエラー
                    case 0xfa: ret = "Lob"; break;  //Lboard IN PhaZ loss
                    case 0xfb: ret = "dtL"; break;  //Driver Lost error
                    case 0xfc: ret = "Fod"; break;  //ﾌｵｰｽ動作中
                    case 0xfd: ret = "LoK"; break;  //ﾛｯｸ動作中
                    case 0xfe: ret = "Err"; break;  //ｴﾗｰ状態に移行中
                    default: ret = UNDEFINED_TXT; break;
                }
            }
            return ret;
        }
        /// <summary>
        /// 定格容量ﾌｫｰﾏｯﾄ
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisInverterCapacity(ushort sauce)
        {
            String ret;
            // The whole word is an index into a capacity list from 0 to 34, returned as literal
            // text so no rounding occurs. Index 30 yields "OTHER" between the "400" and "500"
            // entries. Anything above 34 gives the marker.
            switch (sauce)
            {
                case 0:
                    ret = "0.05";
                    break;
                case 1:
                    ret = "0.1";
                    break;
                case 2:
                    ret = "0.2";
                    break;
                case 3:
                    ret = "0.4";
                    break;
                case 4:
                    ret = "0.75";
                    break;
                case 5:
                    ret = "1.5";
                    break;
                case 6:
                    ret = "2.2";
                    break;
                case 7:
                    ret = "3.7";
                    break;
                case 8:
                    ret = "5.5";
                    break;
                case 9:
                    ret = "7.5";
                    break;
                case 10:
                    ret = "11";
                    break;
                case 11:
                    ret = "15";
                    break;
                case 12:
                    ret = "18.5";
                    break;
                case 13:
                    ret = "22";
                    break;
                case 14:
                    ret = "30";
                    break;
                case 15:
                    ret = "37";
                    break;
                case 16:
                    ret = "45";
                    break;
                case 17:
                    ret = "55";
                    break;
                case 18:
                    ret = "75";
                    break;
                case 19:
                    ret = "90";
                    break;
                case 20:
                    ret = "110";
                    break;
                case 21:
                    ret = "132";
                    break;
                case 22:
                    ret = "160";
                    break;
                case 23:
                    ret = "200";
                    break;
                case 24:
                    ret = "220";
                    break;
                case 25:
                    ret = "250";
                    break;
                case 26:
                    ret = "280";
                    break;
                case 27:
                    ret = "315";
                    break;
                case 28:
                    ret = "355";
                    break;
                case 29:
                    ret = "400";
                    break;
                case 30:
                    ret = "OTHER";
                    break;
                case 31:
                    ret = "500";
                    break;
                case 32:
                    ret = "630";
                    break;
                case 33:
                    ret = "710";
                    break;
                case 34:
                    ret = "800";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// ｲﾝﾊﾞｰﾀ形式
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisInverterType(ushort sauce1, ushort sauce2)
        {
            // sauce1 is decoded nibble by nibble from the top, and the first undefined field stops
            // the method with the marker.
            string seriese = AnlysisInverterTypeName(sauce1);
            if (UNDEFINED_TXT == seriese) return UNDEFINED_TXT;

            string generation = AnlysisInverterTypeGenelatioon(sauce1);
            if (UNDEFINED_TXT == generation) return UNDEFINED_TXT;

            string target = AnlysisInverterTypeTarget(sauce1);
            if (UNDEFINED_TXT == target) return UNDEFINED_TXT;

            string voltage = AnlysisInverterTypeVoltage(sauce1);
            if (UNDEFINED_TXT == voltage) return UNDEFINED_TXT;

            // Capacity comes from the second word.
            string capacity = AnlysisInverterTypeCapacity(sauce2);
            if (UNDEFINED_TXT == capacity) return UNDEFINED_TXT;


            // The assembly order differs from the decode order. For example, 0x2134 with 750 gives
            // "FRN7.5G11-4C".
            return string.Format("FRN{0}{1}{2}{3}{4}", capacity, seriese, generation, voltage, target);
        }

        public static string FormatInverterType(string data1, string data2, string data3)
        {
            // ushort.Parse throws on text that is not a number or is out of range. There is no
            // catch, so the exception reaches the caller. All three strings are parsed before any
            // field is checked.
            ushort data1Ushort = ushort.Parse(data1);
            ushort data2Ushort = ushort.Parse(data2);
            ushort data3Ushort = ushort.Parse(data3);
            string seriese = AnlysisInverterTypeName(data1Ushort);
            if (UNDEFINED_TXT == seriese) return UNDEFINED_TXT;

            string generation = AnlysisInverterTypeGenelatioon(data1Ushort);
            if (UNDEFINED_TXT == generation) return UNDEFINED_TXT;

            string target = AnlysisInverterTypeTarget(data1Ushort);
            if (UNDEFINED_TXT == target) return UNDEFINED_TXT;

            string voltage = AnlysisInverterTypeVoltage(data1Ushort);
            if (UNDEFINED_TXT == voltage) return UNDEFINED_TXT;

            string capacity = AnlysisInverterTypeCapacity(data2Ushort);
            if (UNDEFINED_TXT == capacity) return UNDEFINED_TXT;

            // The third word adds a structure letter, which this variant inserts between
            // generation and voltage.
            string structure = AnlysisInverterTypeStructure(data3Ushort);
            if (UNDEFINED_TXT == structure) return UNDEFINED_TXT;

            // For example, "8500", "750" and "0" give 0x2134, 750 and 0, so the result is
            // "FRN7.5G11S-4C".
            return string.Format("FRN{0}{1}{2}{3}{4}{5}", capacity, seriese, generation, structure, voltage, target);
        }

        /// <summary>
        /// ｲﾝﾊﾞｰﾀ形式　形式
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisInverterTypeName(ushort sauce)
        {
            // The top nibble (bits 12-15) selects the series. Values 0 and 15 have no entry.
            int seriese = sauce & 0xF000;
            seriese = seriese >> 12;


            string ret;
            switch (seriese)
            {
                case 1:
                    ret = "VG";
                    break;
                case 2:
                    ret = "G";
                    break;
                case 3:
                    ret = "AR";
                    break;
                case 4:
                    ret = "E";
                    break;
                case 5:
                    ret = "C(Mini)";
                    break;
                case 6:
                    ret = "S";
                    break;
                case 7:
                    ret = "GX";
                    break;
                case 8:
                    ret = "AQ";
                    break;
                case 9:
                    ret = "H(1667Hz)";
                    break;
                case 10:
                    ret = "H(3000Hz)";
                    break;
                case 11:
                    ret = "F";
                    break;
                case 12:
                    ret = "RHC";
                    break;
                case 13:
                    ret = "RHR";
                    break;
                case 14:
                    ret = "Lift(LM1S)";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ｲﾝﾊﾞｰﾀ形式　世代
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisInverterTypeGenelatioon(ushort sauce)
        {
            // Bits 8-11 select the generation. Codes 3 and 4 both map to "1".
            int seriese = sauce & 0x0F00;
            seriese = seriese >> 8;


            string ret;
            switch (seriese)
            {
                case 0x01:
                    ret = "11";
                    break;
                case 0x02:
                    ret = "7";
                    break;
                case 0x03:
                case 0x04:
                    ret = "1";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }

            return ret;
        }
        /// <summary>
        /// ｲﾝﾊﾞｰﾀ形式　分類
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisInverterTypeTarget(ushort sauce)
        {
            // Bits 4-7 select the target letter, defined for 1 to 6.
            int seriese = sauce & 0x00F0;
            seriese = seriese >> 4;


            string ret;
            switch (seriese)
            {
                case 0x01:
                    ret = "J";
                    break;
                case 0x02:
                    ret = "A";
                    break;
                case 0x03:
                    ret = "C";
                    break;
                case 0x04:
                    ret = "E";
                    break;
                case 0x05:
                    ret = "U";
                    break;
                case 0x06:
                    ret = "T";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }

            return ret;
        }
        /// <summary>
        /// ｲﾝﾊﾞｰﾀ形式　入力ｸﾗｽ
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisInverterTypeVoltage(ushort sauce)
        {
            // The low nibble selects the voltage suffix, defined for 1 to 6.
            int seriese = sauce & 0x000F;


            string ret;
            switch (seriese)
            {
                case 0x01:
                    ret = "-6";
                    break;
                case 0x02:
                    ret = "-7";
                    break;
                case 0x03:
                    ret = "-2";
                    break;
                case 0x04:
                    ret = "-4";
                    break;
                case 0x05:
                    ret = "-5";
                    break;
                case 0x06:
                    ret = "-69";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ｲﾝﾊﾞｰﾀ形式　定格容量
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisInverterTypeCapacity(ushort sauce)
        {
            string ret;
            // Values above 60000 are shown as the excess over 60000, e.g. 60500 -> "500". This
            // method returns digits for every input, never the marker.
            if (sauce > 60000)
            {
                int data = sauce - 60000;
                ret = data.ToString();
            }
            else if ((sauce % 100) > 0)
            {
                double data = (double)sauce / 100.0;
                ret = data.ToString("#0.0#");
            }
            else
            {
                // Whole multiples use integer division, e.g. 1100 -> "11", 0 -> "0", 60000 ->
                // "600".
                ret = (sauce / 100).ToString();
            }

            return ret;
        }


        /// <summary>
        /// ｲﾝﾊﾞｰﾀ形式　構造
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisInverterTypeStructure(ushort sauce)
        {
            string ret;
            // The whole word is the structure code, defined for 0 to 5.
            switch (sauce)
            {
                case 0:
                    ret = "S";
                    break;
                case 1:
                    ret = "H";
                    break;
                case 2:
                    ret = "E";
                    break;
                case 3:
                    ret = "B";
                    break;
                case 4:
                    ret = "M";
                    break;
                case 5:
                    ret = "L";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }

            return ret;
        }
        private static string AnlysisSpeed(ushort sauce1, ushort sauce2)
        {
            // sauce1 is scaled by sauce2 / 20000, so sauce2 = 20000 leaves it unchanged. For
            // example, 1500 with 10000 gives 750.
            double speed = (((double)sauce2 / 20000) * sauce1);
            // Midpoints round away from zero, so an exact 0.5 becomes 1 rather than 0.
            return Math.Round(speed, 0, MidpointRounding.AwayFromZero).ToString();
        }
        private static string AnlysisMotorOut(ushort sauce)
        {
            string ret;
            // The whole word must be 0 or 1. Any other value gives the marker.
            switch (sauce)
            {
                case 0:
                    ret = "kW";
                    break;
                case 1:
                    ret = "HP";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 入力⇔接点ｽﾃｰﾀｽ ﾌｫｰﾏｯﾄ
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisEMTerminal(ushort sauce)
        {
            // Each set bit adds its label with a trailing space. No bits gives an empty string,
            // and both bits give "EN1 EN2 ".
            bool b0 = ((sauce & 0x0001) != 0);
            bool b1 = ((sauce & 0x0002) != 0);

            string ret = string.Empty;

            if (b0)
            {
                ret += "EN1 ";
            }
            if (b1)
            {
                ret += "EN2 ";
            }

            return ret;
        }
        /// <summary>
        /// 電力ﾌｫｰﾏｯﾄ
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisElectricPower(ushort sauce)
        {
            // Bits 14-15 pick the scale, and the low 14 bits are the magnitude. The switch covers
            // every unit value.
            int unit = sauce >> 14 & 0x0003;
            int data = sauce & 0x3fff;
            double d;

            // The decimal count tracks the scale. For example, 0x84D2 gives unit 2 and data 1234,
            // so "123.4".
            switch (unit)
            {
                case 0:
                    d = (double)data * 0.001;
                    return string.Format("{0:F3}", d);
                case 1:
                    d = (double)data * 0.01;
                    return string.Format("{0:F2}", d);
                case 2:
                    d = (double)data * 0.1;
                    return string.Format("{0:F1}", d);
                case 3:
                    d = (double)data;
                    return string.Format("{0:F0}", d);
                default:
                    return string.Empty;
            }
        }

        private static string AnlysisEFloat1(UInt16 sauce)
        {
            // The low 14 bits are the mantissa and bits 14-15 the exponent. Exponent 0 accepts
            // 0-9999 with one decimal. The higher exponents require a normalised 1000-9999 and
            // then multiply by 1, 10 or 100.
            double data = sauce & 0x3FFF;
            switch ((sauce >> 14) & 0x3)
            {
                case 0:
                    // The data < 0 test never passes because the value is masked. Mantissas
                    // 10000-16383 give NAK_TXT.
                    if (data < 0 || data > 9999)
                    {
                        return NAK_TXT;
                    }

                    data = data * 0.1;
                    return string.Format("{0:F1}", data);
                // For example, 0x45DC (exponent 1, mantissa 1500) -> "1500". With exponent 2 the
                // same mantissa gives "15000".
                case 1:
                    if (data < 1000 || data > 9999)
                    {
                        return NAK_TXT;
                    }

                    data = data * 1.0;
                    return string.Format("{0:F0}", data);
                case 2:
                    if (data < 1000 || data > 9999)
                    {
                        return NAK_TXT;
                    }

                    data = data * 10.0;
                    return string.Format("{0:F0}", data);
                case 3:
                    if (data < 1000 || data > 9999)
                    {
                        return NAK_TXT;
                    }

                    data = data * 100.0;
                    return string.Format("{0:F0}", data);
                default:
                    return string.Empty;
            }
        }

        private static string AnlysisEFloat2(UInt16 sauce)
        {
            // Same layout and ranges as AnlysisEFloat1, one decade finer. The scales run from
            // x0.01 for exponent 0 to x10 for exponent 3.
            double data = sauce & 0x3FFF;
            switch (((sauce >> 14) & 0x3))
            {
                case 0:
                    if (data < 0 || data > 9999)
                    {
                        return NAK_TXT;
                    }

                    data = data * 0.01;
                    return string.Format("{0:F2}", data);
                // For example, 0x44D2 (exponent 1, mantissa 1234) -> "123.4". A mantissa of 999
                // here is below the band and gives NAK_TXT.
                case 1:
                    if (data < 1000 || data > 9999)
                    {
                        return NAK_TXT;
                    }

                    data = data * 0.1;
                    return string.Format("{0:F1}", data);
                case 2:
                    if (data < 1000 || data > 9999)
                    {
                        return NAK_TXT;
                    }

                    data = data * 1.0;
                    return string.Format("{0:F0}", data);
                case 3:
                    if (data < 1000 || data > 9999)
                    {
                        return NAK_TXT;
                    }

                    data = data * 10.0;
                    return string.Format("{0:F0}", data);
                default:
                    return string.Empty;
            }
        }
        private static string AnlysisEFloat3(UInt16 sauce)
        {
            // Scales run from x0.001 to x1 with no range check. Convert.ToString sets the digit
            // count, so exponent 0 with 1234 gives about 1.234.
            double data = sauce & 0x3FFF;
            switch ((sauce >> 14 & 0x3))
            {
                case 0:
                    data = data * 0.001;
                    break;
                case 1:
                    data = data * 0.01;
                    break;
                case 2:
                    data = data * 0.1;
                    break;
                case 3:
                    data *= 1.0;
                    break;
            }

            return Convert.ToString(data);
        }

        private static string AnlysisEFloat2WithMark(UInt16 sauce)
        {
            // Bit 15 is a sign flag, not two's complement. Bits 12-14 are never read. The mark is
            // added even to zero, so 0x8000 -> "-0.00".
            string mark = ((sauce & 0x8000) == 0) ? "" : "-";
            // The mantissa has 10 bits. Exponent 0 allows 0-999, and exponents 1-3 require
            // 100-999.
            double data = sauce & 0x3FF;
            switch ((sauce >> 10 & 0x3))
            {
                case 0:
                    if (data < 0 || data > 999)
                    {
                        return NAK_TXT;
                    }

                    data = data * 0.01;
                    return mark + string.Format("{0:F2}", data);
                // For example, 0x8564 gives sign set, exponent 1 and mantissa 356, so "-35.6".
                case 1:
                    if (data < 100 || data > 999)
                    {
                        return NAK_TXT;
                    }

                    data = data * 0.1;
                    return mark + string.Format("{0:F1}", data);
                case 2:
                    if (data < 100 || data > 999)
                    {
                        return NAK_TXT;
                    }

                    data = data * 1.0;
                    return mark + string.Format("{0:F0}", data);
                case 3:
                    if (data < 100 || data > 999)
                    {
                        return NAK_TXT;
                    }

                    data = data * 10.0;
                    return mark + string.Format("{0:F0}", data);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 電動機定格
        /// </summary>
        /// <param name="sauce1"></param>
        /// <returns></returns>
        private static string AnlysisPU20000(UInt16 sauce1)
        {
            // A zero word is guarded and gives "0.00" rather than dividing by zero.
            double data = 0;
            if (sauce1 != 0)
            {
                // For example, 8000 -> 20000 / 8000 = 2.5 -> "2.50". Smaller words give larger
                // results, up to "20000.00" for 1.
                data = 20000.0/sauce1;
            }

            return data.ToString("0.00");
        }

        private static string AnlysisHour10(UInt16 sauce1)
        {
            return (10 * sauce1).ToString();
        }
        private static string AnlysisFrequencyData(UInt16 sauce1, UInt16 sauce2)
        {
            string ret;
            // The boundary 600 is inclusive. At or below it the first word is scaled by 0.01,
            // above it by 0.1, and both use two decimals. For example, 5000 gives "50.00" with 600
            // and "500.00" with 601.
            if (sauce2 <= 600)
            {
                double data = sauce1 * 0.01;
                ret = data.ToString("#0.00");
            }
            else
            {
                ret = (sauce1 * 0.1).ToString("#0.00");
            }
            return ret;
        }
        /// <summary>
        /// 運転状態
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisOperationCondition(ushort sauce)
        {
            string ret = "";

            // When bits 0 and 1 are both set, FWD takes precedence over REV.
            bool FWD = ((sauce & 1) != 0);
            bool REV = ((sauce & 2) != 0);
            // LU is inverted: it is reported when bit 5 is clear.
            bool Lu = !((sauce & 32) != 0);

            bool TL = ((sauce & 0x40) != 0);
            bool VL = ((sauce & 0x80) != 0);
            bool IL = ((sauce & 0x100) != 0);
            bool ALM = ((sauce & 0x0800) != 0);

            // The flags follow the direction in fixed order, comma separated. For example, 0x0001
            // -> "FWD, LU", 0x0021 -> "FWD", and 0x0822 -> "REV, ALM".
            if (FWD)
            {
                ret = "FWD";
            }
            else if (REV)
            {
                ret = "REV";
            }
            else if (!FWD && !REV)
            {
                ret = "STOP";
            }

            if (Lu)
            {
                ret += ", LU";
            }

            if (TL)
            {
                ret += ", TL";
            }

            if (VL)
            {
                ret += ", VL";
            }

            if (IL)
            {
                ret += ", IL";
            }

            if (ALM)
            {
                ret += ", ALM";
            }




            return ret;
        }

        /// <summary>
        /// 動作指令	
        /// </summary>
        private static string AnlysisOperationInstruction(UInt16 sauce)
        {
            string ret;

            // The whole word is compared, so only the exact values 0-5 and 0x14-0x17 map to
            // resource text. Everything else gives the marker.
            switch (sauce)
            {
                case 0:
                    ret = ALRIRIO.Properties.Resources.Str_OprerationCommand0;
                    break;
                case 1:
                    ret = ALRIRIO.Properties.Resources.Str_OprerationCommand1;
                    break;
                case 2:
                    ret = ALRIRIO.Properties.Resources.Str_OprerationCommand2;
                    break;
                case 3:
                    ret = ALRIRIO.Properties.Resources.Str_OprerationCommand3;
                    break;
                case 4:
                    ret = ALRIRIO.Properties.Resources.Str_OprerationCommand4;
                    break;
                case 5:
                    ret = ALRIRIO.Properties.Resources.Str_OprerationCommand5;
                    break;
                case 0x14:
                    ret = ALRIRIO.Properties.Resources.Str_OprerationCommand20;
                    break;
                case 0x15:
                    ret = ALRIRIO.Properties.Resources.Str_OprerationCommand21;
                    break;
                case 0x16:
                    ret = ALRIRIO.Properties.Resources.Str_OprerationCommand22;
                    break;
                case 0x17:
                    ret = ALRIRIO.Properties.Resources.Str_OprerationCommand23;
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }

            return ret;
        }
        /// <summary>
        /// 速度信号
        /// </summary>
        private static string AnlysisFrequencyInstruction(UInt16 sauce)
        {
            string ret;

            // Only the listed exact values have resource text. Gaps such as 4, 6 and 9 give the
            // marker.
            switch (sauce)
            {
                case 0:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand0;
                    break;
                case 1:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand1;
                    break;
                case 2:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand2;
                    break;
                case 3:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand3;
                    break;
                case 5:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand5;
                    break;
                case 7:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand7;
                    break;
                case 8:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand8;
                    break;
                case 10:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand10;
                    break;
                case 0x14:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand20;
                    break;
                case 0x15:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand21;
                    break;
                case 0x16:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand22;
                    break;
                case 0x17:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand23;
                    break;
                case 0x18:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand24;
                    break;
                case 0x1E:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand30;
                    break;
                case 0x1F:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand31;
                    break;
                case 0x20:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand32;
                    break;
                case 0x21:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand33;
                    break;
                case 0x22:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand34;
                    break;
                case 0x24:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand36;
                    break;
                case 0x27:
                    ret = ALRIRIO.Properties.Resources.Str_FrequencyCommand39;
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 日付（年月）ﾌｫｰﾏｯﾄ
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisDateTimeYYMM(ushort sauce)
        {
            // The fallback is the raw word in bracketed hex, e.g. "[0x1800]". It is returned
            // whenever a byte is out of range, and the partly built text is discarded.
            string ret = String.Format("[0x{0:X4}]", sauce);
            StringBuilder sb = new StringBuilder();

            // 年＋月を抜き出し
            int year = (sauce & 0xFF00) >> 8;

            // 日付チェック等
            if (year < 0 || 99 < year)
            {
                return ret;
            }
            // The year byte is offset from 2000 and formatted with the resource pattern. For
            // example, a high byte of 0x18 passes 2000 + 24.
            sb.AppendFormat(ALRIRIO.Properties.Resources.Str_DataFormat_Year, 2000 + year);

            // Months outside 1-12 fall back to the raw hex, e.g. 0x1800 has month 0.
            int month = sauce & 0x00FF;
            // 日付チェック等
            if (month < 1 || 12 < month)
            {
                return ret;
            }
            sb.AppendFormat(ALRIRIO.Properties.Resources.Str_DataFormat_Month, month);

            return sb.ToString();
        }

        /// <summary>
        /// 日付（日時）ﾌｫｰﾏｯﾄ
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisDataTimeDDHH(ushort sauce)
        {
            // Days are limited to 1-31 without checking the month's length, and hours to 0-23. For
            // example, 0x1F17 gives day 31 and hour 23, while 0x0000 falls back to "[0x0000]".
            string ret = String.Format("[0x{0:X4}]", sauce);
            StringBuilder sb = new StringBuilder();

            // 日＋時間を抜き出し
            int day = (sauce & 0xFF00) >> 8;

            // 日付チェック等
            if (day < 1 || 31 < day)
            {
                return ret;
            }
            sb.AppendFormat(ALRIRIO.Properties.Resources.Str_DataFormat_Day, day);

            int hour = sauce & 0x00FF;
            // 日付チェック等
            if (hour < 0 || 23 < hour)
            {
                return ret;
            }
            sb.AppendFormat(ALRIRIO.Properties.Resources.Str_DataFormat_Hour, hour);

            return sb.ToString();
        }

        /// <summary>
        /// 日付（分秒）ﾌｫｰﾏｯﾄ
        /// </summary>
        /// <param name="sauce"></param>
        /// <returns></returns>
        private static string AnlysisDataTimeMMSS(ushort sauce)
        {
            // Minutes and seconds are both limited to 0-59. For example, 0x3B3B gives 59 and 59,
            // while 0x3C00 falls back to "[0x3C00]".
            string ret = String.Format("[0x{0:X4}]", sauce);
            StringBuilder sb = new StringBuilder();

            // 分＋秒を抜き出し
            int minute = (sauce & 0xFF00) >> 8;

            // 日付チェック等
            if (minute < 0 || 59 < minute)
            {
                return ret;
            }
            sb.AppendFormat(ALRIRIO.Properties.Resources.Str_DataFormat_Miniute, minute);

            int second = sauce & 0x00FF;
            // 日付チェック等
            if (second < 0 || 59 < second)
            {
                return ret;
            }
            // The seconds text is appended only after the minutes text, using the resource pattern
            // for each.
            sb.AppendFormat(ALRIRIO.Properties.Resources.Str_DataFormat_Second, second);

            return sb.ToString();
        }
    }
}
