/*
 * Applies an optional font name and size over an existing font. ChangeFont uses the override where
 * one is set and the original's value where not, and always keeps the original style.
 */
using System;
using System.Drawing;

namespace ALRIRIO
{
    public class CustomizableLogicFontManager
    {
        /// <summary>
        /// フォントサイズ未設定.
        /// </summary>
        private const float FONT_SIZE_ZERO = 0.0f;

        /// <summary>
        /// フォント名.
        /// </summary>
        private String m_strFontName = String.Empty;

        /// <summary>
        /// フォントサイズ.
        /// </summary>
        private float m_fFontSize;

        /// <summary>
        /// フォント名.
        /// </summary>
        public String FontName
        {
            get { return m_strFontName; }
            set { m_strFontName = value; }
        }

        /// <summary>
        /// フォントサイズ.
        /// </summary>
        public float FontSize
        {
            get { return m_fFontSize; }
            set { m_fFontSize = value; }
        }

        /// <summary>
        /// フォントを置き換えます.
        /// </summary>
        /// <param name="original">元のフォントを指定します.</param>
        /// <returns>置き換え後のフォントを返します.</returns>
        public Font ChangeFont(Font original)
        {
            // Example: for Arial 9 Bold with no name and a size of 0, the result is Arial 9 Bold;
            // with a size of 12 it is Arial 12 Bold. Each call creates a new Font that the caller
            // owns.
            return new Font(String.IsNullOrEmpty(m_strFontName) ? original.Name : m_strFontName,
                            (m_fFontSize > FONT_SIZE_ZERO) ? m_fFontSize : original.Size,
                            original.Style);
        }
    } // class CustomizableLogicFontManager

} // namespace
