/*
 * Reads and writes inverter waveform trace files in two layouts: a tagged RT1/HT1/TB1 layout with
 * fixed column orders, and a CSV layout whose row labels are in Japanese, English or Chinese. Read
 * and Write choose the layout from the last four characters of the path and set the shared
 * Identifier from the trace mode. The format methods then fill, or read from, the RtmWaveInfo
 * settings, the WrapTraceData samples and the two digital buffer objects given to the constructor.
 * The RTX reader finds each section by its "<#Tag>" line through SearchTag, while the CSV reader
 * addresses fixed line numbers. Channel counts and the sample count must be loaded before the
 * display rows and buffers that depend on them, and text is Shift_JIS except in the Chinese CSV,
 * which is UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace LS_ELNEBEX_Tool
{
    /// <summary>
    /// キャプチャクラス
    /// </summary>
    public partial class RealTimeTraceFileParser
    {
        #region "定数"
        /// <summary>
        /// Extensions are compared with the last ExtentionLength characters of the path after
        /// upper-casing, so "trace.rt1" matches ExtentionRTX. Each value includes the leading dot
        /// to make up those four characters.
        /// </summary>
        public const string ExtentionCSV = ".CSV";
        public const string ExtentionRTX = ".RT1";
        public const string ExtentionHTX = ".HT1";
        public const string ExtentionTBX = ".TB1";
        /// <summary>
        /// Message of the InvalidDataException that ReadRTX throws when the identifier line is
        /// absent or its first field is not the expected identifier.
        /// </summary>
        private const string ReadErrorMsg = "Failed to load the trace file.";
        private const string SaveErrorMsg = "Failed to load the trace file.";
        private const string IdentifierRTX = "[REALTIMETRACE]";
        private const string IdentifierHIX = "[HISTRICALTRACE]";
        private const string IdentifierTBX = "[TRACEBACK]";
        /// <summary>
        /// Section names. ToTag wraps each as "&lt;#name&gt;" and SearchTag looks for that
        /// bracketed text, so the closing bracket keeps "WaveDisp" from matching the
        /// "WaveDispChannel" line and keeps "ChannelInfo" from matching the analog and digital
        /// channel tags.
        /// </summary>
        private const string BaseInfomationTag = "BaseInfo";
        private const string ChannelInfomationTag = "ChannelInfo";
        private const string BankInfomationTag = "BankInfo";
        private const string ChannelInfomationAnalogTag = "ChannelInfoAnalog";
        private const string ChannelInfomationDigitalTag = "ChannelInfoDigital";
        private const string WaveDispInfomationTag = "WaveDisp";
        private const string WaveDispInfomationChannelTag = "WaveDispChannel";
        private const string WaveDispInfomationDataTag = "WaveDispData";
        /// <summary>
        /// Tag of the free-text comment section, which both writers put last. The readers skip the
        /// tag line and its one label line and take every remaining line as the comment text.
        /// </summary>
        private const string FileInfoTag = "Comment";
        /// <summary>
        /// Column labels for the eight-field base information row in Japanese, English and Chinese,
        /// in the same order as BaseInfoLine.
        /// </summary>
        private const string BaseInfoLineComment = "インバータモデル,サンプリング時間（低速）,サンプリング1,サンプリング時間（高速）,サンプリング2,プリトリガ位置,トリガ検出条件,ファイルへの保存";
        private const string E_BaseInfoLineComment = "Inverter model,Sampling time(Low),Sampling time 1,Sampling time(High) ,Sampling time 2, Pre-trigger points, Detection conditions of Trigger, Auto save";
        private const string C_BaseInfoLineComment = "变频器模型,采样时间(低速),采样1,采样时间(高速),采样2,预触发位置,触发检出条件,保存到文件";
        /// <summary>
        /// Row labels that the Japanese CSV writer puts in column 0 of the base information rows.
        /// ReadCSV reads only column 1 of those rows, so the label text has no effect on loading.
        /// </summary>
        private const string SamplingTime = "サンプリング時間";
        private const string PretriggerTime = "プリトリガ位置";
        private const string ConditionsOfTrigger = "トリガ検出条件";
        private const string AutoSave = "ファイルへの保存";
        /// <summary>
        /// English counterparts, used by ECreateBaseInfo in the same row order.
        /// </summary>
        private const string ESamplingTime = "Sampling time";
        private const string EPretriggerTime = "Pre-trigger points";
        private const string EConditionsOfTrigger = "Detection conditions of Trigger";
        private const string EAutoSave = "Auto save";
        /// <summary>
        /// Chinese counterparts, used by CCreateBaseInfo in the same row order.
        /// </summary>
        private const string CSamplingTime = "采样时间";
        private const string CPretriggerTime = "预触发位置";
        private const string CConditionsOfTrigger = "触发检出条件";
        private const string CAutoSave = "保存到文件";
        /// <summary>
        /// Labels for the analog and digital channel count columns. The CSV writers put each count
        /// on its own labelled row, while the RTX writer puts both counts on one unlabelled row
        /// ordered as NumOfChannel.
        /// </summary>
        private const string ChannelInfoComment = "アナログチャンネル数,デジタルチャンネル数";
        private const string E_ChannelInfoComment = "Number of Analog Ch, Number of Digital Ch";
        private const string C_ChannelInfoComment = "模拟通道数,数字通道数";
        /// <summary>
        /// Row labels for the two channel-count rows of the Japanese CSV, followed by the English
        /// and Chinese sets.
        /// </summary>
        private const string AnalogNum = "アナログチャンネル数";
        private const string DigitalNum = "デジタルチャンネル数";
        private const string EAnalogNum = "Number of Analog Ch";
        private const string EDigitalNum = "Number of Digital Ch";
        private const string CAnalogNum = "模拟通道数";
        private const string CDigitalNum = "数字通道数";
        /// <summary>
        /// Labels for the eleven bank information columns in three languages, ordered as the
        /// BankInfomation enum. The bank row itself is passed through as strings and never
        /// converted to numbers in this class.
        /// </summary>
        private const string BankInfoComment = "バンクステータス,トリガ発生日,トリガ発生時刻,アラームコード,サンプリング時間（高速）,サンプリング時間（低速）,自局／他局,トリガ前ポイント数(高速),トリガ前ポイント数(低速),トリガ後ポイント数(高速),トリガ後ポイント数(低速)";
        private const string E_BankInfoComment = "Bank status,Alarm generation day,Alarm generation time,Alarm code,Sampling time(High),Sampling time(Low),Own station/Other station,Pre-trigger points(High),Pre-trigger points(Low),Post-trigger points(High),Post-trigger points(Low)";
        private const string C_BankInfoComment = "内存状态,触发生日期,触发生时刻,警报代码,采样时间(高速),采样时间(低速),本地站/其他站,触发前点数(高速),触发前点数(低速),触发后点数(高速),触发后点数(低速)";
        /// <summary>
        /// Labels for the eleven columns of each analog channel row in the RTX layout, ordered as
        /// AnalogChannelInfomation: channel number, inverter, signal name, index, display, filter,
        /// time constant, trigger flag, level, edge and high-speed flag.
        /// </summary>
        private const string AnalogChannelInfomationComment = "チャンネル情報,対象インバータ,信号,信号インデックス,表示設定,フィルタ設定,手動フィルタ時定数,トリガ設定,トリガレベル,トリガエッジ,高速CH";
        private const string E_AnalogChannelInfomationComment =  "Channel information,Select Inverter,Signal,Signal index,Visible setting,Filter setting,Time constant,Trigger setting,Trigger level,Trigger Edge,High";
        private const string C_AnalogChannelInfomationComment = "通道信息,对象变频器,信号,信号索引,显示设定,滤波设定,手动滤波器常量,触发设定,触发器电平,触发器边缘,高速CH";
        /// <summary>
        /// Row labels written in column 0 of the Japanese CSV channel table. Each row then holds
        /// one cell per display column, which is why ReadCSV takes channel column i from cell i +
        /// 1.
        /// </summary>
        private const string Information = "波形種別";
        private const string Inverter = "対象インバータ";
        private const string SignalBlock = "選択信号ブロック";
        private const string Signal = "信号選択";
        private const string SignalIndex = "信号選択インデックス";
        private const string Visible = "表示設定";
        private const string Filter = "フィルタ設定";
        private const string TimeConstant = "手動フィルタ時定数";
        private const string Trigger = "トリガ設定";
        private const string TriggerLevel = "トリガレベル";
        private const string TriggerEdge = "トリガエッジ";

        /// <summary>
        /// English row labels for the CSV channel table written by ECreateAnnalogChannelInfo.
        /// </summary>
        private const string EInformation = "Wave shape classification";
        private const string EInverter = "Select Inverter";
        private const string ESignalBlock = "Select Signal block";
        private const string ESignal = "Signal";
        private const string ESignalIndex = "Signal index";
        private const string EVisible = "Visible setting";
        private const string EFilter = "Filter setting";
        private const string ETimeConstant = "Time constant";
        private const string ETrigger = "Trigger setting";
        private const string ETriggerLevel = "Trigger level";
        private const string ETriggerEdge = "Trigger Edge";

        /// <summary>
        /// Chinese row labels for the CSV channel table written by CCreateAnnalogChannelInfo.
        /// </summary>
        private const string CInformation = "波形类别";
        private const string CInverter = "对象变频器";
        private const string CSignalBlock = "选择信号块";
        private const string CSignal = "选择信号";
        private const string CSignalIndex = "选择信号索引";
        private const string CVisible = "显示设定";
        private const string CFilter = "滤波设定";
        private const string CTimeConstant = "手动滤波器常量";
        private const string CTrigger = "触发设定";
        private const string CTriggerLevel = "触发器电平";
        private const string CTriggerEdge = "触发器边缘";

        /// <summary>
        /// Labels for the seven columns of each digital channel row in the RTX layout, ordered as
        /// DigitalChannelInfomation. The last column stores the trigger edge, from which
        /// ReadDigitalChannelInfo derives the trigger flag.
        /// </summary>
        private const string DigitalChannelInfomationComment = "チャンネル情報,対象インバータ,信号ブロック,ブロック選択,信号選択,表示設定,トリガ設定";
        private const string E_DigitalChannelInfomationComment = "Channel information,Select Inverter,Signal block,Select signal block,Select signal,Visible setting,Trigger setting";
        private const string C_DigitalChannelInfomationComment = "通道信息,对象变频器,信号块,块选择,选择信号,显示设定,触发设定";
        /// <summary>
        /// Labels for the wave display values: the sample count and the time per grid division. CSV
        /// files carry them as two labelled rows, RTX files as one unlabelled row.
        /// </summary>
        private const string WaveDispInfomationComment = "データ数,1グリッドの時間";
        private const string E_WaveDispInfomationComment = "Number of data,Timeframe per 1 Div";
        private const string C_WaveDispInfomationComment = "数据数,1网格的时间";
        /// <summary>
        /// Row labels for the sample-count and time-per-division rows of the Japanese CSV, then the
        /// English and Chinese ones.
        /// </summary>
        private const string data = "データ数";
        private const string Div = "1グリッドの時間";
        private const string Edata = "Number of data";
        private const string EDiv = "Timeframe per 1 Div";
        private const string Cdata = "数据数";
        private const string CDiv = "1网格的时间";
        /// <summary>
        /// Column-0 labels for the eight rows CreateWaveDispChannel builds: channel header, Y bias,
        /// X bias, amplitude, scale, cursor A, cursor B and the A minus B difference. The E_ and C_
        /// sets are the English and Chinese versions.
        /// </summary>
        private const string WaveDispChannelComment = "Ch";
        private const string WaveDispYBiasComment = "Y軸";
        private const string WaveDispXBiasComment = "X軸";
        private const string WaveDispAmplitudeComment = "振幅";
        private const string WaveDispScaleComment = "スケール";
        private const string WaveDispCursolAComment = "カーソルA";
        private const string WaveDispCursolBComment = "カーソルB";
        private const string WaveDispCursolABComment = "カーソルAB";
        private const string E_WaveDispChannelComment = "Ch";
        private const string E_WaveDispYBiasComment = "Y-axis";
        private const string E_WaveDispXBiasComment = "X-axis";
        private const string E_WaveDispAmplitudeComment = "Amplitude";
        private const string E_WaveDispScaleComment = "Scale";
        private const string E_WaveDispCursolAComment = "Cursor A";
        private const string E_WaveDispCursolBComment = "Cursor B";
        private const string E_WaveDispCursolABComment = "Cursor AB";
        private const string C_WaveDispChannelComment = "Ch";
        private const string C_WaveDispYBiasComment = "Y轴";
        private const string C_WaveDispXBiasComment = "X轴";
        private const string C_WaveDispAmplitudeComment = "振幅";
        private const string C_WaveDispScaleComment = "刻度";
        private const string C_WaveDispCursolAComment = "光标A";
        private const string C_WaveDispCursolBComment = "光标B";
        private const string C_WaveDispCursolABComment = "光标AB";
        /// <summary>
        /// Number of trailing characters Read and Write take from a path as its extension. They
        /// call Substring with it, so a path shorter than four characters raises
        /// ArgumentOutOfRangeException.
        /// </summary>
        private const int ExtentionLength = 4;
        /// <summary>
        /// Trigger time kept in memory when no trigger occurred. Writers replace it with nottime
        /// and readers turn nottime back into this value, so an untriggered trace round-trips as
        /// defaulttime.
        /// </summary>
        private const string defaulttime = "0001/01/01 00:00:00";		//默认时间
        /// <summary>
        /// Placeholder written into files in place of defaulttime for an untriggered trace.
        /// </summary>
        private const string nottime     = "----/--/-- --:--:--";		//未设置时间
        #endregion

        #region "フィールド"
        /// <summary>
        /// Settings source and target: m_stRtmWaveInf holds sampling, trigger and per-channel
        /// settings, getGraphPosInf supplies the per-channel bias, zoom and scale arrays, and Mode
        /// chooses the traceback time axis in CreateWaveData.
        /// </summary>
        private RtmWaveInfo rtmWave;
        /// <summary>
        /// Sample store: Count is the number of samples, the ChN accessors hold analog samples,
        /// ChdData holds the packed digital word, and the save accessors, the indexer and Savecount
        /// are what the RTX writer uses in auto-save mode.
        /// </summary>
        private WrapTraceData traceData;
        /// <summary>
        /// Both readers resize these two objects to Count after a load; the methods of this class
        /// store no values in them.
        /// </summary>
        private WrapTraceDigitalDataArea traceDigitalData;
        private WrapTraceDigitalGritchArea traceDigitalGritch;
        /// <summary>
        /// Identifier of the current trace mode, set by Read and Write before dispatch and used by
        /// ReadRTX to check the identifier line and by the header writers. A TraceMode outside the
        /// three handled values leaves it at whatever an earlier call set, or null on a new
        /// instance.
        /// </summary>
        private string Identifier;
        #endregion

        #region "プロパティ"
        /// <summary>
        /// Path of the file last read or written. Every read and write method assigns it before
        /// touching the file, and IsCorrect takes its extension from here.
        /// </summary>
        public string Path { get; set; }
        #endregion

        #region "パブリックメソッド"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RealTimeTraceFileParser(RtmWaveInfo waveInfo,WrapTraceData traceData,WrapTraceDigitalDataArea traceDigitalData,WrapTraceDigitalGritchArea traceDigitalGritch)
        {
            // Path starts empty and is replaced by the first read or write. The reading methods
            // store into the four objects kept here and the writing methods take their values from
            // them.
            this.Path = "";
            this.rtmWave = waveInfo;
            this.traceData = traceData;
            this.traceDigitalData = traceDigitalData;
            this.traceDigitalGritch = traceDigitalGritch;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private RealTimeTraceFileParser()
        { }

        /// <summary>
        /// Readment
        /// </summary>
        public string[] Read(string path, TraceMode mode)
        {
            // Every element starts as an empty string so a caller can index all eleven bank fields
            // even when the extension matches no known layout, in which case this array is
            // returned unchanged.
            string[] returncode = null;
            string extention;
            returncode = new string[11];
            returncode[0] = "";
            returncode[1] = "";
            returncode[2] = "";
            returncode[3] = "";
            returncode[4] = "";
            returncode[5] = "";
            returncode[6] = "";
            returncode[7] = "";
            returncode[8] = "";
            returncode[9] = "";
            returncode[10] = "";
            // The extension is the last four characters, upper-cased, so "trace.csv" yields
            // ".CSV"; a path shorter than four characters throws before any file access.
            extention = path.Substring(path.Length - ExtentionLength, ExtentionLength).ToUpper();
            // The identifier comes from the mode argument, not from the extension, so an RT1 file
            // opened with TraceMode.HIM is checked against the historical identifier and rejected
            // by ReadRTX.
            switch (mode)
            {
                case TraceMode.RTM:
                    Identifier = IdentifierRTX;
                    break;
                case TraceMode.HIM:
                    Identifier = IdentifierHIX;
                    break;
                case TraceMode.TBM:
                    Identifier = IdentifierTBX;
                    break;
                default:
                    break;
            }

            // CSV files go to ReadCSV, which returns eleven empty strings because the CSV layout
            // carries no bank row.
            if (extention == ExtentionCSV)
            {
                returncode = ReadCSV(path);
            }
            else if (extention == ExtentionRTX)
            {
                returncode = ReadRTX(path, TraceMode.RTM, 0);
                if (returncode[0] == "err")
                {
                    returncode = ReadRTX(path, TraceMode.RTM, 18);
                }
                else if (returncode[0] == "true"){
                    returncode = ReadRTX(path, TraceMode.RTM, 19);
                }
            }
            else if (extention == ExtentionHTX)
            {
                // Same two-pass rule for historical traces, always read with TraceMode.HIM.
                returncode = ReadRTX(path, TraceMode.HIM, 0);
                if (returncode[0] == "err")
                {
                    returncode = ReadRTX(path, TraceMode.HIM, 18);
                }
                else if (returncode[0] == "true"){
                    returncode = ReadRTX(path, TraceMode.HIM, 19);
                }
            }
            else if (extention == ExtentionTBX)
            {
                // Same two-pass rule for traceback traces, always read with TraceMode.TBM.
                returncode = ReadRTX(path, TraceMode.TBM, 0);
                if (returncode[0] == "err")
                {
                    returncode = ReadRTX(path, TraceMode.TBM, 18);
                }
                else if (returncode[0] == "true"){
                    returncode = ReadRTX(path, TraceMode.TBM, 19);
                }
            }
            // Bank fields from the last ReadRTX pass, or empty strings for CSV files and for
            // extensions that match no layout.
            return returncode;

        }

        /// <summary>
        /// Write
        /// </summary>
        public int Write(string path, TraceMode mode, int startPos, int endPos, int cursolA, int cursolB, string[] data,int count,int size,string language,int autosave,string starttime,string triggertime,string fileinfo)
        {
            // Stays 0 for an extension that matches no layout. A CSV write gives 1 on success and
            // 0 on failure; an RTX write gives the written file's byte length or 0.
            int ret = 0;
            string extention;
            // Same four-character, upper-cased extension rule as Read.
            extention = path.Substring(path.Length - ExtentionLength, ExtentionLength).ToUpper();
            switch (mode)
            {
                case TraceMode.RTM:
                    Identifier = IdentifierRTX;
                    break;
                case TraceMode.HIM:
                    Identifier = IdentifierHIX;
                    break;
                case TraceMode.TBM:
                    Identifier = IdentifierTBX;
                    break;
                default:
                    break;
            }
            if (extention == ExtentionCSV)
            {
                // Language codes "us" and "zh" select English and Chinese labels; any other value,
                // null included, falls through to the Japanese writer.
                if (language == "us")
                {
                    ret = (EWriteCSV(path, cursolA, cursolB, data, starttime, triggertime, fileinfo)) ? 1 : 0;
                }
                else if (language == "zh")
                {
                    ret = (CWriteCSV(path, cursolA, cursolB, data, starttime, triggertime, fileinfo)) ? 1 : 0;
                }
                else
                {
                    ret = (WriteCSV(path, cursolA, cursolB, data, starttime, triggertime, fileinfo)) ? 1 : 0;
                }
            }
            else if (extention == ExtentionRTX)
            {
                // For RTX files the data array is taken as the bank field row, not as sample data.
                // Realtime writes pass count and autosave through unchanged.
                ret = WriteRTX(path, startPos, endPos, data, count, size, autosave,starttime,triggertime,fileinfo);
            }
            else if (extention == ExtentionHTX)
            {
                // Historical files never write from the auto-save buffer, because autosave is
                // forced to 0.
                ret = WriteRTX(path, startPos, endPos, data, count, size, 0, starttime, triggertime, fileinfo);
            }
            else if (extention == ExtentionTBX)
            {
                // Traceback files write the whole live range between startPos and endPos: count 0
                // removes the per-file row limit and autosave is 0.
                ret = WriteRTX(path, startPos, endPos, data, 0, 0, 0, starttime, triggertime, fileinfo);
            }
            return ret;
        }

        /// <summary>
        /// RT1/HT1/TB1ファイル読み込み処理
        /// 1行目: 識別子,トレース開始時刻,トリガ発生時刻。以降、タグ行の次の行から各部:
        /// BaseInfo(8項目) ChannelInfo(2項目) BankInfo(11項目) ChannelInfoAnalog(8行x11項目)
        /// ChannelInfoDigital(16行x7項目) WaveDisp(データ数,時間/div) WaveDispChannel(Ch行の次からY,X,振幅,目盛)
        /// WaveDispData(見出し行の次から 時刻,A-Ch1..8,デジタル) Comment(見出し行の次から)
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="mode">トレースモード</param>
        /// <param name="lineOffset">識別子行の位置</param>
        /// <returns>バンク情報(11項目)</returns>
        private string[] ReadRTX(string path, TraceMode mode, int lineOffset)
        {
            // Positions the bank row does not reach stay empty, so a bank row of five fields
            // leaves the last six results as "".
            string[] returncode = new string[11];
            for (int i = 0; i < returncode.Length; i++)
            {
                returncode[i] = "";
            }
            Path = path;
            // The whole file is loaded at once, and every section lookup below rescans this array
            // from its first line.
            string[] lines = System.IO.File.ReadAllLines(Path, Encoding.GetEncoding("Shift_JIS"));
            // Only the line at lineOffset is checked; its first field must equal Identifier
            // exactly, with no trimming or case folding.
            if (lines.Length <= lineOffset || lines[lineOffset].Split(',')[0] != Identifier)
            {
                throw new InvalidDataException(ReadErrorMsg);
            }

            // targetObj refers to the settings object itself, so each assignment below changes the
            // live settings at once, and a conversion error in a later section leaves earlier
            // sections already loaded.
            RTM_WAVEINF targetObj = rtmWave.m_stRtmWaveInf;
            string[] values = lines[lineOffset].Split(',');
            // Absent fields fall back to defaulttime, and a trigger field equal to nottime also
            // becomes defaulttime, reversing what WriteRTX writes for an untriggered trace.
            targetObj.Starttime = values.Length > 1 ? values[1] : defaulttime;
            targetObj.Triggertime = (values.Length > 2 && 0 != values[2].CompareTo(nottime)) ? values[2] : defaulttime;

            ReadBaseInfo(lines[SearchTag(BaseInfomationTag, lines) + 1]);
            ReadChannelInfo(lines[SearchTag(ChannelInfomationTag, lines) + 1]);
            // The bank row is kept as raw strings and copied into the result, cut to eleven fields
            // if the row is longer.
            string[] bank = ReadBankInfo(lines[SearchTag(BankInfomationTag, lines) + 1]);
            Array.Copy(bank, returncode, Math.Min(bank.Length, returncode.Length));
            // Channel counts must be loaded before ReadWaveDispChannel, which maps display columns
            // through nNumOfAnalogCh and nNumOfDigitalCh. The analog and digital tables always
            // hold 8 and 16 rows, whatever those counts are.
            ReadAnnalogChannelInfo(Section(lines, ChannelInfomationAnalogTag, 1, 8));
            ReadDigitalChannelInfo(Section(lines, ChannelInfomationDigitalTag, 1, 16));
            ReadWaveDisp(lines[SearchTag(WaveDispInfomationTag, lines) + 1]);
            // Offset 2 skips the "Ch" header row under the tag and takes the Y bias, X bias,
            // amplitude and scale rows; the three cursor rows after them are not read.
            ReadWaveDispChannel(Section(lines, WaveDispInfomationChannelTag, 2, 4));

            // ReadWaveDisp has just set Count from the file, so the buffers are sized for that
            // many samples, the channel buffer with four times Count.
            traceData.CreateChannelBuffer((int)traceData.Count * 4);
            traceDigitalData.CreateBuffer((int)traceData.Count);
            traceDigitalGritch.CreateBuffer((int)traceData.Count);

            // Plus 2 skips the column heading row. Exactly Count rows are read, so a file with
            // fewer data rows throws IndexOutOfRangeException; column 0, the time, is recomputed
            // on every write and ignored here.
            int start = SearchTag(WaveDispInfomationDataTag, lines) + 2;
            for (int i = 0; i < (int)traceData.Count; i++)
            {
                values = lines[start + i].Split(',');
                for (int ch = 0; ch < 8; ch++)
                {
                    // Columns 1 to 8 are analog channels 1 to 8 and column 9 is the packed digital
                    // word, matching the RTX writer. Convert.ToInt32 throws FormatException on an
                    // empty or non-numeric cell.
                    SetAnalog(ch, i, Convert.ToInt32(values[ch + 1]));
                }
                traceData.set_ChdData(i, Convert.ToInt32(values[9]));
            }

            // Plus 2 skips the tag and the comment label row. Every remaining line, blank ones
            // included, is rejoined with the platform newline, so multi-line text written by
            // WriteRTX comes back line for line.
            int comment = SearchTag(FileInfoTag, lines) + 2;
            List<string> info = new List<string>();
            for (int i = comment; i < lines.Length; i++)
            {
                info.Add(lines[i]);
            }
            targetObj.Fileinfo = string.Join(Environment.NewLine, info.ToArray());
            return returncode;
        }

        /// <summary>
        /// RT1/HT1/TB1ファイル書き込み処理 (レイアウトはReadRTXを参照)
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="startPos">保存開始位置</param>
        /// <param name="endPos">保存終了位置</param>
        /// <param name="bank">バンク情報</param>
        /// <param name="count">1ファイルの保存データ数(0:全て)</param>
        /// <param name="size">保存可能サイズ</param>
        /// <param name="autosave">自動保存(保存用バッファから保存)</param>
        /// <returns>書き込んだバイト数(0:失敗)</returns>
        private int WriteRTX(string path, int startPos, int endPos, string[] bank, int count, int size, int autosave, string starttime, string triggertime, string fileinfo)
        {
            // Sets Path, which is used both for the write and for the byte count returned at the
            // end.
            Path = path;
            RTM_WAVEINF targetObj = rtmWave.m_stRtmWaveInf;
            // Only autosave == 1 selects the auto-save data: Savecount then bounds the range and
            // the save accessors and indexer supply values, otherwise Count bounds it and the live
            // accessors are used.
            bool save = (autosave == 1);
            // The written range is [first, last). Example: startPos 100, endPos 5000, Count 3000
            // and count 1000 give last = min(5000, 3000) = 3000 and first = 100, then last =
            // min(3000, 1100) = 1100, so 1000 rows for samples 100 to 1099.
            int last = Math.Min(endPos, save ? traceData.Savecount : (int)traceData.Count);
            int first = Math.Max(0, startPos);
            if (count > 0)
            {
                last = Math.Min(last, first + count);
            }
            // A start at or beyond the end gives num 0: the file still has every section but no
            // sample rows, and reading it back sets Count to 0.
            int num = Math.Max(0, last - first);

            List<string> Contents = new List<string>();
            Contents.Add(string.Join(",", new string[] { Identifier, starttime,
                (0 == triggertime.CompareTo(defaulttime)) ? nottime : triggertime }));

            // Each section is a tag line, its data line or lines, then a blank separator. ReadRTX
            // reads at fixed offsets from each tag and never relies on the blank lines.
            Contents.Add(ToTag(BaseInfomationTag));
            // Eight fields in BaseInfoLine order; the last one is the autosave argument, which
            // ReadBaseInfo later loads into bySaveKind.
            Contents.Add(string.Join(",", new string[] { targetObj.INVModel, targetObj.nSamplingTime.ToString(),
                targetObj.nSamplingIndex.ToString(), targetObj.nHighSamplingTime.ToString(), targetObj.nHighSamplingIndex.ToString(),
                targetObj.nNumOfPreTrig.ToString(), targetObj.byTrgCondition.ToString(), autosave.ToString() }));
            Contents.Add("");

            Contents.Add(ToTag(ChannelInfomationTag));
            Contents.Add(targetObj.nNumOfAnalogCh.ToString() + "," + targetObj.nNumOfDigitalCh.ToString());
            Contents.Add("");

            // The bank row always has eleven fields: a null array, a short array or null entries
            // give empty strings, and entries past eleven are dropped.
            string[] bankValues = new string[11];
            for (int i = 0; i < bankValues.Length; i++)
            {
                bankValues[i] = (bank != null && i < bank.Length && bank[i] != null) ? bank[i] : "";
            }
            Contents.Add(ToTag(BankInfomationTag));
            Contents.Add(CreateBankInfo(bankValues));
            Contents.Add("");

            Contents.Add(ToTag(ChannelInfomationAnalogTag));
            // All eight analog rows are written whatever nNumOfAnalogCh is, numbered 1 to 8 in
            // column 0 and in AnalogChannelInfomation order. Fields are joined without quoting and
            // the reader splits on every comma, so a signal name must contain no comma for its row
            // to read back in place.
            for (int i = 0; i < 8; i++)
            {
                ANALOG_WAVEINF a = targetObj.astAnalogCh[i];
                Contents.Add(string.Join(",", new string[] { (i + 1).ToString(), a.nInvNo.ToString(), a.szWaveName,
                    a.byItem.ToString(), a.bDispFlg.ToString(), a.byFunc.ToString(), a.fLpf.ToString(), a.bTrgFlg.ToString(),
                    a.fTrgValue.ToString(), a.byTrgEdge.ToString(), a.isHighSampling.ToString() }));
            }
            Contents.Add("");

            Contents.Add(ToTag(ChannelInfomationDigitalTag));
            // The sixteen digital rows arrive as one newline-joined string; WriteAllLines writes
            // them as separate lines, which is what Section expects on reading.
            Contents.Add(CreateDigitalChannelInfo());
            Contents.Add("");

            Contents.Add(ToTag(WaveDispInfomationTag));
            // The count written is num, the rows actually saved here, not traceData.Count, so a
            // reader sizes its buffers for exactly the rows that follow.
            Contents.Add(num.ToString() + "," + rtmWave.getGraphPosInf().byGraphTime.ToString());
            Contents.Add("");

            Contents.Add(ToTag(WaveDispInfomationChannelTag));
            // Cursor rows are built for positions 0 and 0, so with one to four analog channels the
            // difference row is all zeros; ReadRTX reads only the four rows before them.
            Contents.Add(CreateWaveDispChannel(0, 0));
            Contents.Add("");

            Contents.Add(ToTag(WaveDispInfomationDataTag));
            // Column heading row; ReadRTX skips it by starting two lines after the tag.
            Contents.Add("Time,A-Ch1,A-Ch2,A-Ch3,A-Ch4,A-Ch5,A-Ch6,A-Ch7,A-Ch8,D-Ch");
            for (int i = first; i < last; i++)
            {
                List<string> row = new List<string>();
                // Time restarts at zero for each written range: nSamplingTime × (i − first) with
                // three decimals, so with a sampling time of 0.5 the row for first + 3 reads
                // 1.500.
                row.Add((targetObj.nSamplingTime * (i - first)).ToString("0.000"));
                for (int ch = 0; ch < 8; ch++)
                {
                    row.Add(GetAnalog(ch, i, save).ToString());
                }
                // The digital word comes from the indexer of traceData in auto-save mode and from
                // get_ChdData otherwise.
                row.Add((save ? traceData[i] : traceData.get_ChdData(i)).ToString());
                Contents.Add(string.Join(",", row.ToArray()));
            }
            Contents.Add("");

            Contents.Add(ToTag(FileInfoTag));
            // The comment label row is always the Japanese one; ReadRTX skips it by position, not
            // by its text.
            Contents.Add(CreateFileHeader());
            Contents.Add(CreateFileInfo(fileinfo));

            // On success the return is the file's size in bytes. Any exception thrown by
            // WriteAllLines, such as for a locked or invalid path, yields 0 and is not rethrown.
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");
            try
            {
                System.IO.File.WriteAllLines(Path, Contents.ToArray(), encoding);
            }
            catch (System.Exception)
            {
                return 0;
            }
            return (int)new FileInfo(Path).Length;
        }

        // タグ行からoffset行目以降のcount行
        private string[] Section(string[] lines, string tag, int offset, int count)
        {
            string[] section = new string[count];
            Array.Copy(lines, SearchTag(tag, lines) + offset, section, 0, count);
            return section;
        }

        private int GetAnalog(int ch, int i, bool save)
        {
            // Channels 0 to 6 map to Ch1 to Ch7 and any other value, negative ones included,
            // reaches Ch8; save picks the saved copy over live data.
            switch (ch)
            {
                case 0: return save ? traceData.get_Ch1SaveData(i) : traceData.get_Ch1Data(i);
                case 1: return save ? traceData.get_Ch2SaveData(i) : traceData.get_Ch2Data(i);
                case 2: return save ? traceData.get_Ch3SaveData(i) : traceData.get_Ch3Data(i);
                case 3: return save ? traceData.get_Ch4SaveData(i) : traceData.get_Ch4Data(i);
                case 4: return save ? traceData.get_Ch5SaveData(i) : traceData.get_Ch5Data(i);
                case 5: return save ? traceData.get_Ch6SaveData(i) : traceData.get_Ch6Data(i);
                case 6: return save ? traceData.get_Ch7SaveData(i) : traceData.get_Ch7Data(i);
                default: return save ? traceData.get_Ch8SaveData(i) : traceData.get_Ch8Data(i);
            }
        }

        private void SetAnalog(int ch, int i, int value)
        {
            // Same channel mapping as GetAnalog, but only the live buffers are written, so loaded
            // samples never reach the save buffers.
            switch (ch)
            {
                case 0: traceData.set_Ch1Data(i, value); break;
                case 1: traceData.set_Ch2Data(i, value); break;
                case 2: traceData.set_Ch3Data(i, value); break;
                case 3: traceData.set_Ch4Data(i, value); break;
                case 4: traceData.set_Ch5Data(i, value); break;
                case 5: traceData.set_Ch6Data(i, value); break;
                case 6: traceData.set_Ch7Data(i, value); break;
                default: traceData.set_Ch8Data(i, value); break;
            }
        }

        /// <summary>
        /// 1行目ファイルチェック
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool EqualTraceFile(String path,TraceMode mode)
        {
            string[] lines = null;
            bool bresult = false;
            // ファイル読み込み
            try 
            {
                // Any failure to read the file, such as an absent file or a denied path, reports
                // false instead of throwing.
                lines = System.IO.File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS"));
            }
            catch
            {
                return false;
            }
            
            switch (mode)
            {
                case TraceMode.RTM:
                    if (lines.Length > 0 && lines[0].StartsWith(IdentifierRTX, StringComparison.Ordinal))
                    {
                        bresult = true;
                    }
                    break;
                case TraceMode.HIM:
                    if (lines.Length > 0 && lines[0].StartsWith(IdentifierHIX, StringComparison.Ordinal))
                    {
                        bresult = true;
                    }
                    break;
                case TraceMode.TBM:
                    if (lines.Length > 0 && lines[0].StartsWith(IdentifierTBX, StringComparison.Ordinal))
                    {
                        bresult = true;
                    }
                    break;
            }
            
            lines = null;
            return bresult;
        }

        /// <summary>
        /// 1行目ファイルチェック
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool IsCorrect(string line)
        {
            string extention;
            string[] values = null;
            
            // The extension comes from the Path property set by the last read or write, not from
            // the line argument; anything but .CSV, in any case, fails before the line is
            // examined.
            extention = System.IO.Path.GetExtension(Path);
            extention = extention.ToUpper();
            if (extention != ExtentionCSV)
            {
                return false;
            }
            // Split always returns at least one element, so the result turns on whether field 0
            // equals the current Identifier exactly.
            values = line.Split(',');
            if (values.Length <= 0 || values[0] != Identifier)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// base
        /// </summary>
        /// <param name="line"></param>
        private void ReadBaseInfo(string line)
        {
            string[] values = null;
            // Fields are indexed through BaseInfoLine, so the row needs all eight of them or
            // IndexOutOfRangeException is thrown.
            values = line.Split(',');
            RTM_WAVEINF targetObj = rtmWave.m_stRtmWaveInf;
            targetObj.INVModel = Convert.ToString(values[(int)BaseInfoLine.InvModel]);
            targetObj.nSamplingTime = Convert.ToDouble(values[(int)BaseInfoLine.SamplingTime]);
            // The sampling index passes through a double and truncates toward zero, so "3.7"
            // becomes 3. The high-speed index, pre-trigger count and later fields must be plain
            // integers within range, or Convert throws FormatException or OverflowException.
            targetObj.nSamplingIndex = (int)Convert.ToDouble(values[(int)BaseInfoLine.SamplingIndex]);
            targetObj.nHighSamplingTime = Convert.ToDouble(values[(int)BaseInfoLine.HighSamplingTime]);
            targetObj.nHighSamplingIndex = Convert.ToInt16(values[(int)BaseInfoLine.HighSamplingIndex]);
            targetObj.nNumOfPreTrig = Convert.ToInt16(values[(int)BaseInfoLine.PreTriggerPosition]);
            targetObj.byTrgCondition = Convert.ToByte(values[(int)BaseInfoLine.TriggerCondition]);
            targetObj.bySaveKind = Convert.ToByte(values[(int)BaseInfoLine.SaveFileFlg]);
        }

        /// <summary>
        /// base
        /// </summary>
        /// <param name="line"></param>
        private void ReadChannelInfo(string line)
        {

            string[] values = null;
            // The two counts are taken from the NumOfChannel columns; any Int16 is accepted here,
            // and later code compares display columns against these values.
            values = line.Split(',');
            RTM_WAVEINF targetObj = rtmWave.m_stRtmWaveInf;
            targetObj.nNumOfAnalogCh = Convert.ToInt16(values[(int)NumOfChannel.Analog]);
            targetObj.nNumOfDigitalCh = Convert.ToInt16(values[(int)NumOfChannel.Digital]);
        }

        /// <summary>
        /// base
        /// </summary>
        /// <param name="line"></param>
        private string[] ReadBankInfo(string line)
        {
            // No field count is enforced; ReadRTX copies at most eleven of the returned fields
            // into its result.
            return line.Split(',');
        }

        /// <summary>
        /// Analog Ch
        /// </summary>
        /// <param name="line"></param>
        private void ReadAnnalogChannelInfo(string[] lines)
        {
            string[] values = null;
            ANALOG_WAVEINF targetObj = null;
            // Reads exactly eight rows, one per astAnalogCh slot, ignoring the numbered column 0;
            // each row needs at least eleven fields, up to HighSampling.
            for (int i = 0; i < 8; i++)
            {
                values = lines[i].Split(',');
                targetObj = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                // Assignments go straight into the channel object held in the array, so a
                // conversion error midway leaves earlier rows and fields already changed.
                targetObj.nInvNo = Convert.ToInt16(values[(int)AnalogChannelInfomation.TargetInverter]);
                targetObj.szWaveName = values[(int)AnalogChannelInfomation.SignalName];
                targetObj.byItem = Convert.ToByte(values[(int)AnalogChannelInfomation.SignalIndex]);
                targetObj.bDispFlg = Convert.ToByte(values[(int)AnalogChannelInfomation.Visible]);
                targetObj.byFunc = Convert.ToByte(values[(int)AnalogChannelInfomation.FilterFlg]);
                // The filter time constant goes through double then float, while the trigger level
                // is read directly with Convert.ToSingle.
                targetObj.fLpf = (float)Convert.ToDouble(values[(int)AnalogChannelInfomation.Lpf]);
                targetObj.bTrgFlg = Convert.ToByte(values[(int)AnalogChannelInfomation.TriggerFlg]);
                targetObj.fTrgValue = Convert.ToSingle(values[(int)AnalogChannelInfomation.TriggerLevel]);
                targetObj.byTrgEdge = Convert.ToByte(values[(int)AnalogChannelInfomation.TriggerEdge]);
                targetObj.isHighSampling = Convert.ToByte(values[(int)AnalogChannelInfomation.HighSampling]);
            }

        }

        /// <summary>
        /// Analog Ch
        /// </summary>
        /// <param name="line"></param>
        private void ReadDigitalChannelInfo(string[] lines)
        {
            string[] values = null;
            DIGITAL_WAVEINF targetObj = null;
            // Sixteen rows, one per astDigitalCh slot. The SignalBlock column fills szWaveName,
            // matching CreateDigitalChannelInfo, which writes the wave name in that position.
            for (int i = 0; i < 16; i++)
            {
                values = lines[i].Split(',');
                targetObj = rtmWave.m_stRtmWaveInf.astDigitalCh[i];
                targetObj.nInvNo = Convert.ToInt16(values[(int)DigitalChannelInfomation.TargetInverter]);
                targetObj.szWaveName = values[(int)DigitalChannelInfomation.SignalBlock];
                targetObj.byBlock = Convert.ToByte(values[(int)DigitalChannelInfomation.SelectBlock]);
                targetObj.byItem = Convert.ToByte(values[(int)DigitalChannelInfomation.SelectSignal]);
                targetObj.bDispFlg = Convert.ToByte(values[(int)DigitalChannelInfomation.Visible]);
                // the trigger setting column holds the edge (0: not used), as the writer puts it
                targetObj.byTrgEdge = Convert.ToByte(values[(int)DigitalChannelInfomation.TriggerFlg]);
                targetObj.bTrgFlg = (targetObj.byTrgEdge != 0) ? 1 : 0;
            }
        }

        /// <summary>
        /// Wave
        /// </summary>
        /// <param name="line"></param>
        private void ReadWaveDisp(string line)
        {
            string[] values = null;
            values = line.Split(',');
            GRAPH_POSITIONINF targetObj = rtmWave.getGraphPosInf();
            // Sets the sample count that sizes the buffers and bounds the data row loop in
            // ReadRTX; a negative or non-numeric value throws from Convert.ToUInt32, and the time
            // per grid division must fit in a byte.
            traceData.Count = Convert.ToUInt32(values[(int)WaveDisp.NumOfData]);
            targetObj.byGraphTime = Convert.ToByte(values[(int)WaveDisp.TimePerGrid]);
        }

        /// <summary>
        /// Wave
        /// </summary>
        /// <param name="line"></param>
        private void ReadWaveDispChannel(string[] lines)
        {

            string[] values = null;
            GRAPH_POSITIONINF targetObj = null;

            // Each of the four rows has a label in column 0 followed by up to eight display
            // columns, and display column i is read from field i + 1.
            targetObj = rtmWave.getGraphPosInf();

            //Y - axis 
            string ValuesWaveDispChannelBias = lines[0];
            values = ValuesWaveDispChannelBias.Split(',');
            int ofs = 0;
            int cnt = 0;
            // Display columns map into the display arrays with analog channels at their own index
            // and digital channel k at 8 + k. Example with 2 analog and 3 digital channels:
            // columns 0 and 1 go to slots 0 and 1, columns 2, 3 and 4 to slots 8, 9 and 10, and
            // columns 5 to 7 are skipped, so their fields may be absent.
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    ofs = i;
                }
                else if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    cnt = i - rtmWave.m_stRtmWaveInf.nNumOfAnalogCh;
                    ofs = cnt + 8;
                }
                else
                {
                    continue;
                }
                targetObj.nChYBias[ofs] = Convert.ToInt16(values[i + 1]);
            }
            ofs = 0;
            
            //X - axis 
            string ValuesWaveDispChannelXBias = lines[1];
            string[] TempValuesWaveDispChannelXBias;
            TempValuesWaveDispChannelXBias = ValuesWaveDispChannelXBias.Split(',');
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    ofs = i;
                }
                else if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    cnt = i - rtmWave.m_stRtmWaveInf.nNumOfAnalogCh;
                    ofs = cnt + 8;
                }
                else
                {
                    continue;
                }
                // X bias is parsed as a signed 16-bit value and then cast to unsigned, so under
                // default unchecked arithmetic "-1" is stored as 65535, while "40000" throws
                // OverflowException in the parse.
                targetObj.nChXBias[ofs] = (ushort)Convert.ToInt16(TempValuesWaveDispChannelXBias[i + 1]);
            }
            ofs = 0;

            //Single Amplitude
            string ValuesWaveDispChannelScaleBias = lines[2];
            string[] TempValuesWaveDispChannelScaleBias;
            TempValuesWaveDispChannelScaleBias = ValuesWaveDispChannelScaleBias.Split(',');
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    ofs = i;
                }
                else if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    cnt = i - rtmWave.m_stRtmWaveInf.nNumOfAnalogCh;
                    ofs = cnt + 8;
                }
                else
                {
                    continue;
                }
                // This third row goes into nChZoom, the array CreateWaveDispChannel writes in its
                // amplitude row, parsed as a double and narrowed to float.
                targetObj.nChZoom[ofs] = (float)Convert.ToDouble(TempValuesWaveDispChannelScaleBias[i + 1]);
            }
            ofs = 0;

            //Amplitude
            string ValuesWaveDispChannelZoom = lines[3];
            string[] TempValuesWaveDispChannelZoom;
            TempValuesWaveDispChannelZoom = ValuesWaveDispChannelZoom.Split(',');
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    ofs = i;
                }
                else if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    cnt = i - rtmWave.m_stRtmWaveInf.nNumOfAnalogCh;
                    ofs = cnt + 8;
                }
                else
                {
                    continue;
                }
                // The fourth row goes into fChScale: the text is parsed as a float, truncated to
                // an unsigned integer and cut to its low 16 bits, so "12.9" becomes 12 and "70000"
                // becomes 70000 − 65536 = 4464.
                targetObj.fChScale[ofs] = (ushort)((uint)(double)Convert.ToSingle(TempValuesWaveDispChannelZoom[i + 1]) & 0xFFFF);
            }
        }

        /// <summary>
        /// Wave
        /// </summary>
        /// <param name="line"></param>
        private void ReadWaveData(string[] lines,int startIndex,int indexFileinfo)
        {
            int offset;
            string[] values = null;
            string line = null;

            offset = indexFileinfo - startIndex -1;

            for (int index = 0; index < offset; index++)
            {
                line = lines[index + startIndex];
                values = line.Split(',');

                // The column layout depends on the analog count and mirrors CreateWaveData: analog
                // columns come first and the cells after them are single digital bits packed into
                // ChdData, bit 0 first. Example with two analog channels and the row
                // "0.000,10,20,1,0,1,0,0,1": Ch1 = 10, Ch2 = 20, and bits 0, 2 and 5 set give
                // ChdData = 1 + 4 + 32 = 37.
                if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 1)
                {
                    // One analog column leaves seven bit cells for bits 0 to 6; bit 7 is ORed with
                    // 0 and so stays clear.
                    traceData.set_Ch1Data(index, Convert.ToInt32(values[1]));
                    traceData.set_ChdData(index, Convert.ToInt32(values[2]));	//1
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[3]) << 1);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[4]) << 2);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[5]) << 3);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[6]) << 4);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[7]) << 5);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[8]) << 6);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(0) << 7);
                }
                else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 2)
                {
                    // Two analog columns leave six bit cells for bits 0 to 5; bits 6 and 7 stay
                    // clear.
                    traceData.set_Ch1Data(index, Convert.ToInt32(values[1]));
                    traceData.set_Ch2Data(index, Convert.ToInt32(values[2]));
                    traceData.set_ChdData(index, Convert.ToInt32(values[3]));	//1
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[4]) << 1);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[5]) << 2);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[6]) << 3);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[7]) << 4);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[8]) << 5);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(0) << 6);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(0) << 7);
                }
                else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 3)
                {
                    // Three analog columns leave five bit cells for bits 0 to 4; bits 5 to 7 stay
                    // clear.
                    traceData.set_Ch1Data(index, Convert.ToInt32(values[1]));
                    traceData.set_Ch2Data(index, Convert.ToInt32(values[2]));
                    traceData.set_Ch3Data(index, Convert.ToInt32(values[3]));
                    traceData.set_ChdData(index, Convert.ToInt32(values[4]));	//1
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[5]) << 1);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[6]) << 2);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[7]) << 3);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[8]) << 4);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(0) << 5);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(0) << 6);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(0) << 7);
                }
                else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 4)
                {
                    // With four analog columns there are no bit cells, and ChdData is not written
                    // for these rows.
                    traceData.set_Ch1Data(index, Convert.ToInt32(values[1]));
                    traceData.set_Ch2Data(index, Convert.ToInt32(values[2]));
                    traceData.set_Ch3Data(index, Convert.ToInt32(values[3]));
                    traceData.set_Ch4Data(index, Convert.ToInt32(values[4]));
                }
                else
                {
                    // Any other analog count, 0 and counts above 4 included, reads columns 1 to 8
                    // as bits 0 to 7 and loads no analog samples.
                    traceData.set_ChdData(index, Convert.ToInt32(values[1]));	//1
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[2]) << 1);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[3]) << 2);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[4]) << 3);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[5]) << 4);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[6]) << 5);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[7]) << 6);
                    traceData.set_ChdData(index, traceData.get_ChdData(index) | Convert.ToInt32(values[8]) << 7);
                }
            }
        }

        /// <summary>
        /// CSVファイル読み込み処理
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string[] ReadCSV(string path)
        {
            string[] readdata;
            int line;
            string[] returncode = null;
            Path = path;
            // The eleven strings stay empty and are returned unchanged, so Read always gives blank
            // bank fields for a CSV file.
            returncode = new string[11];
            returncode[0] = "";
            returncode[1] = "";
            returncode[2] = "";
            returncode[3] = "";
            returncode[4] = "";
            returncode[5] = "";
            returncode[6] = "";
            returncode[7] = "";
            returncode[8] = "";
            returncode[9] = "";
            returncode[10] = "";
            // ファイル読み込み
            readdata = System.IO.File.ReadAllLines(Path, Encoding.GetEncoding("Shift_JIS"));

            // Lines are addressed by absolute number, matching the row sequence WriteCSV and its
            // language variants produce. No identifier or tag is checked, so a file in another
            // layout is parsed at the same positions until a field fails to convert.
            RTM_WAVEINF targetObj = rtmWave.m_stRtmWaveInf;
            string[] values = readdata[0].Split(',');
            targetObj.Starttime = values[2];
            if (0 == values[4].CompareTo(nottime))
            {
                targetObj.Triggertime = defaulttime;
            }
            else
            {
                targetObj.Triggertime = values[4];
            }
            values = readdata[2].Split(',');
            targetObj.nSamplingTime = Convert.ToDouble(values[1]);
            values = readdata[3].Split(',');
            targetObj.nNumOfPreTrig = Convert.ToInt16(values[1]);
            values = readdata[4].Split(',');
            targetObj.byTrgCondition = Convert.ToByte(values[1]);
            values = readdata[5].Split(',');
            targetObj.bySaveKind = Convert.ToByte(values[1]);
            values = readdata[8].Split(',');
            targetObj.nNumOfAnalogCh = Convert.ToInt16(values[1]);
            values = readdata[9].Split(',');
            targetObj.nNumOfDigitalCh = Convert.ToInt16(values[1]);
            string[] bmodel_values = readdata[14].Split(',');
            string[] btype_values = readdata[15].Split(',');
            string[] bname_values = readdata[16].Split(',');
            string[] bitem_values = readdata[17].Split(',');
            string[] bdisp_values = readdata[18].Split(',');
            string[] bfilter_values = readdata[19].Split(',');
            string[] bdick_values = readdata[20].Split(',');
            string[] bltrig_values = readdata[21].Split(',');
            string[] bpoint_values = readdata[22].Split(',');
            string[] bpichi_values = readdata[23].Split(',');
            // Display column i belongs to analog channel i while i < nNumOfAnalogCh, then to
            // digital channel i − nNumOfAnalogCh, and columns past both counts are ignored. With 3
            // analog and 2 digital channels, columns 3 and 4 fill astDigitalCh[0] and
            // astDigitalCh[1].
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    ANALOG_WAVEINF target = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    // Analog channels take filter, time constant and trigger level as well; the
                    // high-speed flag is not in this layout and is left as it was.
                    target.nInvNo = Convert.ToInt16(bmodel_values[i + 1]);
                    target.szWaveName = bname_values[i + 1];
                    target.byItem = Convert.ToByte(bitem_values[i + 1]);
                    target.bDispFlg = Convert.ToByte(bdisp_values[i + 1]);
                    target.byFunc = Convert.ToByte(bfilter_values[i + 1]);
                    target.fLpf = (float)Convert.ToDouble(bdick_values[i + 1]);
                    target.bTrgFlg = Convert.ToByte(bltrig_values[i + 1]);
                    target.fTrgValue = Convert.ToSingle(bpoint_values[i + 1]);
                    target.byTrgEdge = Convert.ToByte(bpichi_values[i + 1]);
                }
                else if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    DIGITAL_WAVEINF target = rtmWave.m_stRtmWaveInf.astDigitalCh[i - rtmWave.m_stRtmWaveInf.nNumOfAnalogCh];
                    // Digital channels take their block from the signal block row and skip the
                    // analog-only rows, whose cells the writers leave empty.
                    target.nInvNo = Convert.ToInt16(bmodel_values[i + 1]);
                    target.szWaveName = bname_values[i + 1];
                    target.byBlock = Convert.ToByte(btype_values[i + 1]);
                    target.byItem = Convert.ToByte(bitem_values[i + 1]);
                    target.bDispFlg = Convert.ToByte(bdisp_values[i + 1]);
                    target.bTrgFlg = Convert.ToByte(bltrig_values[i + 1]);
                    target.byTrgEdge = Convert.ToByte(bpichi_values[i + 1]);
                }
                else
                {
                    continue;
                }
            }
            // トレースデータ
            
            values = readdata[26].Split(',');
            // The sample count passes through Int16 before becoming unsigned, so it must be at
            // most 32767 or OverflowException is thrown.
            traceData.Count = (uint)Convert.ToInt16(values[1]);
            values = readdata[27].Split(',');
            GRAPH_POSITIONINF targetObj1 = rtmWave.getGraphPosInf();
            targetObj1.byGraphTime = Convert.ToByte(values[1]);


            string[] ValuesDispChanel = new string[24];
            int index = 31;
            Array.Copy(readdata, index, ValuesDispChanel, 0,4);
            ReadWaveDispChannel(ValuesDispChanel);

            traceData.CreateChannelBuffer((int)traceData.Count * 4);
            traceDigitalData.CreateBuffer((int)traceData.Count);
            traceDigitalGritch.CreateBuffer((int)traceData.Count);

            index = 41;
            // Wave　Data
            line = SearchTag(FileInfoTag, readdata);
            ReadWaveData(readdata, index, line);

            // Plus 2 skips the tag and the comment label; the remaining lines are joined with the
            // platform newline, giving an empty string when none follow.
            line = line + 2;
            string value = "";
            int cnt = 0;
            for (int i = line; i < readdata.Length; i++)
            {
                if (cnt == 0)
                {
                    value = readdata[i].ToString();
                }
                else
                {
                    value = value + Environment.NewLine + readdata[i].ToString();
                }
                cnt = cnt + 1;
            }
            targetObj.Fileinfo = value;

            return returncode;
        }

        /// <summary>
        /// CSVファイル書き込み処理
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool WriteCSV(string path, int cursolA, int cursolB, string[] data, string starttime, string triggertime, string fileinfo)
        {
            List<string> Contents = null;
            Path = path;
            // Rows are added in exactly the order ReadCSV addresses by absolute line number, so
            // adding, removing or reordering any row here shifts every later position ReadCSV
            // reads.
            Contents = new List<string>();

            //ヘッダ
            Contents.Add(CreateHeader(starttime, triggertime));

            //ベース情報部
            Contents.Add(ToTag(BaseInfomationTag));
            Contents.Add(CreateBaseInfo(Contents));
            Contents.Add("");
            

            //チャンネル情報部
            Contents.Add(ToTag(ChannelInfomationTag));
            Contents.Add(CreateChannelInfo(Contents));
            Contents.Add("");
            // The channel table reuses the ChannelInfo tag, so the tag appears twice; ReadCSV does
            // not search for it, and SearchTag would find only the first.
            Contents.Add(ToTag(ChannelInfomationTag));
            Contents.Add(CreateAnnalogChannelInfo(Contents));
            Contents.Add("");

            //波形表示情報部
            Contents.Add(ToTag(WaveDispInfomationTag));
            Contents.Add(CreateWaveDisp(Contents));
            Contents.Add("");
            Contents.Add(ToTag(WaveDispInfomationChannelTag));
            // CreateWaveDispChannel returns eight rows in one newline-joined string, which
            // WriteAllLines writes as eight file lines, the count ReadCSV's fixed line numbers
            // depend on.
            Contents.Add(CreateWaveDispChannel(cursolA,cursolB));
            Contents.Add("");

            //波形データ
            Contents.Add(ToTag(WaveDispInfomationDataTag));
            // CreateWaveData builds its rows from traceData.Count, so the whole live buffer is
            // written, with no start or end limits.
            Contents.Add(CreateWaveData(data));
            Contents.Add("");

            //ファイル情報
            Contents.Add(ToTag(FileInfoTag));
            Contents.Add(CreateFileHeader());
            Contents.Add(CreateFileInfo(fileinfo));
            
            // ファイル書き込み
            try
            {
                // Japanese text is encoded as Shift_JIS; any exception during the write yields
                // false and nothing is rethrown.
                System.IO.File.WriteAllLines(Path, Contents.ToArray(), Encoding.GetEncoding("Shift_JIS"));
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// CSVファイル書き込み処理
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool EWriteCSV(string path, int cursolA, int cursolB, string[] data, string starttime, string triggertime, string fileinfo)
        {
            List<string> Contents = null;
            Path = path;
            // Same row sequence as WriteCSV with English labels, so ReadCSV's fixed line numbers
            // apply to this output too; only column-0 labels and the header and comment labels
            // differ.
            Contents = new List<string>();

            //ヘッダ
            Contents.Add(ECreateHeader(starttime,triggertime));

            //ベース情報部
            Contents.Add(ToTag(BaseInfomationTag));
            Contents.Add(ECreateBaseInfo(Contents));
            Contents.Add("");


            //チャンネル情報部
            Contents.Add(ToTag(ChannelInfomationTag));
            Contents.Add(ECreateChannelInfo(Contents));
            Contents.Add("");
            Contents.Add(ToTag(ChannelInfomationTag));
            Contents.Add(ECreateAnnalogChannelInfo(Contents));
            Contents.Add("");

            //波形表示情報部
            Contents.Add(ToTag(WaveDispInfomationTag));
            Contents.Add(ECreateWaveDisp(Contents));
            Contents.Add("");
            Contents.Add(ToTag(WaveDispInfomationChannelTag));
            Contents.Add(ECreateWaveDispChannel(cursolA, cursolB));
            Contents.Add("");

            //波形データ
            Contents.Add(ToTag(WaveDispInfomationDataTag));
            Contents.Add(CreateWaveData(data));
            Contents.Add("");

            //ファイル情報
            Contents.Add(ToTag(FileInfoTag));
            Contents.Add(ECreateFileHeader());
            Contents.Add(ECreateFileInfo(fileinfo));

            // ファイル書き込み
            try
            {
                // Also Shift_JIS, the encoding ReadCSV decodes with.
                System.IO.File.WriteAllLines(Path, Contents.ToArray(), Encoding.GetEncoding("Shift_JIS"));
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// CSVファイル書き込み処理
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool CWriteCSV(string path, int cursolA, int cursolB, string[] data, string starttime, string triggertime, string fileinfo)
        {
            List<string> Contents = null;
            Path = path;
            // Same row sequence as WriteCSV with Chinese labels.
            Contents = new List<string>();

            //ヘッダ
            Contents.Add(CCreateHeader(starttime, triggertime));

            //ベース情報部
            Contents.Add(ToTag(BaseInfomationTag));
            Contents.Add(CCreateBaseInfo(Contents));
            Contents.Add("");
            

            //チャンネル情報部
            Contents.Add(ToTag(ChannelInfomationTag));
            Contents.Add(CCreateChannelInfo(Contents));
            Contents.Add("");
            Contents.Add(ToTag(ChannelInfomationTag));
            Contents.Add(CCreateAnnalogChannelInfo(Contents));
            Contents.Add("");

            //波形表示情報部
            Contents.Add(ToTag(WaveDispInfomationTag));
            Contents.Add(CCreateWaveDisp(Contents));
            Contents.Add("");
            Contents.Add(ToTag(WaveDispInfomationChannelTag));
            Contents.Add(CCreateWaveDispChannel(cursolA, cursolB));
            Contents.Add("");

            //波形データ
            Contents.Add(ToTag(WaveDispInfomationDataTag));
            Contents.Add(CreateWaveData(data));
            Contents.Add("");

            //ファイル情報
            Contents.Add(ToTag(FileInfoTag));
            Contents.Add(CCreateFileHeader());
            Contents.Add(CCreateFileInfo(fileinfo));

            // ファイル書き込み
            try
            {
                // This writer encodes as UTF-8, while the Japanese and English writers use
                // Shift_JIS.
                System.IO.File.WriteAllLines(Path, Contents.ToArray(), Encoding.GetEncoding("UTF-8"));
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ヘッダ作成
        /// </summary>
        /// <returns></returns>
        private string CreateHeader(string starttime, string triggertime)
        {
            // Five fields: identifier, start label, start time, trigger label and trigger time.
            // ReadCSV reads fields 2 and 4, so the label positions must stay where they are.
            List<string> values = null;
            values = new List<string>();
            values.Add(Identifier);
            values.Add("トレース開始時刻");
            values.Add(starttime);
            values.Add("トリガ発生時刻");
            // A trigger time equal to defaulttime is written as nottime, which ReadCSV maps back
            // to defaulttime.
            if (0 == triggertime.CompareTo(defaulttime))
            {
                values.Add(nottime);
            }
            else
            {
                values.Add(triggertime);
            }
            return string.Join(",", values.ToArray());
        }
        /// <summary>
        /// English form of CreateHeader with the same five-field layout; only the two label fields
        /// differ.
        /// </summary>
        private string ECreateHeader(string starttime, string triggertime)
        {
            List<string> values = null;
            values = new List<string>();
            values.Add(Identifier);
            values.Add("Trace start time");
            values.Add(starttime);
            values.Add("Trigger generation time");
            if (0 == triggertime.CompareTo(defaulttime))
            {
                values.Add(nottime);
            }
            else
            {
                values.Add(triggertime);
            }
            return string.Join(",", values.ToArray());
        }
        /// <summary>
        /// Chinese form of the same five-field header.
        /// </summary>
        private string CCreateHeader(string starttime, string triggertime)
        {
            List<string> values = null;
            values = new List<string>();
            values.Add(Identifier);
            values.Add("追踪开始时间");
            values.Add(starttime);
            values.Add("触发发生时间");
            if (0 == triggertime.CompareTo(defaulttime))
            {
                values.Add(nottime);
            }
            else
            {
                values.Add(triggertime);
            }
            return string.Join(",", values.ToArray());
        }

        /// <summary>
        /// ベース情報部作成
        /// </summary>
        /// <returns></returns>
        private string CreateBaseInfo(List<string> contents)
        {
            List<string> values = null;
            RTM_WAVEINF targetObj = null;
            values = new List<string>();
            // Adds three label,value rows directly to contents and returns the fourth, so the
            // caller's own Add must run after this call for the rows to be in order.
            targetObj = rtmWave.m_stRtmWaveInf;
            //  サンプリング
            values.Add(SamplingTime);
            values.Add(targetObj.nSamplingTime.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            // プリトリガ
            values.Add(PretriggerTime);
            values.Add(targetObj.nNumOfPreTrig.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(ConditionsOfTrigger);
            values.Add(targetObj.byTrgCondition.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(AutoSave);
            values.Add(targetObj.bySaveKind.ToString());
            return string.Join(",", values.ToArray());

        }

        /// <summary>
        /// ベース情報部作成
        /// </summary>
        /// <returns></returns>
        private string ECreateBaseInfo(List<string> contents)
        {
            List<string> values = null;
            RTM_WAVEINF targetObj = null;
            values = new List<string>();
            // Same four rows as CreateBaseInfo, with English labels.
            targetObj = rtmWave.m_stRtmWaveInf;
            //  サンプリング
            values.Add(ESamplingTime);
            values.Add(targetObj.nSamplingTime.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            // プリトリガ
            values.Add(EPretriggerTime);
            values.Add(targetObj.nNumOfPreTrig.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(EConditionsOfTrigger);
            values.Add(targetObj.byTrgCondition.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(EAutoSave);
            values.Add(targetObj.bySaveKind.ToString());
            return string.Join(",", values.ToArray());

        }

        /// <summary>
        /// ベース情報部作成
        /// </summary>
        /// <returns></returns>
        private string CCreateBaseInfo(List<string> contents)
        {
            List<string> values = null;
            RTM_WAVEINF targetObj = null;
            values = new List<string>();
            // Same four rows as CreateBaseInfo, with Chinese labels.
            targetObj = rtmWave.m_stRtmWaveInf;
            //  サンプリング
            values.Add(CSamplingTime);
            values.Add(targetObj.nSamplingTime.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            // プリトリガ
            values.Add(CPretriggerTime);
            values.Add(targetObj.nNumOfPreTrig.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(CConditionsOfTrigger);
            values.Add(targetObj.byTrgCondition.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(CAutoSave);
            values.Add(targetObj.bySaveKind.ToString());
            return string.Join(",", values.ToArray());

        }

        /// <summary>
        /// チャンネル情報部作成
        /// </summary>
        /// <returns></returns>
        private string CreateChannelInfo(List<string> contents)
        {
            List<string> values = null;
            RTM_WAVEINF targetObj = null;
            values = new List<string>();
            targetObj = rtmWave.m_stRtmWaveInf;
            // チャンネル情報
            values.Add(AnalogNum);
            values.Add(targetObj.nNumOfAnalogCh.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(DigitalNum);
            values.Add(targetObj.nNumOfDigitalCh.ToString());
            return string.Join(",", values.ToArray());
        }

        /// <summary>
        /// チャンネル情報部作成
        /// </summary>
        /// <returns></returns>
        private string ECreateChannelInfo(List<string> contents)
        {
            List<string> values = null;
            RTM_WAVEINF targetObj = null;
            values = new List<string>();
            // English version of CreateChannelInfo with the same two rows.
            targetObj = rtmWave.m_stRtmWaveInf;
            // チャンネル情報
            values.Add(EAnalogNum);
            values.Add(targetObj.nNumOfAnalogCh.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(EDigitalNum);
            values.Add(targetObj.nNumOfDigitalCh.ToString());
            return string.Join(",", values.ToArray());
        }

        /// <summary>
        /// チャンネル情報部作成
        /// </summary>
        /// <returns></returns>
        private string CCreateChannelInfo(List<string> contents)
        {
            List<string> values = null;
            RTM_WAVEINF targetObj = null;
            values = new List<string>();
            // Chinese version of CreateChannelInfo with the same two rows.
            targetObj = rtmWave.m_stRtmWaveInf;
            // チャンネル情報
            values.Add(CAnalogNum);
            values.Add(targetObj.nNumOfAnalogCh.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(CDigitalNum);
            values.Add(targetObj.nNumOfDigitalCh.ToString());
            return string.Join(",", values.ToArray());
        }

        /// <summary>
        /// チャンネル情報部作成
        /// </summary>
        /// <returns></returns>
        private string CreateAnnalogChannelInfo(List<string> contents)
        {
            List<string> values = null;
            ANALOG_WAVEINF targetObjA = null;
            DIGITAL_WAVEINF targetObjD = null;
            string SignalName=null;
            string SignalName1 = null;
            string[] TempValuesAnalog = null;
            TempValuesAnalog = new string[8];
            values = new List<string>();
            int NumOfDisp = 0;
            // Each row has eight display columns after its label: analog channels, then digital
            // channels, then blanks. NumOfDisp counts analog columns met so far; past them it
            // equals nNumOfAnalogCh, so digital channel k sits at column analog + k. Example with
            // 3 analog and 2 digital: A-Ch1, A-Ch2, A-Ch3, D-Ch1, D-Ch2, then three blanks.
            values.Add("Ch");
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values.Add("A-Ch" + (i + 1).ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp+rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("D-Ch" + (i + 1 - NumOfDisp).ToString());
                }
                else
                {
                    // With more than eight channels in total, channels that would fall past the
                    // eighth column are not written.
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();

            // Type row; ReadCSV skips it, so its text has no effect on loading.
            values.Add(Information);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values.Add("アナログ"); 
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp+rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("ディジタル");
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();

            // Inverter number row, read by ReadCSV for analog and digital channels alike.
            values.Add(Inverter);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.nInvNo.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp+rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.nInvNo.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            // Signal block row: blank for analog columns and byBlock for digital ones.
            values.Add(SignalBlock);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values.Add("");
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp+rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.byBlock.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(Signal);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    // The two-character sequence backslash-n in a stored name is removed in this
                    // Japanese output, whereas the English and Chinese writers replace it with a
                    // space; real newline characters are not touched.
                    SignalName = targetObjA.szWaveName.Replace("\\n", "");
                    values.Add(SignalName.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp+rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    SignalName1 = targetObjD.szWaveName.Replace("\\n", "");
                    values.Add(SignalName1.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(SignalIndex);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.byItem.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp+rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.byItem.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(Visible);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.bDispFlg.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp+rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.bDispFlg.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            // Filter, time constant and trigger level rows have values only for analog channels;
            // digital and unused columns get empty cells.
            values.Add(Filter);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.byFunc.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp+rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("");
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(TimeConstant);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.fLpf.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp+rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("");
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            // The trigger flag row covers both channel kinds; the edge row after it is returned to
            // the caller as the table's last line.
            values.Add(Trigger);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.bTrgFlg.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp+rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.bTrgFlg.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(TriggerLevel);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.fTrgValue.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp+rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("");
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(TriggerEdge);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.byTrgEdge.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp+rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.byTrgEdge.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            return string.Join(",", values.ToArray());
        }

        /// <summary>
        /// チャンネル情報部作成
        /// </summary>
        /// <returns></returns>
        private string ECreateAnnalogChannelInfo(List<string> contents)
        {
            List<string> values = null;
            ANALOG_WAVEINF targetObjA = null;
            DIGITAL_WAVEINF targetObjD = null;
            string SignalName = null;
            string SignalName1 = null;
            string[] TempValuesAnalog = null;
            TempValuesAnalog = new string[8];
            values = new List<string>();
            int NumOfDisp = 0;
            // Same column rules and row order as CreateAnnalogChannelInfo with English labels and
            // type names, so ReadCSV reads it at the same line numbers.
            values.Add("Ch");
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values.Add("A-Ch" + (i + 1).ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("D-Ch" + (i + 1 - NumOfDisp).ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();

            values.Add(EInformation);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values.Add("Analog");
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("Digital");
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();

            values.Add(EInverter);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.nInvNo.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.nInvNo.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(ESignalBlock);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values.Add("");
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.byBlock.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(ESignal);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    // Here the backslash-n sequence in a name becomes a space.
                    SignalName = targetObjA.szWaveName.Replace("\\n", " ");
                    values.Add(SignalName.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    SignalName1 = targetObjD.szWaveName.Replace("\\n", " ");
                    values.Add(SignalName1.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(ESignalIndex);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.byItem.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.byItem.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(EVisible);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.bDispFlg.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.bDispFlg.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(EFilter);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.byFunc.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("");
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(ETimeConstant);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.fLpf.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("");
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(ETrigger);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.bTrgFlg.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.bTrgFlg.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(ETriggerLevel);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.fTrgValue.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("");
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(ETriggerEdge);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.byTrgEdge.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.byTrgEdge.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            return string.Join(",", values.ToArray());
        }

        /// <summary>
        /// チャンネル情報部作成
        /// </summary>
        /// <returns></returns>
        private string CCreateAnnalogChannelInfo(List<string> contents)
        {
            List<string> values = null;
            ANALOG_WAVEINF targetObjA = null;
            DIGITAL_WAVEINF targetObjD = null;
            string SignalName = null;
            string SignalName1 = null;
            string[] TempValuesAnalog = null;
            TempValuesAnalog = new string[8];
            values = new List<string>();
            int NumOfDisp = 0;
            // Chinese version with the same rows, columns and line positions as
            // CreateAnnalogChannelInfo.
            values.Add("Ch");
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values.Add("A-Ch" + (i + 1).ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("D-Ch" + (i + 1 - NumOfDisp).ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();

            values.Add(CInformation);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values.Add("模拟");
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("数字");
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();

            values.Add(CInverter);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.nInvNo.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.nInvNo.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(CSignalBlock);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values.Add("");
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.byBlock.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(CSignal);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    // As in the English version, the backslash-n sequence in a name becomes a
                    // space.
                    SignalName = targetObjA.szWaveName.Replace("\\n", " ");
                    values.Add(SignalName.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    SignalName1 = targetObjD.szWaveName.Replace("\\n", " ");
                    values.Add(SignalName1.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(CSignalIndex);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.byItem.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.byItem.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(CVisible);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.bDispFlg.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.bDispFlg.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(CFilter);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.byFunc.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("");
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(CTimeConstant);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.fLpf.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("");
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(CTrigger);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.bTrgFlg.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.bTrgFlg.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(CTriggerLevel);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.fTrgValue.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values.Add("");
                }
                else
                {
                    values.Add("");
                }
            }
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            values.Add(CTriggerEdge);
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    targetObjA = rtmWave.m_stRtmWaveInf.astAnalogCh[i];
                    values.Add(targetObjA.byTrgEdge.ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    targetObjD = rtmWave.m_stRtmWaveInf.astDigitalCh[i - NumOfDisp];
                    values.Add(targetObjD.byTrgEdge.ToString());
                }
                else
                {
                    values.Add("");
                }
            }
            return string.Join(",", values.ToArray());
        }
        /// <summary>
        /// 波形表示情報部作成
        /// </summary>
        /// <returns></returns>
        private string CreateWaveDisp(List<string> contents)
        {
            List<string> values = null;
            GRAPH_POSITIONINF targetObj = null;
            values = new List<string>();
            targetObj = rtmWave.getGraphPosInf();
            // 波形情報
            values.Add(data);
            values.Add(traceData.Count.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            //Count
            values.Add(Div);
            values.Add(targetObj.byGraphTime.ToString());
            return string.Join(",", values.ToArray());
        }

        /// <summary>
        /// 波形表示情報部作成
        /// </summary>
        /// <returns></returns>
        private string ECreateWaveDisp(List<string> contents)
        {
            List<string> values = null;
            GRAPH_POSITIONINF targetObj = null;
            values = new List<string>();
            // English version of CreateWaveDisp with the same two rows.
            targetObj = rtmWave.getGraphPosInf();
            // 波形情報
            values.Add(Edata);
            values.Add(traceData.Count.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            //Count
            values.Add(EDiv);
            values.Add(targetObj.byGraphTime.ToString());
            return string.Join(",", values.ToArray());
        }

        /// <summary>
        /// 波形表示情報部作成
        /// </summary>
        /// <returns></returns>
        private string CCreateWaveDisp(List<string> contents)
        {
            List<string> values = null;
            GRAPH_POSITIONINF targetObj = null;
            values = new List<string>();
            // Chinese version of CreateWaveDisp with the same two rows.
            targetObj = rtmWave.getGraphPosInf();
            // 波形情報
            values.Add(Cdata);
            values.Add(traceData.Count.ToString());
            contents.Add(string.Join(",", values.ToArray()));
            values.Clear();
            //Count
            values.Add(CDiv);
            values.Add(targetObj.byGraphTime.ToString());
            return string.Join(",", values.ToArray());
        }
        /// <summary>
        /// 波形表示情報部作成
        /// </summary>
        /// <returns></returns>
        private string CreateWaveDispChannel(int cursolA, int cursolB)
        {
            List<string> Contents = null;
            int NumOfDisp;
            List<string> values = null;
            GRAPH_POSITIONINF targetObj = null;
            List<string> values1;
            List<string> values2;
            List<string> values3;
            List<string> values4;
            List<string> values5;
            List<string> values6;
            List<string> values7;
            values = null;
            values1 = null;
            values2 = null;
            values3 = null;
            values4 = null;
            values5 = null;
            values6 = null;
            values7 = null;
            targetObj = null;
            // Builds eight rows in parallel lists and returns them joined by newlines: values5 is
            // the channel header, values to values3 the Y bias, X bias, amplitude and scale rows,
            // and values4, values6 and values7 the cursor A, cursor B and difference rows.
            Contents = new List<string>();
            values5 = new List<string>();
            values5.Add("Ch");
            values = new List<string>();
            values.Add(WaveDispYBiasComment);
            values1 = new List<string>();
            values1.Add(WaveDispXBiasComment);
            values2 = new List<string>();
            values2.Add(WaveDispAmplitudeComment);
            values3 = new List<string>();
            values3.Add(WaveDispScaleComment);
            values4 = new List<string>();
            values4.Add(WaveDispCursolAComment);
            values6 = new List<string>();
            values6.Add(WaveDispCursolBComment);
            values7 = new List<string>();
            values7.Add(WaveDispCursolABComment);
            targetObj = rtmWave.getGraphPosInf();
            NumOfDisp = 0;
            int ofs = 0;
            // The header row gets a cell for all eight columns, but the four display rows get
            // cells only for used columns, because the blank branch continues before adding them.
            // Display slots follow ReadWaveDispChannel's mapping: analog i at slot i and digital k
            // at slot 8 + k.
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values5.Add("A-Ch" + (i + 1).ToString());
                    NumOfDisp = NumOfDisp + 1;
                    ofs = i;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values5.Add("D-Ch" + (i + 1 - NumOfDisp).ToString());
                    ofs = i - NumOfDisp + 8;
                }
                else
                {
                    values5.Add("");
                    ofs = i - NumOfDisp + 8;
                    continue;
                }
                values.Add(targetObj.nChYBias[ofs].ToString());
                values1.Add((targetObj.nChXBias[ofs].ToString()));
                values2.Add(targetObj.nChZoom[ofs].ToString());
                // Amplitude comes from nChZoom and scale from fChScale; ReadWaveDispChannel reads
                // them back from the third and fourth of its rows.
                values3.Add((targetObj.fChScale[ofs].ToString()));
            }
            //カーソル情報
            if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 1)
            {
                values4.Add(traceData.get_Ch1Data(cursolA).ToString());
                values6.Add(traceData.get_Ch1Data(cursolB).ToString());
                values7.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
            }
            else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 2)
            {
                values4.Add(traceData.get_Ch1Data(cursolA).ToString());
                values4.Add(traceData.get_Ch2Data(cursolA).ToString());
                values6.Add(traceData.get_Ch1Data(cursolB).ToString());
                values6.Add(traceData.get_Ch2Data(cursolB).ToString());
                values7.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch2Data(cursolA) - traceData.get_Ch2Data(cursolB)).ToString());
            }
            else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 3)
            {
                values4.Add(traceData.get_Ch1Data(cursolA).ToString());
                values4.Add(traceData.get_Ch2Data(cursolA).ToString());
                values4.Add(traceData.get_Ch3Data(cursolA).ToString());
                values6.Add(traceData.get_Ch1Data(cursolB).ToString());
                values6.Add(traceData.get_Ch2Data(cursolB).ToString());
                values6.Add(traceData.get_Ch3Data(cursolB).ToString());
                values7.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch2Data(cursolA) - traceData.get_Ch2Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch3Data(cursolA) - traceData.get_Ch3Data(cursolB)).ToString());
            }
            else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 4)
            {
                values4.Add(traceData.get_Ch1Data(cursolA).ToString());
                values4.Add(traceData.get_Ch2Data(cursolA).ToString());
                values4.Add(traceData.get_Ch3Data(cursolA).ToString());
                values4.Add(traceData.get_Ch4Data(cursolA).ToString());
                values6.Add(traceData.get_Ch1Data(cursolB).ToString());
                values6.Add(traceData.get_Ch2Data(cursolB).ToString());
                values6.Add(traceData.get_Ch3Data(cursolB).ToString());
                values6.Add(traceData.get_Ch4Data(cursolB).ToString());
                values7.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch2Data(cursolA) - traceData.get_Ch2Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch3Data(cursolA) - traceData.get_Ch3Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch4Data(cursolA) - traceData.get_Ch4Data(cursolB)).ToString());
            }
            Contents.Add(string.Join(",", values5.ToArray()));
            Contents.Add(string.Join(",", values.ToArray()));
            Contents.Add(string.Join(",", values1.ToArray()));
            Contents.Add(string.Join(",", values2.ToArray()));
            Contents.Add(string.Join(",", values3.ToArray()));
            Contents.Add(string.Join(",", values4.ToArray()));
            Contents.Add(string.Join(",", values6.ToArray()));
            Contents.Add(string.Join(",", values7.ToArray()));
            // Joined with Environment.NewLine, so this one list entry becomes eight lines in the
            // file.
            return string.Join(Environment.NewLine, Contents.ToArray());
        }
        /// <summary>
        /// 波形表示情報部作成
        /// </summary>
        /// <returns></returns>
        private string ECreateWaveDispChannel(int cursolA, int cursolB)
        {
            List<string> Contents = null;
            int NumOfDisp;
            List<string> values = null;
            GRAPH_POSITIONINF targetObj = null;
            List<string> values1;
            List<string> values2;
            List<string> values3;
            List<string> values4;
            List<string> values5;
            List<string> values6;
            List<string> values7;
            values = null;
            values1 = null;
            values2 = null;
            values3 = null;
            values4 = null;
            values5 = null;
            values6 = null;
            values7 = null;
            targetObj = null;
            // English version of CreateWaveDispChannel with the same eight rows and slot mapping.
            Contents = new List<string>();
            values5 = new List<string>();
            values5.Add("Ch");
            values = new List<string>();
            values.Add(E_WaveDispYBiasComment);
            values1 = new List<string>();
            values1.Add(E_WaveDispXBiasComment);
            values2 = new List<string>();
            values2.Add(E_WaveDispAmplitudeComment);
            values3 = new List<string>();
            values3.Add(E_WaveDispScaleComment);
            values4 = new List<string>();
            values4.Add(E_WaveDispCursolAComment);
            values6 = new List<string>();
            values6.Add(E_WaveDispCursolBComment);
            values7 = new List<string>();
            values7.Add(E_WaveDispCursolABComment);
            targetObj = rtmWave.getGraphPosInf();
            NumOfDisp = 0;
            int ofs = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values5.Add("A-Ch" + (i + 1).ToString());
                    NumOfDisp = NumOfDisp + 1;
                    ofs = i;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values5.Add("D-Ch" + (i + 1 - NumOfDisp).ToString());
                    ofs = i - NumOfDisp + 8;
                }
                else
                {
                    values5.Add("");
                    ofs = i - NumOfDisp + 8;
                    continue;
                }
                values.Add(targetObj.nChYBias[ofs].ToString());
                values1.Add((targetObj.nChXBias[ofs].ToString()));
                values2.Add(targetObj.nChZoom[ofs].ToString());
                values3.Add((targetObj.fChScale[ofs].ToString()));
            }

            //カーソル情報
            if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 1)
            {
                values4.Add(traceData.get_Ch1Data(cursolA).ToString());
                values6.Add(traceData.get_Ch1Data(cursolB).ToString());
                values7.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
            }
            else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 2)
            {
                values4.Add(traceData.get_Ch1Data(cursolA).ToString());
                values4.Add(traceData.get_Ch2Data(cursolA).ToString());
                values6.Add(traceData.get_Ch1Data(cursolB).ToString());
                values6.Add(traceData.get_Ch2Data(cursolB).ToString());
                values7.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch2Data(cursolA) - traceData.get_Ch2Data(cursolB)).ToString());
            }
            else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 3)
            {
                values4.Add(traceData.get_Ch1Data(cursolA).ToString());
                values4.Add(traceData.get_Ch2Data(cursolA).ToString());
                values4.Add(traceData.get_Ch3Data(cursolA).ToString());
                values6.Add(traceData.get_Ch1Data(cursolB).ToString());
                values6.Add(traceData.get_Ch2Data(cursolB).ToString());
                values6.Add(traceData.get_Ch3Data(cursolB).ToString());
                values7.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch2Data(cursolA) - traceData.get_Ch2Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch3Data(cursolA) - traceData.get_Ch3Data(cursolB)).ToString());
            }
            else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 4)
            {
                values4.Add(traceData.get_Ch1Data(cursolA).ToString());
                values4.Add(traceData.get_Ch2Data(cursolA).ToString());
                values4.Add(traceData.get_Ch3Data(cursolA).ToString());
                values4.Add(traceData.get_Ch4Data(cursolA).ToString());
                values6.Add(traceData.get_Ch1Data(cursolB).ToString());
                values6.Add(traceData.get_Ch2Data(cursolB).ToString());
                values6.Add(traceData.get_Ch3Data(cursolB).ToString());
                values6.Add(traceData.get_Ch4Data(cursolB).ToString());
                values7.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch2Data(cursolA) - traceData.get_Ch2Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch3Data(cursolA) - traceData.get_Ch3Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch4Data(cursolA) - traceData.get_Ch4Data(cursolB)).ToString());
            }
            Contents.Add(string.Join(",", values5.ToArray()));
            Contents.Add(string.Join(",", values.ToArray()));
            Contents.Add(string.Join(",", values1.ToArray()));
            Contents.Add(string.Join(",", values2.ToArray()));
            Contents.Add(string.Join(",", values3.ToArray()));
            Contents.Add(string.Join(",", values4.ToArray()));
            Contents.Add(string.Join(",", values6.ToArray()));
            Contents.Add(string.Join(",", values7.ToArray()));
            return string.Join(Environment.NewLine, Contents.ToArray());
        }
        /// <summary>
        /// 波形表示情報部作成
        /// </summary>
        /// <returns></returns>
        private string CCreateWaveDispChannel(int cursolA, int cursolB)
        {
            List<string> Contents = null;
            int NumOfDisp;
            List<string> values = null;
            GRAPH_POSITIONINF targetObj = null;
            List<string> values1;
            List<string> values2;
            List<string> values3;
            List<string> values4;
            List<string> values5;
            List<string> values6;
            List<string> values7;
            values = null;
            values1 = null;
            values2 = null;
            values3 = null;
            values4 = null;
            values5 = null;
            values6 = null;
            values7 = null;
            targetObj = null;
            // Chinese version of CreateWaveDispChannel; its amplitude label is a literal with the
            // same text as C_WaveDispAmplitudeComment.
            Contents = new List<string>();
            values5 = new List<string>();
            values5.Add("Ch");
            values = new List<string>();
            values.Add(C_WaveDispYBiasComment);
            values1 = new List<string>();
            values1.Add(C_WaveDispXBiasComment);
            values2 = new List<string>();
            values2.Add("振幅");
            values3 = new List<string>();
            values3.Add(C_WaveDispScaleComment);
            values4 = new List<string>();
            values4.Add(C_WaveDispCursolAComment);
            values6 = new List<string>();
            values6.Add(C_WaveDispCursolBComment);
            values7 = new List<string>();
            values7.Add(C_WaveDispCursolABComment);
            targetObj = rtmWave.getGraphPosInf();
            NumOfDisp = 0;
            int ofs = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values5.Add("A-Ch" + (i + 1).ToString());
                    NumOfDisp = NumOfDisp + 1;
                    ofs = i;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values5.Add("D-Ch" + (i + 1 - NumOfDisp).ToString());
                    ofs = i - NumOfDisp + 8;
                }
                else
                {
                    values5.Add("");
                    ofs = i - NumOfDisp + 8;
                    continue;
                }
                values.Add(targetObj.nChYBias[ofs].ToString());
                values1.Add((targetObj.nChXBias[ofs].ToString()));
                values2.Add(targetObj.nChZoom[ofs].ToString());
                values3.Add((targetObj.fChScale[ofs].ToString()));
            }

            //カーソル情報
            if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 1)
            {
                values4.Add(traceData.get_Ch1Data(cursolA).ToString());
                values6.Add(traceData.get_Ch1Data(cursolB).ToString());
                values7.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
            }
            else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 2)
            {
                values4.Add(traceData.get_Ch1Data(cursolA).ToString());
                values4.Add(traceData.get_Ch2Data(cursolA).ToString());
                values6.Add(traceData.get_Ch1Data(cursolB).ToString());
                values6.Add(traceData.get_Ch2Data(cursolB).ToString());
                values7.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch2Data(cursolA) - traceData.get_Ch2Data(cursolB)).ToString());
            }
            else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 3)
            {
                values4.Add(traceData.get_Ch1Data(cursolA).ToString());
                values4.Add(traceData.get_Ch2Data(cursolA).ToString());
                values4.Add(traceData.get_Ch3Data(cursolA).ToString());
                values6.Add(traceData.get_Ch1Data(cursolB).ToString());
                values6.Add(traceData.get_Ch2Data(cursolB).ToString());
                values6.Add(traceData.get_Ch3Data(cursolB).ToString());
                values7.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch2Data(cursolA) - traceData.get_Ch2Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch3Data(cursolA) - traceData.get_Ch3Data(cursolB)).ToString());
            }
            else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 4)
            {
                values4.Add(traceData.get_Ch1Data(cursolA).ToString());
                values4.Add(traceData.get_Ch2Data(cursolA).ToString());
                values4.Add(traceData.get_Ch3Data(cursolA).ToString());
                values4.Add(traceData.get_Ch4Data(cursolA).ToString());
                values6.Add(traceData.get_Ch1Data(cursolB).ToString());
                values6.Add(traceData.get_Ch2Data(cursolB).ToString());
                values6.Add(traceData.get_Ch3Data(cursolB).ToString());
                values6.Add(traceData.get_Ch4Data(cursolB).ToString());
                values7.Add((traceData.get_Ch1Data(cursolA) - traceData.get_Ch1Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch2Data(cursolA) - traceData.get_Ch2Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch3Data(cursolA) - traceData.get_Ch3Data(cursolB)).ToString());
                values7.Add((traceData.get_Ch4Data(cursolA) - traceData.get_Ch4Data(cursolB)).ToString());
            }
            Contents.Add(string.Join(",", values5.ToArray()));
            Contents.Add(string.Join(",", values.ToArray()));
            Contents.Add(string.Join(",", values1.ToArray()));
            Contents.Add(string.Join(",", values2.ToArray()));
            Contents.Add(string.Join(",", values3.ToArray()));
            Contents.Add(string.Join(",", values4.ToArray()));
            Contents.Add(string.Join(",", values6.ToArray()));
            Contents.Add(string.Join(",", values7.ToArray()));
            return string.Join(Environment.NewLine, Contents.ToArray());
        }
        /// <summary>
        /// 波形情報部作成
        /// </summary>
        /// <returns></returns>
        private string CreateWaveData(string[] data)
        {
            int NumOfDisp;
            int index;
            List<string> values2 = null;
            List<string> values4 = null;
            List<string> values5 = null;
            // Rows cover every sample from 0 to Count − 1 of the live buffers.
            UInt32 count = traceData.Count;
            values2 = new List<string>();
            index = 0;
            // In traceback mode, chosen by rtmWave.Mode, the time axis starts negative so the
            // sample at position nNumOfPreTrig − 1 is at time 0. Example: nNumOfPreTrig 100 and
            // sampling time 0.5 give −49.500 on the first row and 0.000 on row 99.
            if (rtmWave.Mode == TraceMode.TBM)
            {
                index = 0 - (rtmWave.m_stRtmWaveInf.nNumOfPreTrig - 1);
            }
            values5 = new List<string>();
            // The heading row starts with an empty cell above the time column, followed by the
            // same A-Ch, D-Ch and blank labels as the channel table.
            values5.Add("");
            NumOfDisp = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i < rtmWave.m_stRtmWaveInf.nNumOfAnalogCh)
                {
                    values5.Add("A-Ch" + (i + 1).ToString());
                    NumOfDisp = NumOfDisp + 1;
                }
                else if (i < NumOfDisp + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh)
                {
                    values5.Add("D-Ch" + (i + 1 - NumOfDisp).ToString());
                }
                else
                {
                    values5.Add("");
                }
            }
            values2.Add(string.Join(",", values5.ToArray()));
            values5.Clear();
            for (int i = 0; i < count; i++)
            {
                values4 = new List<string>();
                //時刻
                double waittime = rtmWave.m_stRtmWaveInf.nSamplingTime * index;
                values4.Add(waittime.ToString("0.000"));
                // Digital bits are unpacked from ChdData one per column, bit 0 first. How many bit
                // columns are written depends only on the analog count: seven, six, five, none, or
                // eight for any other count, which is the layout ReadWaveData expects.
                if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 1)
                {
                    values4.Add(traceData.get_Ch1Data(i).ToString());

                    // Each mask isolates one bit and the shift brings it down to 0 or 1: with
                    // ChdData 37, bits 0 to 5 come out as 1, 0, 1, 0, 0, 1.
                    values4.Add((traceData.get_ChdData(i) & 0x00000001).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000002) >> 1).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000004) >> 2).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000008) >> 3).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000010) >> 4).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000020) >> 5).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000040) >> 6).ToString());
                }
                else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 2)
                {
                    values4.Add(traceData.get_Ch1Data(i).ToString());
                    values4.Add(traceData.get_Ch2Data(i).ToString());

                    values4.Add((traceData.get_ChdData(i) & 0x00000001).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000002) >> 1).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000004) >> 2).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000008) >> 3).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000010) >> 4).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000020) >> 5).ToString());
                }
                else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 3)
                {
                    values4.Add(traceData.get_Ch1Data(i).ToString());
                    values4.Add(traceData.get_Ch2Data(i).ToString());
                    values4.Add(traceData.get_Ch3Data(i).ToString());

                    values4.Add((traceData.get_ChdData(i) & 0x00000001).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000002) >> 1).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000004) >> 2).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000008) >> 3).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000010) >> 4).ToString());
                }
                else if (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh == 4)
                {
                    // Four analog channels leave no bit columns in this layout, so the digital
                    // word is not written.
                    values4.Add(traceData.get_Ch1Data(i).ToString());
                    values4.Add(traceData.get_Ch2Data(i).ToString());
                    values4.Add(traceData.get_Ch3Data(i).ToString());
                    values4.Add(traceData.get_Ch4Data(i).ToString());
                }
                else
                {
                    values4.Add((traceData.get_ChdData(i) & 0x00000001).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000002) >> 1).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000004) >> 2).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000008) >> 3).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000010) >> 4).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000020) >> 5).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000040) >> 6).ToString());
                    values4.Add(((traceData.get_ChdData(i) & 0x00000080) >> 7).ToString());
                }
                // Pads with empty cells up to eight channels in total; when analog plus digital is
                // eight or more the loop adds nothing.
                for (int j = 0; j < 8 - (rtmWave.m_stRtmWaveInf.nNumOfAnalogCh + rtmWave.m_stRtmWaveInf.nNumOfDigitalCh); j++)
                {
                    values4.Add("");
                }
                values2.Add(string.Join(",", values4.ToArray()));
                values5.Clear();
                //時刻
                ++index;
            }
            // The heading and all sample rows are returned as one newline-joined string, which
            // WriteAllLines writes as separate lines.
            return string.Join(Environment.NewLine, values2.ToArray());
        }

        /// <summary>
        /// ファイル情報部作成
        /// </summary>
        /// <returns></returns>
        private string CreateFileHeader()
        {
            List<string> values = null;
            values = new List<string>();
            // Label row that follows the comment tag; both readers skip it by position, so its
            // text never matters on reading.
            values.Add("コメント");
            return string.Join(",", values.ToArray());
        }
        /// <summary>
        /// ファイル情報部作成
        /// </summary>
        /// <returns></returns>
        private string ECreateFileHeader()
        {
            List<string> values = null;
            values = new List<string>();
            // English label row for the comment section.
            values.Add("Comments");
            return string.Join(",", values.ToArray());
        }

        /// <summary>
        /// ファイル情報部作成
        /// </summary>
        /// <returns></returns>
        private string CCreateFileHeader()
        {
            List<string> values = null;
            values = new List<string>();
            // Chinese label row for the comment section.
            values.Add("注释");
            return string.Join(",", values.ToArray());
        }

        /// <summary>
        /// ファイル情報部作成
        /// </summary>
        /// <returns></returns>
        private string CreateFileInfo(string fileinfo)
        {
            List<string> values = null;
            values = new List<string>();
            // Returns the comment text itself; string.Join treats a null element as empty, so a
            // null comment writes an empty line. Line breaks inside the text become separate file
            // lines, which the readers rejoin.
            values.Add(fileinfo);
            return string.Join(",", values.ToArray());
        }
        /// <summary>
        /// ファイル情報部作成
        /// </summary>
        /// <returns></returns>
        private string ECreateFileInfo(string fileinfo)
        {
            List<string> values = null;
            values = new List<string>();
            // Same pass-through as CreateFileInfo.
            values.Add(fileinfo);
            return string.Join(",", values.ToArray());
        }

        /// <summary>
        /// ファイル情報部作成
        /// </summary>
        /// <returns></returns>
        private string CCreateFileInfo(string fileinfo)
        {
            List<string> values = null;
            values = new List<string>();
            // Same pass-through as CreateFileInfo.
            values.Add(fileinfo);
            return string.Join(",", values.ToArray());
        }
        /// <summary>
        /// Joins the bank fields with commas in the given order; WriteRTX always passes exactly
        /// eleven, so the row lines up with the BankInfomation positions.
        /// </summary>
        private string CreateBankInfo(string[] data)
        {
            List<string> Contents = null;
            Contents = new List<string>();
            for (int i = 0; i < data.Length; i++)
            {
                Contents.Add(data[i]);
            }
            return string.Join(",", Contents.ToArray());
        }

        /// <summary>
        /// Builds the sixteen RTX digital rows, one per astDigitalCh slot in
        /// DigitalChannelInfomation column order, joined with newlines so WriteAllLines puts each
        /// on its own line. Column 0 is a numbered label that ReadDigitalChannelInfo ignores, and
        /// the last column holds byTrgEdge rather than bTrgFlg.
        /// </summary>
        private string CreateDigitalChannelInfo()
        {
            List<string> Contents = null;
            DIGITAL_WAVEINF target = null;
            string[] TempValues = null;
            TempValues = new string[16];
            for (int i = 0; i < 16; i++)
            {
                Contents = new List<string>();
                target = rtmWave.m_stRtmWaveInf.astDigitalCh[i];
                Contents.Add("デジタル" + (i + 1).ToString());
                Contents.Add(target.nInvNo.ToString());
                Contents.Add(target.szWaveName);
                Contents.Add(target.byBlock.ToString());
                Contents.Add(target.byItem.ToString());
                Contents.Add(target.bDispFlg.ToString());
                Contents.Add(target.byTrgEdge.ToString());
                TempValues[i] = string.Join(",", Contents.ToArray());
            }
            return string.Join(Environment.NewLine, TempValues);
        }

        /// <summary>
        /// English-labelled version of CreateDigitalChannelInfo; only column 0 differs.
        /// </summary>
        private string ECreateDigitalChannelInfo()
        {
            List<string> Contents = null;
            DIGITAL_WAVEINF target = null;
            string[] TempValues = null;
            TempValues = new string[16];
            for (int i = 0; i < 16; i++)
            {
                Contents = new List<string>();
                target = rtmWave.m_stRtmWaveInf.astDigitalCh[i];
                Contents.Add("Digital " + (i + 1).ToString());
                Contents.Add(target.nInvNo.ToString());
                Contents.Add(target.szWaveName);
                Contents.Add(target.byBlock.ToString());
                Contents.Add(target.byItem.ToString());
                Contents.Add(target.bDispFlg.ToString());
                Contents.Add(target.byTrgEdge.ToString());
                TempValues[i] = string.Join(",", Contents.ToArray());
            }
            return string.Join(Environment.NewLine, TempValues);
        }

        /// <summary>
        /// Chinese-labelled version of CreateDigitalChannelInfo; only column 0 differs.
        /// </summary>
        private string CCreateDigitalChannelInfo()
        {
            List<string> Contents = null;
            DIGITAL_WAVEINF target = null;
            string[] TempValues = null;
            TempValues = new string[16];
            for (int i = 0; i < 16; i++)
            {
                Contents = new List<string>();
                target = rtmWave.m_stRtmWaveInf.astDigitalCh[i];
                Contents.Add("数字 " + (i + 1).ToString());
                Contents.Add(target.nInvNo.ToString());
                Contents.Add(target.szWaveName);
                Contents.Add(target.byBlock.ToString());
                Contents.Add(target.byItem.ToString());
                Contents.Add(target.bDispFlg.ToString());
                Contents.Add(target.byTrgEdge.ToString());
                TempValues[i] = string.Join(",", Contents.ToArray());
            }
            return string.Join(Environment.NewLine, TempValues);
        }

        /// <summary>
        /// ヘッダタグ
        /// </summary>
        /// <param name="tagName"></param>
        /// <returns></returns>
        private string ToTag(string tagName)
        {
            // Produces "<#name>", the exact form SearchTag looks for.
            return "<#" + tagName + ">";
        }

        /// <summary>
        /// ヘッダ読み込み
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="lines"></param>
        private int SearchTag(string tag, string[] lines)
        {
            int line;
            string Result;
            for (line = 0; line < lines.Length; line++)
            {
                Result = lines[line];
                if (Result.Contains(","))
                {
                    continue;
                }
                else
                {
                    // The tag is used as a regular expression without escaping; the tag names here
                    // are letters only, so they match literally, and IsMatch finds the pattern
                    // anywhere in the line, so other text around it is allowed.
                    string regStr = string.Format("<#{0}>", tag);
                    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(regStr);
                    if (reg.IsMatch(Result))
                    {
                        return line;
                    }
                }
            }
            return 0;
        }

        //ここから後ろはCSVファイルインデックス定義
        private enum NumOfChannel
        {
            /// <summary>
            /// Column positions in the RTX channel count row: analog count, then digital count.
            /// </summary>
            Analog = 0,
            Digital
        }

        private enum BankInfomation
        {
            /// <summary>
            /// Positions of the eleven bank fields, in the same order as the bank labels.
            /// </summary>
            BankStatus = 0,
            Day,
            Time,
            Alarm,
            Sampling1,
            Sampling2,
            Target,
            Trigger_High_before,
            Trigger_Low_before,
            Trigger_High_after,
            Trigger_Low_after
        }

        private enum BaseInfoLine
        {
            /// <summary>
            /// Positions in the RTX base row as WriteRTX writes it and ReadBaseInfo reads it; the
            /// last position holds the autosave value.
            /// </summary>
            InvModel = 0,
            SamplingTime,
            SamplingIndex,
            HighSamplingTime,
            HighSamplingIndex,
            PreTriggerPosition,
            TriggerCondition,
            SaveFileFlg
        }

        private enum ChannelInfomation
        {
            /// <summary>
            /// A twelve-position column order that covers both analog and digital channel fields.
            /// </summary>
            Type = 0,
            TargetInverter,
            SignalName,
            SignalBlock,
            Signal,
            SignalIndex,
            Visible,
            FilterFlg,
            Lpf,
            TriggerFlg,
            TriggerLevel,
            TriggerEdge
        }
        private enum AnalogChannelInfomation
        {
            /// <summary>
            /// Column positions in each RTX analog channel row. WriteRTX writes its fields in this
            /// same order, so a change to one must be matched in the other.
            /// </summary>
            Number = 0,
            TargetInverter,
            SignalName,
            SignalIndex,
            Visible,
            FilterFlg,
            Lpf,
            TriggerFlg,
            TriggerLevel,
            TriggerEdge,
            HighSampling
        }

        private enum DigitalChannelInfomation
        {
            /// <summary>
            /// Column positions in each RTX digital channel row; TriggerFlg is the column that
            /// stores the trigger edge.
            /// </summary>
            Number = 0,
            TargetInverter,
            SignalBlock,
            SelectBlock,
            SelectSignal,
            Visible,
            TriggerFlg
        }

        private enum WaveDispChannel
        {
            /// <summary>
            /// Row order under the display channel tag as CreateWaveDispChannel writes it: channel
            /// header, then Y bias, X bias, amplitude and scale.
            /// </summary>
            Channel = 0,
            Y_Bias,
            X_Bias,
            Amplitude,
            Scale
        }

        //ここから下はRTXファイルインデックス定義

        private enum WaveDataItems
        {
            /// <summary>
            /// Numbers four display rows plus the position after them; ReadWaveDispChannel
            /// addresses its rows with the literal indexes 0 to 3.
            /// </summary>
            Y_Bias = 0,
            X_Bias,
            Scale,
            Amplitude,
            DataStart
        }

        private enum WaveDisp
        {
            /// <summary>
            /// Column positions in the wave display row: the sample count, then the time per grid
            /// division.
            /// </summary>
            NumOfData = 0,
            TimePerGrid
        }
        #endregion
    }
}
