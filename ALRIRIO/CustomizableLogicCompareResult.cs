/*
 * Holds the outcome of one comparison run on top of the per-function-code compare entries,
 * together with both sides' names and model information, the compare target and the run's start
 * and end times. A run goes CompareStart, then CompareProgress for each entry, then CompareEnd,
 * and the two time stamps are what IsFinished and ExexuteMiliseconds read. Differences are counted
 * only when both models are set and equal, and a model mismatch on its own counts as a difference.
 * Save writes the header values and the differing entries as comma-separated lines, and Clear
 * resets entries, names, models, times and the difference flags set on symbols.
 */
using System;
using System.IO;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// 照合結果
    /// </summary>
    public class CustomizableLogicCompareResult : CustomizableLogicCompareInfoDictionary
    {
        #region [Constants]
        /// <summary>
        /// 区切り文字
        /// </summary>
        private const string SEPARATOR = ",";
        #endregion

        #region [Members]
        /// <summary>
        /// 照合元名
        /// </summary>
        private string m_strSourceName = string.Empty;
        /// <summary>
        /// 照合先名
        /// </summary>
        private string m_strDestinationName = string.Empty;
        /// <summary>
        /// 照合元機種情報
        /// </summary>
        private CustomizableLogicKisyuInfo m_sourceKisyu;
        /// <summary>
        /// 照合先機種情報
        /// </summary>
        private CustomizableLogicKisyuInfo m_destinationKisyu;
        /// <summary>
        /// 照合対象
        /// </summary>
        private CustomizableLogicDef.CompareTargets m_eTarget;
        /// <summary>
        /// 照合開始日時
        /// </summary>
        private DateTime m_dtCompareStart = DateTime.MinValue;
        /// <summary>
        /// 照合終了日時
        /// </summary>
        private DateTime m_dtCompareEnd = DateTime.MaxValue;
        #endregion

        #region [Properties]
        /// <summary>
        /// 照合対象
        /// </summary>
        public CustomizableLogicDef.CompareTargets Target
        {
            get
            {
                return m_eTarget;
            }
            set
            {
                m_eTarget = value;
            }
        }
        /// <summary>
        /// 照合元名
        /// </summary>
        public string SourceName
        {
            get
            {
                return m_strSourceName;
            }
            set
            {
                m_strSourceName = value;
            }
        }
        /// <summary>
        /// 照合元機種情報
        /// </summary>
        public CustomizableLogicKisyuInfo SourceKisyu
        {
            get
            {
                return m_sourceKisyu;
            }
            set
            {
                m_sourceKisyu = value;
            }
        }
        /// <summary>
        /// 照合元機種名
        /// </summary>
        public string SourceKisyuName
        {
            get
            {
                if (m_sourceKisyu == null)
                {
                    return string.Empty;
                }

                return m_sourceKisyu.GetKisyuName();
            }
        }
        /// <summary>
        /// 表示照合元名
        /// </summary>
        public string DisplaySourceName
        {
            get
            {
                // Joins the source name and the source model name through a format resource; the
                // model part is empty while no source model is set.
                return string.Format(CustomizableLogicResources.Compare_TargetName_Format, m_strSourceName, SourceKisyuName);
            }
        }

        /// <summary>
        /// 照合先名
        /// </summary>
        public string DestinationName
        {
            get
            {
                return m_strDestinationName;
            }
            set
            {
                m_strDestinationName = value;
            }
        }
        /// <summary>
        /// 照合先機種情報
        /// </summary>
        public CustomizableLogicKisyuInfo DestinationKisyu
        {
            get
            {
                return m_destinationKisyu;
            }
            set
            {
                m_destinationKisyu = value;
            }
        }
        /// <summary>
        /// 照合先機種名
        /// </summary>
        public string DestinationKisyuName
        {
            get
            {
                if (m_destinationKisyu == null)
                {
                    return string.Empty;
                }

                return m_destinationKisyu.GetKisyuName();
            }
        }
        /// <summary>
        /// 表示照合先名
        /// </summary>
        public string DisplayDestinationName
        {
            get
            {
                // Unlike DisplaySourceName, this returns the bare destination name without any
                // model name.
                return m_strDestinationName;
            }
        }
        /// <summary>
        /// 照合終了しているか
        /// </summary>
        public bool IsFinished
        {
            get
            {
                // MinValue and MaxValue are the not-started and not-ended markers set by the field
                // initialisers and by Clear, so this is true only once both CompareStart and
                // CompareEnd have run since the last Clear.
                return ((m_dtCompareStart > DateTime.MinValue) && (m_dtCompareEnd < DateTime.MaxValue));
            }
        }
        /// <summary>
        /// 照合先、照合元の機種が同じか
        /// </summary>
        public bool IsMatchInverterKisyu
        {
            get
            {
                // A missing model on either side gives false, as do two set models that Equals
                // reports as different.
                return ((m_sourceKisyu != null) && (m_destinationKisyu != null) && m_sourceKisyu.Equals(m_destinationKisyu));
            }
        }

        /// <summary>
        /// 照合先と照合元で違いがあるか
        /// </summary>
        public bool IsDifference
        {
            get
            {
                // The first test is needed because GetDifferenceList returns an empty list when
                // the models differ; without it a model mismatch would read as no difference.
                return ((IsMatchInverterKisyu == false) || (GetDifferenceList().Count >= 1));
            }
        }
        /// <summary>
        /// 照合開始日時
        /// </summary>
        public DateTime StartDateTime
        {
            get
            {
                return m_dtCompareStart;
            }
        }
        /// <summary>
        /// 照合実行時間
        /// </summary>
        public Int64 ExexuteMiliseconds
        {
            get
            {
                // Until the run finishes, one of the times is still a marker value, so 0 is
                // returned instead of a span measured against DateTime.MinValue or MaxValue.
                if(IsFinished ==false)
                {
                    return 0;
                }
                // Example: a start at 10:00:00.000 and an end at 10:00:01.2505 give 1250.5 ms,
                // which the cast truncates to 1250.
                return (long)(m_dtCompareEnd - m_dtCompareStart).TotalMilliseconds;
            }
        }
        /// <summary>
        /// 表示照合開始日時
        /// </summary>
        public string DisplayStartDateTime
        {
            get
            {
                // Before CompareStart has run, this formats DateTime.MinValue.
                return m_dtCompareStart.ToString(CustomizableLogicResources.Output_TimeFormat_LogTime);
            }
        }
        /// <summary>
        /// 表示照合結果
        /// </summary>
        public string DisplayResult
        {
            get
            {
                string strResult = string.Empty;
                // With missing or different models no per-code count is shown; the model mismatch
                // warning replaces it.
                if(IsMatchInverterKisyu == true)
                {
                    CustomizableLogicCompareInfoList refDifferenceList = GetDifferenceList();
                    // The count picks the wording: 0 gives the equal message, 1 the singular
                    // format and 2 or more the plural format, so 3 differences give the plural
                    // text filled with 3.
                    switch(refDifferenceList.Count)
                    {
                        // 0件
                        case 0:
                            strResult = CustomizableLogicResources.Compare_ResultEqual;
                            break;
                        // 1件
                        case 1:
                            strResult = string.Format(CustomizableLogicResources.Compare_ResultDeference_One_Format, refDifferenceList.Count);
                            break;
                        // それ以外
                        default:
                            strResult = string.Format(CustomizableLogicResources.Compare_ResultDeference_Any_Format, refDifferenceList.Count);
                            break;
                    }
                }
                else
                {
                    strResult = string.Format(ALRIRIO.Properties.Resources.WarnMsg_DifferentInvModel);
                }
                return strResult;
            }
        }
        #endregion

        #region [Public Method]
        /// <summary>
        /// クリア
        /// </summary>
        public new void Clear()
        {
            // 前回の照合結果（差異表示）をリセット
            foreach(CustomizableLogicCompareInfo refInfo in this.Values)
            {
                // Flags are reset before base.Clear because afterwards the entries, and with them
                // their symbols, are no longer reachable from here; entries without a symbol are
                // skipped.
                if(refInfo.SourceSymbol  != null)
                {
                    refInfo.SourceSymbol.CompareDifference = false;
                }
            }

            base.Clear();

            this.m_dtCompareStart = DateTime.MinValue;
            this.m_dtCompareEnd = DateTime.MaxValue;

            this.m_strSourceName = string.Empty;
            this.m_strDestinationName = string.Empty;

            m_sourceKisyu = null;
            m_destinationKisyu = null;
        }
        /// <summary>
        /// 照合開始
        /// </summary>
        /// <param name="logger">ロガー情報</param>
        public void CompareStart(ICustomizableLogicLogger logger)
        {
            // The start is stamped before logging so the logged time is the same value that
            // IsFinished and ExexuteMiliseconds use.
            m_dtCompareStart = DateTime.Now;

            logger.LogWriter(string.Format(CustomizableLogicResources.Compare_Start_Format, 
                                           m_dtCompareStart.ToString(CustomizableLogicResources.Output_TimeFormat_LogTime),
                                           m_strSourceName,
                                           m_strDestinationName), CustomizableLogicLog.LogTypes.Information); 
        }
        /// <summary>
        /// 照合終了
        /// </summary>
        /// <param name="logger">ロガー情報</param>
        public void CompareEnd(ICustomizableLogicLogger logger)
        {
            // The end is stamped before DisplayResult and ExexuteMiliseconds are read; if
            // CompareStart was not called, the start is still MinValue, IsFinished stays false and
            // 0 ms is logged.
            m_dtCompareEnd = DateTime.Now;

            // 照合結果
            logger.LogWriter(this.DisplayResult);
            // 照合時間
            logger.LogWriter(string.Format(CustomizableLogicResources.Compare_ExecuteTime_Format, ExexuteMiliseconds), CustomizableLogicLog.LogTypes.Information);
        }
        /// <summary>
        /// 照合中処理
        /// </summary>
        /// <param name="logger">ロガー情報</param>
        /// <param name="compareInfo">照合情報</param>
        public void CompareProgress(ICustomizableLogicLogger logger, CustomizableLogicCompareInfo compareInfo)
        {
            // A differing entry is logged through the one-argument LogWriter and marks its symbol,
            // while an equal entry is logged at Debug level; both lines label the destination side
            // with the Target value rather than DestinationName.
            if (compareInfo.IsDifference == true)
            {
                // ファンクションコード値に違いありの場合、ログ出力する
                logger.LogWriter(string.Format(CustomizableLogicResources.Compare_Difference_Format,
                                                compareInfo.FunctionCode,
                                                SourceName,
                                                compareInfo.SourceDisplayValue,
                                                Target,
                                                compareInfo.DestinationDisplayValue));

                // シンボルに違いがあることを記録
                if (compareInfo.SourceSymbol != null)
                {
                    // The mark stays set until Clear resets it, which is where a previous run's
                    // difference marks are removed.
                    compareInfo.SourceSymbol.CompareDifference = true;
                }
            }
            else
            {
                logger.LogWriter(string.Format(CustomizableLogicResources.Compare_Equal_Format,
                                                compareInfo.FunctionCode,
                                                SourceName,
                                                compareInfo.SourceDisplayValue,
                                                Target,
                                                compareInfo.DestinationDisplayValue), CustomizableLogicLog.LogTypes.Debug, 1);
            }
        }
        /// <summary>
        /// 差異リストを取得
        /// </summary>
        public CustomizableLogicCompareInfoList GetDifferenceList()
        {
            CustomizableLogicCompareInfoList differeneceList = new CustomizableLogicCompareInfoList();
            // With missing or different models the list stays empty, so its count alone cannot
            // reveal a model mismatch.
            if (IsMatchInverterKisyu == true)
            {
                foreach (CustomizableLogicCompareInfo info in this.Values)
                {
                    if (info.IsDifference == true)
                    {
                        differeneceList.Add(info);
                    }
                }
            }

            return differeneceList;
        }
        /// <summary>
        /// 結果ファイル保存
        /// </summary>
        /// <param name="strFilePath">保存先パス</param>
        /// <returns>保存成功したか</returns>
        public bool Save(string strFilePath)
        {
            bool bIsSuccess = false;

            // Any exception while opening or writing the file is swallowed and reported only as a
            // false return.
            try
            {
                // Passing false overwrites an existing file instead of appending, and the text is
                // written in Shift-JIS.
                using (StreamWriter writer = new StreamWriter(strFilePath, false, CommonFunc.Encoding_ShiftJIS))
                {
                    WriteHeader(writer);
                    // The blank line separates the four header lines from the data table.
                    writer.WriteLine();
                    WriteData(writer);

                    bIsSuccess = true;
                }
            }
            catch (Exception)
            {
            }

            return bIsSuccess;
        }
        #endregion

        #region [Private MEthod]
        /// <summary>
        /// ヘッダー部分を保存
        /// </summary>
        /// <param name="writer">ファイル書込み情報</param>
        private void WriteHeader(TextWriter writer)
        {
            // Each header line is a label and a value joined by SEPARATOR, as in "label,value", in
            // the order start time, source, destination, result.
            string[] args = {CustomizableLogicResources.CompareResultFile_Header_DateTime, this.DisplayStartDateTime};
            writer.WriteLine(string.Join(CustomizableLogicCompareResult.SEPARATOR, args));

            string[] args0 = { CustomizableLogicResources.CompareResultFile_Header_Source, this.DisplaySourceName };
            writer.WriteLine(string.Join(CustomizableLogicCompareResult.SEPARATOR, args0));

            string[] args1 = { CustomizableLogicResources.CompareResultFile_Header_Destination, this.DisplayDestinationName };
            writer.WriteLine(string.Join(CustomizableLogicCompareResult.SEPARATOR, args1));

            string[] args2 = { CustomizableLogicResources.CompareResultFile_Header_Result, this.DisplayResult };
            writer.WriteLine(string.Join(CustomizableLogicCompareResult.SEPARATOR, args2));
        }
        /// <summary>
        /// データ部分を保存
        /// </summary>
        /// <param name="writer">ファイル書込み情報</param>
        private void WriteData(TextWriter writer)
        {
            string[] htitle = {CustomizableLogicResources.CompareResultFile_Column_FuncCode, 
                                  CustomizableLogicResources.CompareResultFile_Column_Source, 
                                  CustomizableLogicResources.CompareResultFile_Column_Destination};
            writer.WriteLine(string.Join(CustomizableLogicCompareResult.SEPARATOR, htitle));

            // Only differing entries are written, one "code,source value,destination value" line
            // each; with mismatched models only the column title line follows the header.
            foreach (CustomizableLogicCompareInfo info in this.GetDifferenceList())
            {
                string[] args = {info.FunctionCode,
                                                   info.SourceDisplayValue,
                                                   info.DestinationDisplayValue};

                writer.WriteLine(string.Join(CustomizableLogicCompareResult.SEPARATOR, args));
            }
        }
        #endregion
    }
}
