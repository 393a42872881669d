/*
 * General helpers shared by the customizable-logic screens: list joining and up-casting, text
 * joins, null-safe ToString, the Shift-JIS length check of text boxes and reading a whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CommonParts
{
    /// <summary>
    /// 汎用関数群です。
    /// </summary>
    public static class CommonFunc
    {
        #region Public property

        /// <summary>
        /// Shift-JIS エンコーディング
        /// </summary>
        public static Encoding Encoding_ShiftJIS
        {
            get { return Encoding.GetEncoding(932); }
        }

        #endregion

        #region Public method

        /// <summary>
        /// リストの末尾に別のリストの要素を追加します。
        /// </summary>
        public static void Concat<T>(List<T> dst, List<T> src)
        {
            if (dst != null && src != null)
            {
                dst.AddRange(src);
            }
        }

        /// <summary>
        /// 派生クラスのリストを基底クラスのリストに変換します。
        /// </summary>
        public static List<B> Downcast<B, D>(List<D> src) where D : B
        {
            List<B> list = new List<B>();
            if (src != null)
            {
                foreach (D item in src)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// 文字列を区切り文字で連結します。
        /// </summary>
        public static string Join(string strSeparator, IEnumerable<string> values)
        {
            return (values == null) ? string.Empty : string.Join(strSeparator, values.ToArray());
        }

        /// <summary>
        /// bool 配列を区切り文字で連結します（"True"/"False"）。
        /// </summary>
        public static string Join(bool[] values, string strSeparator)
        {
            return (values == null) ? string.Empty : string.Join(strSeparator, values.Select(b => b.ToString()).ToArray());
        }

        /// <summary>
        /// null なら空文字を返す ToString です。
        /// </summary>
        public static string ToString(object value)
        {
            return (value == null) ? string.Empty : value.ToString();
        }

        /// <summary>
        /// 文字列が Shift-JIS のバイト数で指定長以内かを判定します。
        /// </summary>
        public static bool IsInnerLength(string strText, int nMaxLength)
        {
            int nLength = string.IsNullOrEmpty(strText) ? 0 : Encoding_ShiftJIS.GetByteCount(strText);
            return (nLength <= nMaxLength);
        }

        /// <summary>
        /// ファイルの内容をすべて読み込みます。読めなければ null を返します。
        /// </summary>
        public static StringBuilder ReadStringFromFile(string strFilePath)
        {
            try
            {
                using (StreamReader reader = new StreamReader(strFilePath, Encoding.UTF8, true))
                {
                    return new StringBuilder(reader.ReadToEnd());
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion
    }
}
