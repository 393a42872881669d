/*
 * Reads a comma-delimited file line by line through TextFieldParser, using the encoding named by
 * the Str_ShiftJIS resource. OpenCsvFile must be called before any read, because parser stays null
 * until then. Reads return whole raw lines rather than split fields, and Dispose closes the
 * parser.
 */
using System;
using System.Text;
using Microsoft.VisualBasic.FileIO;



namespace ALRIRIO.Class
{
	class CsvControl : IDisposable
	{
		#region 変数の管理

		TextFieldParser parser;

		#endregion

        #region Public

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public CsvControl()
        {

        }

        ~CsvControl()
        {
        }


        /// <summary>
        /// 明示的に開放する時はこちらを呼ぶ.
        /// </summary>
        public void Dispose()
        {
            // If no file was ever opened, parser is null and Dispose does nothing.
            if(parser != null)
            {
                parser.Close();
                parser.Dispose();
            }
        }


        /// <summary>
        /// CSVファイルオープン.
        /// </summary>
        /// <param name="filePath">file path</param>
        public void OpenCsvFile(string filePath)
        {
            //パーサーを設定する
            parser = new TextFieldParser(filePath, System.Text.Encoding.GetEncoding(Properties.Resources.Str_ShiftJIS));

            //フィールドが文字で区切られているとする
            parser.TextFieldType = FieldType.Delimited;

            //区切り文字はコンマとする
            parser.SetDelimiters(",");
        }


        /// <summary>
        /// CSV読み込み.　CSVファイルを1行のみ読む場合に使用する
        /// </summary>
        /// <returns></returns>
        public string ReadLineCsv()
        {
            // ReadLine returns the unsplit line, or null at the end of the file.
            string str;

            //フィールドを読む
            str = parser.ReadLine();

            //終了
            return str;
        }


        /// <summary>
        /// CSV読み込み(skip).　CSVファイルを読み込み、任意の行から読む場合に使用する
        /// </summary>
        /// <param name="lineNo">file line no</param>
        /// <returns></returns>
        public bool SkipLineCsv(int lineNo)
        {
            // Example: lineNo 3 on a two-line file reads both lines and then returns false. A
            // lineNo of 0 or less reads nothing and returns true.
            for (int i = 0; i < lineNo; i++)
            {
                if (parser.ReadLine() == null)
                    return false;
            }

            return true;
        }

        #endregion

	}
}
