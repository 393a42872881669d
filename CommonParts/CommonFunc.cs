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
    /// General helper functions.
    /// </summary>
    public static class CommonFunc
    {
        #region Public property

        /// <summary>
        /// Shift-JIS encoding
        /// </summary>
        public static Encoding Encoding_ShiftJIS
        {
            get { return Encoding.GetEncoding(932); }
        }

        #endregion

        #region Public method

        /// <summary>
        /// Appends another list's items to the end of a list.
        /// </summary>
        public static void Concat<T>(List<T> dst, List<T> src)
        {
            if (dst != null && src != null)
            {
                dst.AddRange(src);
            }
        }

        /// <summary>
        /// Converts a list of a derived class to a list of its base class.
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
        /// Joins strings with a separator.
        /// </summary>
        public static string Join(string strSeparator, IEnumerable<string> values)
        {
            return (values == null) ? string.Empty : string.Join(strSeparator, values.ToArray());
        }

        /// <summary>
        /// Joins a bool array with a separator ("True"/"False").
        /// </summary>
        public static string Join(bool[] values, string strSeparator)
        {
            return (values == null) ? string.Empty : string.Join(strSeparator, values.Select(b => b.ToString()).ToArray());
        }

        /// <summary>
        /// ToString that returns an empty string for null.
        /// </summary>
        public static string ToString(object value)
        {
            return (value == null) ? string.Empty : value.ToString();
        }

        /// <summary>
        /// Checks whether a string fits the given length in Shift-JIS bytes.
        /// </summary>
        public static bool IsInnerLength(string strText, int nMaxLength)
        {
            int nLength = string.IsNullOrEmpty(strText) ? 0 : Encoding_ShiftJIS.GetByteCount(strText);
            return (nLength <= nMaxLength);
        }

        /// <summary>
        /// Reads a whole file. Returns null if it can't be read.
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
