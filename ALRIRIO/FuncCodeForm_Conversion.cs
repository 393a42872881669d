/*
 * Turns function code values into display text according to each code's data format number.
 * ToDispString picks the VG7 table when the collection's model code is 6 or 7, and the MEGA table
 * otherwise; the two tables read the same format number differently. IsHexDisp decides whether a
 * code may be shown in hex. It uses either the code's own hex flag or, for VG7 models, the same
 * format list that ToDispString_VG7 renders as hex.
 */
using System;
using System.Windows.Forms;


namespace ALRIRIO
{
    public partial class FuncCodeForm
    {
        // VG7系の機種かどうか
        private bool IsVG7()
        {
            // Model codes 6 and 7 are the only ones treated as the VG7 family here.
            return funcCodeCollection.getModelCode() == 6 || funcCodeCollection.getModelCode() == 7;
        }

        // ファンクションコード表示形態
        private string ToDispString(double value, ushort format)
        {
            if (IsVG7())
            {
                return ToDispString_VG7(value, format);
            }
            return ToDispString_MEGA(value, format);
        }

        // ファンクションコード表示形態 
        // VG7のファンクションコードで、HEXデータを使用している場合にHexの形式で表示します。
        private bool IsVG7HexDataFormat(ushort format)
        {
            // This list has to match the hex cases in ToDispString_VG7, since IsHexDisp uses it to
            // allow the hex view that the VG7 table produces.
            if (format == 9
                || format == 14
                || format == 15
                || format == 21
                || format == 26
                || format == 27
                || format == 29
                || format == 32
                || format == 33
                || format == 34
                || format == 125
                || format == 126
                || format == 127)
            {
                return true;
            }
            return false;
        }

        // ファンクションコード表示形態 MEGA用
        private string ToDispString_MEGA(double value, ushort format)
        {
            string strValue = "";
            // The format strings use the current culture and round to the given number of
            // decimals; formats 9 and 25, and any unlisted format, use the default ToString with
            // no fixed digits.
            switch (format)
            {
                case 3:
                case 4:
                    strValue = value.ToString("0.0");
                    break;
                case 5:
                case 6:
                case 11:
                case 22:
                    strValue = value.ToString("0.00");
                    break;
                case 7:
                case 8:
                    strValue = value.ToString("0.000");
                    break;
                case 9:
                case 25:
                    strValue = value.ToString();
                    break;
                case 12:
                    // Format 12 chooses the decimals by magnitude: 5.678 shows as 5.68, -12.345 as
                    // -12.3 and 123.4 as 123.
                    if (Math.Abs(value) < 10)
                    {
                        strValue = value.ToString("0.00");
                    }
                    else if (Math.Abs(value) < 100)
                    {
                        strValue = value.ToString("0.0");
                    }
                    else
                    {
                        strValue = value.ToString("0");
                    }
                    break;
                case 19:
                    // Format 19 depends on the collection's capacity value: below 13 it shows two
                    // decimals, otherwise one.
                    if (funcCodeCollection.getCapacity() < 13)
                    {
                        strValue = value.ToString("0.00");
                    }
                    else
                    {
                        strValue = value.ToString("0.0");
                    }
                    break;
                case 23:
                    // Format 23 shows two decimals when the maximum frequency is at most 7200, and
                    // one decimal above that.
                    if (funcCodeCollection.getMaxFrequency() <= 7200)
                    {
                        strValue = value.ToString("0.00");
                    }
                    else
                    {
                        strValue = value.ToString("0.0");
                    }
                    break;
                case 24:
                    if (value < 100)
                    {
                        strValue = value.ToString("0.00");
                    }
                    else if (value < 1000)
                    {
                        strValue = value.ToString("0.0");
                    }
                    else
                    {
                        strValue = value.ToString("0");
                    }
                    break;
                case 37:
                    // Format 37 drops the two-decimal range when the maximum frequency is above
                    // 7200. For example, 50 then shows as 50.0, but as 50.00 when the maximum is
                    // 7200 or less. Values of 1000 or more show no decimals either way.
                    if (funcCodeCollection.getMaxFrequency() > 7200)
                    {
                        if (value < 1000)
                        {
                            strValue = value.ToString("0.0");
                        }
                        else
                        {
                            strValue = value.ToString("0");
                        }
                    }
                    else if (value < 100)
                    {
                        strValue = value.ToString("0.00");
                    }
                    else if (value < 1000)
                    {
                        strValue = value.ToString("0.0");
                    }
                    else
                    {
                        strValue = value.ToString("0");
                    }
                    break;
                case 45:

                    // Format 45 adds a third decimal below 10, so 5.1234 shows as 5.123, 56.78 as
                    // 56.78, 567.8 as 567.8 and 5678.9 as 5679.
                    if (value < 10)
                    {
                        strValue = value.ToString("0.000");
                    }
                    else if (value < 100)
                    {
                        strValue = value.ToString("0.00");
                    }
                    else if (value < 1000)
                    {
                        strValue = value.ToString("0.0");
                    }
                    else
                    {
                        strValue = value.ToString("0");
                    }
                    break;

                case 93:
                    // Format 93 shows one decimal below 1000 and whole numbers from 1000 up.
                    if (value < 1000)
                    {
                        strValue = value.ToString("0.0");
                    }
                    else
                    {
                        strValue = value.ToString("0");
                    }
                    break;

                default:
                    strValue = value.ToString();
                    break;
            }

            return strValue;
        }

