/*
 * Converts strings read from settings into int, double, bool, Point, Size and Color values, and
 * writes Point and Size back as comma-separated text. The generic parse and isParse look up the
 * target type's static Parse or TryParse at run time through reflection, and the typed wrappers
 * simply forward to them. Each converter catches exceptions and returns the caller's default
 * instead, so bad or missing text does not throw out of these methods. The "x,y" text that
 * toString writes is the same layout toPoint and toSize read back.
 */
namespace ALRIRIO
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 型変換を行う
    /// </summary>
    public static class ConversionFunc
    {
        /// <summary>
        /// パース可能か直接確認できないので、強引だが、Tryparse失敗でパース不可とみなす。
        /// </summary>
        /// <typeparam name="T">パースしたい型</typeparam>
        /// <param name="strValue">値</param>
        /// <returns>パース可能かどうか</returns>
        public static Boolean isParse<T>(String strValue)
        {
            Boolean bRet = false;

            try
            {
                T tmpT = default(T);
                T tType = default(T);
                // TryParse gets the text plus a placeholder for its out argument; only the Boolean
                // result is kept and the parsed value is dropped. For a reference type T,
                // default(T) is null, so GetType throws and the catch leaves false; for double,
                // "1.5" gives true and "abc" false.
                bRet = (Boolean)tType.GetType().InvokeMember("TryParse", System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { strValue, tmpT });
            }
            catch
            {
                // 未対応の型なら失敗扱い
            }

            return bRet;
        }

        /// <summary>
        /// パース確認後に結果を返す
        /// </summary>
        /// <typeparam name="T">パースしたい型</typeparam>
        /// <param name="strValue">値</param>
        /// <param name="tdefault">デフォルト値</param>
        /// <returns>パースの結果</returns>
        public static T parse<T>(String strValue, T tdefault)
        {
            T tvalue = tdefault;

            // Parse is looked up on tdefault's runtime type rather than on T, so a null tdefault
            // makes GetType throw and null comes back. Example: parse<int>("42", 7) gives 42,
            // while "" or "12x" give 7.
            try
            {
                // 返還したい値がなかったら無視
                if (!String.IsNullOrEmpty(strValue))
                {
                    // しょうがないので想定する型を明示したい(とりあえずジェネリックで受けてリフレクションでパースさせる)
                    tvalue = (T)tdefault.GetType().InvokeMember("Parse", System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { strValue });
                }
            }
            catch
            {
            }

            return tvalue;
        }

        /// <summary>
        /// パース結果を返す。失敗するか、空文字の場合は型の既定値を返す。
        /// </summary>
        /// <typeparam name="T">パースしたい型</typeparam>
        /// <param name="strValue">値</param>
        /// <returns>パースの結果</returns>
        public static T parse<T>(String strValue)
        {
            // default(T) is both the fallback and the type source, so parse<int>("x") gives 0.
            return parse<T>(strValue, default(T));
        }

        /// <summary>
        /// 文字列→int型に変換する。失敗するか、空文字の場合はデフォルト値を返す。
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <param name="nDefault">デフォルト値</param>
        /// <returns>int変換後の文字列</returns>
        public static int toInt(String strValue, int nDefault)
        {
            return parse<int>(strValue, nDefault);
        }
        
        /// <summary>
        /// double変換できるか調べる
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <returns>変換できたかどうか</returns>
        public static Boolean isDouble(String strValue)
        {
            return isParse<double>(strValue);
        }

        /// <summary>
        /// 文字列→double型に変換する。失敗するか、空文字の場合はデフォルト値を返す。
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <param name="dDefault">double値</param>
        /// <returns>double変換後の文字列</returns>
        public static double toDouble(String strValue, double dDefault)
        {
            return parse<double>(strValue, dDefault);
        }

        /// <summary>
        /// 文字列→bool型に変換する。失敗するか、空文字の場合はデフォルト値を返す。
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <param name="bDefault">bool値</param>
        /// <returns>bool変換後の文字列</returns>
        public static Boolean toBool(String strValue, Boolean bDefault)
        {
            // bool.Parse accepts "True" or "false" in any letter case; text such as "1" or "yes"
            // returns bDefault.
            return parse<Boolean>(strValue, bDefault);
        }

        /// <summary>
        /// 文字列→Point型に変換する。失敗するか、空文字の場合はデフォルト値を返す。
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <param name="ptDefault">Point値</param>
        /// <returns>Point変換後の文字列</returns>
        public static Point toPoint(String strValue, Point ptDefault)
        {
            Point pt = ptDefault;

            try
            {
                // Null text throws here and lands in the catch, so null returns ptDefault.
                String[] astrPoint = strValue.Split(new Char[] { ',' });
                // Exactly two fields are needed: "10,20" gives (10,20), while "10" or "1,2,3" keep
                // ptDefault, and a non-integer field such as "a,5" makes int.Parse throw.
                if (astrPoint.Length == 2)
                {
                    pt = new Point(int.Parse(astrPoint[0]), int.Parse(astrPoint[1]));
                }
            }
            catch
            {
            }

            return pt;
        }

        /// <summary>
        /// 文字列→Size型に変換する。失敗するか、空文字の場合はデフォルト値を返す。
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <param name="oDefault">Size値</param>
        /// <returns>Size変換後の文字列</returns>
        public static Size toSize(String strValue, Size oDefault)
        {
            // The Size default goes through toPoint as a Point and back, so "640,480" gives Width
            // 640, Height 480.
            return new Size(toPoint(strValue, new Point(oDefault)));
        }

        /// <summary>
        /// 文字列→Color型に変換する。失敗するか、空文字の場合はデフォルト値を返す。
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <param name="crDefault">Color値</param>
        /// <returns>Color変換後の文字列</returns>
        public static Color toColor(String strValue, Color crDefault)
        {
            Color cr = crDefault;

            try
            {
                String[] astrColor = strValue.Split(new Char[] { ',' });
                // The field count selects the format: one field is a color name, three are R,G,B,
                // four are R,G,B,A; any other count keeps crDefault.
                switch (astrColor.Length)
                {
                    case 1:
                        // "" splits into one empty field, so empty text skips the lookup.
                        if (!String.IsNullOrEmpty(astrColor[0]))
                        {
                            cr = Color.FromName(astrColor[0]);
                            // FromName does not fail on an unknown name but returns a color with
                            // IsKnownColor false, which is turned back into crDefault: "Red" is
                            // kept, "Redd" is not.
                            if (!cr.IsKnownColor)
                            {
                                cr = crDefault;
                            }
                        }
                        break;

                    case 3:
                        // A component outside 0 to 255 makes FromArgb throw, and the catch keeps
                        // crDefault.
                        cr = Color.FromArgb(int.Parse(astrColor[0]), int.Parse(astrColor[1]), int.Parse(astrColor[2]));
                        break;

                    case 4:
                        // The fourth field moves to the alpha slot: "255,0,0,128" gives A=128,
                        // R=255, G=0, B=0.
                        cr = Color.FromArgb(int.Parse(astrColor[3]), int.Parse(astrColor[0]), int.Parse(astrColor[1]), int.Parse(astrColor[2]));
                        break;
                }
            }
            catch
            {
            }

            return cr;
        }

        /// <summary>
        /// Point→string変換
        /// </summary>
        /// <param name="ptValue">変換対象</param>
        /// <returns>stringの変換結果</returns>
        public static string toString(Point ptValue)
        {
            // (10,20) becomes "10,20", which toPoint reads back unchanged.
            return string.Format("{0},{1}", ptValue.X, ptValue.Y);
        }

        /// <summary>
        /// Size→string変換
        /// </summary>
        /// <param name="oValue">変換対象</param>
        /// <returns>stringの変換結果</returns>
        public static string toString(Size oValue)
        {
            // Width and Height become X and Y, so a 640 by 480 Size gives "640,480".
            return toString(new Point(oValue));
        }
    }
}
