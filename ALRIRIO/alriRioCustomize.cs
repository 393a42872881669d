/*
 * Converts between 16-bit raw setting words and display text or numbers according to a format
 * code. ConvertFormatTypeString decodes a word, ConvertFormatTypeValue encodes a number back, and
 * GetDotFormatType12 picks the decimal position that format 0x0C needs before encoding. Format
 * 0x0C packs a sign in bit 15, a two-bit decimal code in bits 10 and 11, and a magnitude of up to
 * 1023 in bits 0 to 9. ValueToString picks by setting type between a 0/1 digital rendering, the
 * 0x0C decoding and plain ToString.
 */
using System;
using System.Windows.Forms;
using ALRIRIO;

namespace ALRIRIO
{
    public class CustomConvert
    {
        public static string ConvertFormatTypeString(UInt16 format, UInt16 value)
        {
            string result = "";
            double temp = 0;
            int dotcount;
            double coefficient;
            string formatchar;
            string sign;

            switch (format)
            {
                // These unscaled unsigned formats show the raw word as it is.
                case 0x01:
                case 0x09:
                case 0x0A:
                    // time1,time2,time3はそもそも型じゃないっぽい
                    result = value.ToString();
                    break;
                case 0x02:
                    // Reads the word as two's complement, so 0xFFFF gives "-1".
                    result = ((short)value).ToString();
                    break;

                case 0x03:
                    // One implied decimal place: 1234 shows as "123.4".
                    temp = value;
                    temp = temp / 10;
                    result = temp.ToString();
                    break;

                case 0x04:
                    // Signed tenths: 0xFFF6 is -10 and shows as "-1".
                    temp = ((short)value);
                    temp = temp / 10;
                    result = temp.ToString();
                    break;

                case 0x05:
                case 0x0B:
                    temp = value;
                    temp = temp / 100;
                    // F2 always prints two decimals, so 5 shows as "0.05" and 1200 as "12.00"; the
                    // other scaled formats use general format and drop trailing zeros.
                    result = temp.ToString("F2");
                    break;

                case 0x06:
                    temp = ((short)value);
                    temp = temp / 100;
                    result = temp.ToString();
                    break;

                case 0x07:
                    temp = value;
                    temp = temp / 1000;
                    result = temp.ToString();
                    break;

                case 0x08:
                    temp = ((short)value);
                    temp = temp / 1000;
                    result = temp.ToString();
                    break;

                case 0x0C:
                    // The mask includes bit 9, but the shift drops it, so dotcount holds only bits
                    // 10 and 11 (0..3); bit 9 stays part of the magnitude.
                    dotcount = (value & 0x0E00) >> 10;
                    coefficient = 0.01;
                    formatchar = "F2";
                    // Codes 0 to 3 map to scales 0.01, 0.1, 1 and 10. For example, 0x047B has code
                    // 1 and magnitude 123, giving "12.3".
                    switch (dotcount)
                    {
                        case 0:
                            formatchar = "F2";
                            coefficient = 0.01;
                            break;
                        case 1:
                            formatchar = "F1";
                            coefficient = 0.1;
                            break;
                        case 2:
                            formatchar = "";
                            coefficient = 1;
                            break;
                        case 3:
                            formatchar = "";
                            coefficient = 10;
                            break;
                    }
                    sign = "";
                    // The sign is a separate bit, not two's complement, so 0x807B reads as
                    // "-1.23".
                    if ((value & 0x8000) != 0) sign = "-";
                    temp = value & 0x3FF;
                    result = sign + (temp * coefficient).ToString(formatchar);
                    break;
                default:
                    // Unknown codes fall back to a signed 16-bit integer, as with 0x02.
                    result = ((short)value).ToString();
                    break;
            }
            //------------------------------------------------------------------//

            return (result);
        }


        /// <summary>
        /// Returns the largest decimal position, starting at 2 and going down, at which the
        /// magnitude times ten to that power rounds below 1000. For example, 12.34 fails at 2
        /// (1234) and passes at 1 (123), so the result is 1.
        /// </summary>
        public static int GetDotFormatType12(double value)
        {
            int dotcount;
            UInt16 temp = 0;

            dotcount = 3;
            do
            {
                // Decrementing at the top makes 2 the first position tried, the two-decimal case
                // of format 0x0C.
                dotcount--;
                double Coef = 1;
                if (dotcount >= 0)
                {
                    for (int i = 0; i < dotcount; i++)
                    {
                        Coef *= 10;
                    }
                }
                else
                {
                    for (int i = 0; i > dotcount; i--)
                    {
                        Coef *= 0.1;
                    }
                }
                // Preset above the limit so that a conversion overflowing UInt16 keeps the loop
                // going to a smaller position.
                temp = 1024;
                if (value < 0)
                {
                    try
                    {
                        temp = Convert.ToUInt16((-value) * Coef);
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        temp = Convert.ToUInt16(value * Coef);
                    }
                    catch { }
                }
            } while (temp >= 1000);

            return (dotcount);
        }

