/*
 * Compares a saved settings file with the project. It reads the file's target inverter and the
 * function codes the file would write into a shared CustomizableLogicCompareResult, then logs the
 * differences. CompareTo walks the XML forward in fixed order: CustomizableLogic, TargetInverter,
 * Assigned, Tabs. Each element must come after the one before it, because ReadToFollowing only
 * moves forward. The result must already hold the source model, since the file's model is checked
 * against it before any codes are read. Any parse error or missing required element ends in a
 * single read-failed warning.
 */
using System;
using System.Xml;
using CommonParts;
using ALRIRIO.Properties;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズドロジック設定比較情報ファイルリーダークラス
    /// </summary>
    public class CustomizableLogicCompareFileReader
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logger">ロガー</param>
        /// <param name="compareResult">設定比較結果情報</param>
        public CustomizableLogicCompareFileReader( ICustomizableLogicLogger logger, CustomizableLogicCompareResult compareResult )
        {
            m_logger = logger;
            // The result object is shared with the caller, and this reader adds the destination
            // model and codes to it.
            m_compareResult = compareResult;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 設定比較情報ファイルの読み込み
        /// </summary>
        /// <param name="strFilePath">設定比較情報ファイルパス</param>
        /// <returns>比較できたかどうか</returns>
        public bool CompareTo( string strFilePath )
        {
            bool isCompared = false;
            try
            {
                using( var reader = new XmlTextReader( strFilePath ) )
                {
                    // External resources such as DTDs are not resolved while the file is read.
                    reader.XmlResolver = null;

                    // ファイル記載インバータの中身があるか
                    if( reader.ReadToFollowing( "CustomizableLogic" ) )
                    {
                        // 記載されているインバータ情報を読み込む
                        if( reader.ReadToFollowing( "TargetInverter" ) )
                        {
                            // Any destination model already in the result is replaced. ReadSubtree
                            // limits the read to the TargetInverter element and leaves the outer
                            // reader at that element's end.
                            m_compareResult.DestinationKisyu = new CustomizableLogicKisyuInfo();
                            using( var readerSub = reader.ReadSubtree() )
                            {
                                XmlLoopReader.ReadXmlElement( readerSub, m_compareResult.DestinationKisyu.ReadXmlElementNoReturn );
                            }
                            // The file's model is compared with the source model using the Kisyu
                            // Equals.
                            if( m_compareResult.SourceKisyu.Equals( m_compareResult.DestinationKisyu ) )
                            {
                                // 書き込み対象になっているかどうか
                                if( reader.ReadToFollowing( "Assigned" ) && ConversionFunc.toBool( reader.ReadElementString(), false ) )
                                {
                                    if( reader.ReadToFollowing( "Tabs" ) )
                                    {
                                        // Each child of Tabs goes to ReadXmlElement, which acts
                                        // only on WriteFunctionCodes. The differences are logged
                                        // only after every child has been read.
                                        XmlLoopReader.ReadXmlElement( reader, ReadXmlElement );
                                        OutputDifferenceLog();
                                        isCompared = true;
                                    }
                                    else
                                    {
                                        // Thrown only to reach the catch below, so a missing Tabs
                                        // element shows the same read-failed warning as a broken
                                        // file.
                                        throw ( new Exception() );
                                    }
                                }
                                else
                                {
                                    Common.dispWarning( CustomizableLogicResources.Compare_NotAssigned );
                                }
                            }
                            else
                            {
                                // No codes are read or logged for a model mismatch, yet the method
                                // returns true.
                                Common.dispWarning( Properties.Resources.WarnMsg_DifferentInvModel );
                                isCompared = true;  // ファイルの読み込みは出来ているので処理は終了
                            }
                        }
                        else
                        {
                            // Returns false because the file names no target inverter.
                            Common.dispWarning( Properties.Resources.WarnMsg_NotGetINVModel );
                        }
                    }
                    else
                    {
                        // A file without a CustomizableLogic element is reported as a read failure
                        // through the catch below.
                        throw ( new Exception() );
                    }
                }
            }
            catch
            {
                // Every exception, from opening the file to parsing it, ends here, and the method
                // returns false.
                Common.dispWarning( string.Format( CustomizableLogicResources.Common_ReadFailed, strFilePath ) );
            }

            return ( isCompared );
        }

        /// <summary>
        /// XML要素の読込み
        /// </summary>
        /// <param name="xmlReader">xmlリーダー</param>
        private void ReadXmlElement( XmlReader xmlReader )
        {
            // Elements other than WriteFunctionCodes are ignored.
            switch( xmlReader.Name )
            {
                case "WriteFunctionCodes":
                {
                    // 書き込む機能コードの読込み
                    ReadDestination( xmlReader );
                    break;
                }
            }
        }

        /// <summary>
        /// 書込む機能コード情報の読込み
        /// </summary>
        /// <param name="xmlReader">xmlリーダー</param>
        private void ReadDestination( XmlReader xmlReader )
        {
            // The list parses the element's codes itself, and each code and value pair is then
            // stored in the result as destination data.
            var funcCodeList = new CustomizableLogicSymbolWriteFunctionCodeList();
            funcCodeList.ReadXml( xmlReader );

            foreach( var funcCode in funcCodeList )
            {
                m_compareResult.SetDestinationInfo( new PrdParaFuncCode( funcCode.Code, funcCode.Value ) );
            }
        }

        /// <summary>
        /// 差分ログの出力
        /// </summary>
        private void OutputDifferenceLog()
        {
            // Runs once per entry in the result, and CompareProgress writes each entry through the
            // logger.
            foreach( var compareInfo in m_compareResult.Values )
            {
                m_compareResult.CompareProgress( m_logger, compareInfo );
            }
        }
        #endregion

        #region メンバ変数

        /// <summary>
        /// ロガー
        /// </summary>
        private ICustomizableLogicLogger m_logger;

        /// <summary>
        /// 設定比較結果情報
        /// </summary>
        private CustomizableLogicCompareResult m_compareResult;
        #endregion
    }
}