        // ファンクションコード表示形態
        private string ToDispString_VG7(double value, ushort format)
        {
            // Unlike the MEGA table, unlisted VG7 formats round to a whole number, and format 1 is
            // the one that keeps the default ToString text.
            string strValue = "";

            switch (format)
            {
                case 2:
                case 6:
                case 25:
                    strValue = value.ToString("0.0");
                    break;
                case 3:
                case 7:
                    strValue = value.ToString("0.00");
                    break;
                case 4:
                case 8:
                    strValue = value.ToString("0.000");
                    break;
                case 1:
                    strValue = value.ToString();
                    break;
                case 12:
                    if (Math.Abs(value) < 10)
                    {
                        strValue = value.ToString("0.00");
                    }
                    else if (Math.Abs(value) < 100)
                    {
                        strValue = value.ToString("0.0");
                    }
                    else
                    {
                        strValue = value.ToString("0");
                    }
                    break;
                case 13:
                    // Format 13 compares the value itself rather than its absolute value, so any
                    // negative value falls into the two-decimal range.
                    if (value < 100)
                    {
                        strValue = value.ToString("0.00");
                    }
                    else if (value < 1000)
                    {
                        strValue = value.ToString("0.0");
                    }
                    else
                    {
                        strValue = value.ToString("0");
                    }
                    break;
                case 101:
                    if (value < 10)
                    {
                        strValue = value.ToString("0.000");
                    }
                    else if (value < 100)
                    {
                        strValue = value.ToString("0.00");
                    }
                    else if (value < 1000)
                    {
                        strValue = value.ToString("0.0");
                    }
                    else
                    {
                        strValue = value.ToString("0");
                    }
                    break;
                case 9:
                case 14:
                case 15:
                case 21:
                case 26:
                case 27:
                case 29:
                case 32:
                case 33:
                case 34:
                case 125:
                case 126:
                case 127:
                   int val;
                   // The value is printed, parsed back as an int and written as uppercase hex with
                   // a 0x prefix, so 255 shows as 0xFF; the printed value has to be a whole number
                   // for int.Parse to accept it.
                   val = int.Parse(value.ToString());
                   strValue = "0x" + val.ToString("X");  
                   break;
                default:
                    strValue = value.ToString("0");
                    break;
            }

            return strValue;
        }

        /// <summary>
        /// ファンクションコード情報からデータフォーマットがHEXで表示しても良いか取得します。
        /// </summary>
        /// <param name="funcCode"></param>
        /// <returns></returns>
        private bool IsHexDisp(WrapFuncCode funcCode)
        {
            // A hex flag of 1 allows hex on any model, while the format list is consulted only on
            // VG7 models.
            return funcCode.getHexFlg() == 1 
                || (IsVG7() && IsVG7HexDataFormat(funcCode.getDataFormat()));
        }
    }
}