        /// <summary>
        /// Encodes value into val for the given format. Returns false when the scaled value does
        /// not fit, or, for 0x0C, when dot is outside -1..2; val is assigned even on failure.
        /// </summary>
        public static bool ConvertFormatTypeValue(UInt16 format, int dot, double value, out UInt16 val)
        {
            UInt16 temp = 0;
            bool result = true;

            switch (format)
            {
                case 0x01:
                case 0x09:
                case 0x0A:
                    try
                    {
                        temp = Convert.ToUInt16(value);
                    }
                    catch
                    {
                        result = false;
                    }

                    break;

                case 0x03:
                case 0x07:
                    try
                    {
                        // 0x03 scales by 10 and 0x07 by 1000, reversing the division used for
                        // display; for example, 12.3 with 0x03 stores 123.
                        temp = Convert.ToUInt16(value * (format == 0x03 ? 10 : 1000));
                    }
                    catch
                    {
                        result = false;
                    }

                    break;

                case 0x02:
                case 0x04:
                case 0x06:
                case 0x08:
                    // signed formats keep the value as a two's complement short
                    try
                    {
                        // For example, -1.5 with 0x04 becomes -15 and is stored as 0xFFF1.
                        temp = unchecked((UInt16)Convert.ToInt16(value * (format == 0x02 ? 1 : format == 0x04 ? 10 : format == 0x06 ? 100 : 1000)));
                    }
                    catch
                    {
                        result = false;
                    }

                    break;

                case 0x0C:
                    double Coef = 1;

                    // 小数点位置により適正な倍率を求める
                    if (dot >= 0)
                    {
                        for (int i = 0; i < dot; i++)
                        {
                            Coef *= 10;
                        }
                    }
                    else
                    {
                        // A negative dot means tens, so the magnitude is stored divided by ten.
                        Coef = 0.1;
                    }

                    if (value < 0)
                    {
                        try
                        {
                            temp = Convert.ToUInt16((-value) * Coef);
                            // The sign is a flag over the magnitude, as the decoder expects: -1.23
                            // at dot 2 gives 123 | 0x8000.
                            temp |= 0x8000;
                        }
                        catch
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        try
                        {
                            temp = Convert.ToUInt16(value * Coef);
                        }
                        catch
                        {
                            result = false;
                        }
                    }

                    // These bits invert the decoder's code: dot 2 leaves code 0 (×0.01), 1 sets
                    // code 1, 0 sets code 2, and -1 sets code 3 (×10).
                    switch (dot)
                    {
                        case -1:
                            temp |= 0x0C00;
                            break;
                        case 0:
                            temp |= 0x0800;
                            break;
                        case 1:
                            temp |= 0x0400;
                            break;
                        case 2:
                            break;
                        default:
                            result = false;
                            break;

                    }
                    break;

                default:
                    // Formats without a case, including 0x05 and 0x0B, are scaled by 100 as
                    // unsigned, matching the /100 display of those two.
                    try
                    {
                        temp = Convert.ToUInt16(value * 100);
                    }
                    catch
                    {
                        result = false;
                    }

                    break;
            }
            val = temp;

            return (result);
        }
    }

    public class ValueToString
    {
        /// <summary>
        /// For DIGITAL, any nonzero value shows as "1". ANALOG and DIGANA decode the word as format
        /// 0x0C, and other types print the number as it is.
        /// </summary>
        public static string ValToString(int code, SettingXMLLoader.SettingType type, UInt64 data)
        {
            string result = "";

            if (type == SettingXMLLoader.SettingType.DIGITAL)
            {
                if (data == 0)
                {
                    result = "0";
                }
                else
                {
                    result = "1";
                }
            }
            else if (type == SettingXMLLoader.SettingType.ANALOG)
            {
                // The cast keeps only the low 16 bits of data before decoding.
                result = CustomConvert.ConvertFormatTypeString(0x0C, (ushort)data);
            }
            else if (type == SettingXMLLoader.SettingType.DIGANA)
            {
                result = CustomConvert.ConvertFormatTypeString(0x0C, (ushort)data);
            }
            else
            {
                result = data.ToString();
            }
            return result;
        }

        public static string ValToString(int code, SettingXMLLoader.SettingType type, Int64 data)
        {
            string result = "";

            if (type == SettingXMLLoader.SettingType.DIGITAL)
            {
                if (data == 0)
                {
                    result = "0";
                }
                else
                {
                    result = "1";
                }
            }
            else if (type == SettingXMLLoader.SettingType.ANALOG)
            {
                result = CustomConvert.ConvertFormatTypeString(0x0C, (ushort)data);
            }
            else if (type == SettingXMLLoader.SettingType.DIGANA)
            {
                result = CustomConvert.ConvertFormatTypeString(0x0C, (ushort)data);
            }
            else
            {
                result = data.ToString();
            }
            return result;
        }

        /// <summary>
        /// For a Double, ANALOG and DIGANA print the number directly, without 0x0C decoding.
        /// </summary>
        public static string ValToString(int code, SettingXMLLoader.SettingType type, Double data)
        {
            string result = "";

            if (type == SettingXMLLoader.SettingType.DIGITAL)
            {
                if (data == 0)
                {
                    result = "0";
                }
                else
                {
                    result = "1";
                }
            }
            else if (type == SettingXMLLoader.SettingType.ANALOG)
            {
                result = data.ToString();
            }
            else if (type == SettingXMLLoader.SettingType.DIGANA)
            {
                result = data.ToString();
            }
            else
            {
                result = data.ToString();
            }
            return result;
        }




    }
}
