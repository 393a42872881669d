/*
 * Runs trace sessions against a connected inverter through a TrgAdaptor. SetWaveData copies a wave
 * configuration into the shared WrapTraceCommand, writes the trigger source and creates the trace
 * buffers. Start then sends a write command followed by a start command. Stop, ThreadStop and
 * WatchThread end the session. The command object, the four channels, the isTracing flag and the
 * three buffer objects (also handed to the adaptor) are state shared by all methods. Before each
 * command sequence except Stop, the adaptor is closed and reopened on the RS485 number in slot 0.
 * Integer results use 0 for success and negative codes for failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace WaveMonitoring
{
    /// <summary>
    /// トレースデータを取得するクラスです。
    /// </summary>
    public partial class TrgAccess: IDisposable
    {
        // 取得開始種類
        public enum StartKind
        {
            /// <summary>
            /// Start maps RealTimeTrace and HistoricalTrace to their own trace types; any other
            /// value, TraceBack included, falls to the trace-back type.
            /// </summary>
            RealTimeTrace           = 0,    //リアルタイムトレース
            HistoricalTrace         = 1,    //ヒストリカルトレース
            TraceBack               = 2     //トレースバック
        };

        /// <summary>
        /// Holds one code value; IsSameCode is true exactly when a Channel's Code equals it.
        /// </summary>
        public class SameChannelCode
        {
            /// <summary>
            /// チャネルコードを取得す。
            /// </summary>
            public Int32 Code { get; set; }

            /// <summary>
            /// チャネルのコードと自身のコードは同じかを判定します。
            /// </summary>
            /// <param name="channel"></param>
            /// <returns></returns>
            public bool IsSameCode(Channel channel)
            {
                // A null channel throws NullReferenceException here.
                if (this.Code == channel.Code)
                    return true;
                else
                    return false;
            }
        }


        // トレース中か
        private bool isTracing;
        // 一時使うデータ(各種設定値)
        private Channel[] channels;

        // デバイスアクセス
        private TrgAdaptor adaptor;

        // グラフ波形用の構造体
        private RTM_WAVEINF waveData;

        /// <summary>
        /// Shared command block. SetWaveData fills it, and Start, Stop, SendTriggerInfo and
        /// ReHistricalCommand change TraceType and CommandType before each send, so its current
        /// TraceType decides what Stop waits for and what ReStart restarts.
        /// </summary>
        private WrapTraceCommand traceCommand;

        // リアルタイムトレースの基本となるデータ
        private WrapTraceData data;
        // リアルタイムトレースのデジタルデータ
        private WrapTraceDigitalDataArea digitalDataArea;
        // リアルタイムトレースのデジタルゲッチデータ
        private WrapTraceDigitalGritchArea digitalGritchArea;

        // トリガを構造体で保持
        private unsafe Trigger* TriggerInf;

        /// <summary>
        /// Allocates the native trigger block, builds four channels and the three buffer wrappers,
        /// and gives the adaptor the same buffer objects that the properties expose and
        /// ClearGraphData clears.
        /// </summary>
        public unsafe TrgAccess()
        {
            // This native block is freed only in ReleaseTrigger, which Dispose reaches on both of
            // its paths.
            TriggerInf = (Trigger*)Module1.@new(82u);

            // トレース中か
            this.isTracing = false;

            // 波形データ
            data = new WrapTraceData();
            digitalDataArea = new WrapTraceDigitalDataArea();
            digitalGritchArea = new WrapTraceDigitalGritchArea();

            // Four channels: AllClose walks them, SetMaxFrequency uses this length as its slot
            // count, and SetWaveData gives all four the same code.
            channels = new Channel[4];

            // デバイスアクセス作成
            for (int i = 0; i < channels.Length; i++)
            {
                channels[i] = new Channel();
            }
            adaptor = new TrgAdaptor(data, digitalDataArea, digitalGritchArea);

            traceCommand = new WrapTraceCommand();
            // Trace type 1 is the value SendTriggerInfo uses for REALTIME, and the only type for
            // which Stop waits on the trace thread.
            traceCommand.TraceType = 1;

            // TSD生成ファイルパス
            traceCommand.ApplicationDirectoryPath =
                Utility.GetApplicationDirectoryPath() + "\\";
        }

        // マネージ/アンマネージの解放
        private void ReleaseAll()
        {
            // Stop gets the current TraceType, so the stop command goes out with the kind last
            // set; the native block is freed afterwards.
            this.Stop(this.traceCommand.TraceType);
            ReleaseTrigger();
        }

        // アンマネージド解放
        private unsafe void ReleaseTrigger()
        {
            // The null check and the reset make a second call do nothing, so Dispose can run twice
            // without deleting the block twice.
            if (this.TriggerInf != null)
            {
                Module1.delete((void*)this.TriggerInf);
                this.TriggerInf = null;
            }
        }

        /// <summary>
        /// 再取得処理。
        /// </summary>
        /// <param name="waveData">波形情報</param>
        /// <returns>成功失敗</returns>
        public int ReHistricalCommand(RTM_WAVEINF waveData)
        {
            // ヒストリカルの取得
            this.TraceCommand.TraceType = 3;

            // TraceType was just set to 3; the adaptor is reopened so the command goes out on the
            // port for RS485 slot 0.
            AllClose();
            AllOpen();

            // メッセージ送信
            bool senResult = this.adaptor.ReHistricalCommand(this.traceCommand);
            // Each failing step returns the same -7, so the caller cannot tell which step failed.
            if (!senResult)
                return -7;

            // トレース情報取得
            senResult = this.adaptor.ReadTraceInfo(this.traceCommand);
            if (!senResult)
                return -7;

            // 波形情報取得
            senResult = GetWaveData(waveData);
            if (!senResult)
                return -7;

            return 0;
        }

        /// <summary>
        /// トレースの停止
        /// </summary>
        /// <param name="Type">トレースの種類</param>
        /// <returns>停止の成功失敗</returns>
        public bool Stop(int Type)
        {
            // The stop flag is raised before the wait below, so the trace thread can see it while
            // the loop polls.
            adaptor.SetTraceStopFlg(1);

            // Stays true for every type other than 1, because only real-time tracing waits on the
            // thread.
            bool result = true;
            // リアルタイムトレースのみ
            if (TraceCommand.TraceType == 1)
            {
                // The counter runs from 0 to 1000 with a 10 ms sleep each step, about 10 s at
                // most. If the thread is still running on the step where the counter is 1000,
                // result becomes false and the loop exits at 1001.
                int time100ms = 0;
                while (time100ms <= 1000)
                {
                    if (IsRunningThread() == 0)
                        break;

                    Thread.Sleep(10);
                    if (1000 <= time100ms)
                        result = false;
                    time100ms++;
                }
            }

            // The wait above tested the previous TraceType; only now is it replaced with Type.
            // CommandType 0 is then sent, and its send result does not change result.
            this.traceCommand.TraceType = Type;
            this.traceCommand.CommandType = 0;

            // シグナル送信
            this.adaptor.SendCommand(this.traceCommand);

            // アダプターのクローズ
            AllClose();

            // The flag is cleared even if the thread did not stop in time.
            this.isTracing = false;

            return result;
        }

        /// <summary>
        /// すべてのスレッドを停止
        /// </summary>
        public void ThreadStop()
        {
            // Unlike Stop, this sends no command and does not wait for the thread; it only raises
            // the flag and closes the adaptor.
            adaptor.SetTraceStopFlg(1);
            // アダプターをクローズ
            AllClose();

            this.isTracing = false;
        }

        /// <summary>
        /// スレッドを監視して、スレッドが終了している場合は関連するオブジェクトをクローズする。
        /// 自身のスレッドで開始したもの対象
        /// </summary>
        /// <returns>トレーススレッドが動作しているか</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "use method")]
        public bool WatchThread()
        {
            // スレッドの動作確認
            bool nowRunning = this.adaptor.ExistTraceThread();

            // 動作していない場合
            if (!nowRunning)
            {
                // トレースを終了
                Stop(traceCommand.TraceType);
            }

            // Returns the state seen before Stop ran, so false means the thread had ended and the
            // session was stopped here; each later call while it stays ended runs Stop again.
            return nowRunning;
        }

        /// <summary>
        /// Both digital areas are refilled from the analog data's ChdReference and current Count
        /// (cast to int), so call this after the data has grown.
        /// </summary>
        public void UpdateDigitalData()
        {
            digitalDataArea.SetData(data.ChdReference, (int)(data.Count));
            digitalGritchArea.SetData(data.ChdReference, (int)(data.Count));
        }

        /// <summary>
        /// Pairs with SetWaveData, which creates new buffers only while data.Count is 0.
        /// </summary>
        public void ClearGraphData()
        {
            data.ClearCountReference();
            data.DeleteChannelBuffer();
            digitalDataArea.DeleteBuffer();
            digitalGritchArea.DeleteBuffer();
        }

        public void ResetOffRingBuffSts()
        {
            adaptor.ResetOffRingBuffSts();
        }

        /// <summary>
        /// Only the analog data and the digital data area are made visible; the glitch area is not
        /// touched.
        /// </summary>
        public void MakeVisibleWaveData()
        {
            data.MakeVisibleBuffer();
            digitalDataArea.MakeVisibleBuffer();
        }

        /// <summary>
        /// 描画対象のアナログチャネルのデータ参照を取得
        /// </summary>
        /// <returns>描画対象のアナログチャネルのデータ参照</returns>
        public int[] GetVisibleAnalogChannelReferences()
        {
            // Returns one reference per element of waveData.astAnalogCh, for indexes 0 to
            // Length-1. The array length, not nNumOfAnalogCh, sets the count, so unused slots are
            // included.
            List<int> references = new List<int>();

            int currentReference = 0;
            ANALOG_WAVEINF[] waveInfos = waveData.astAnalogCh;
            // The loop variable itself is not read; only the running index matters.
            foreach (ANALOG_WAVEINF waveInfo in waveInfos)
            {
                references.Add(data.GetVisibleChannelReference(currentReference));
                currentReference++;
            }

            return references.ToArray();
        }

        /// <summary>
        /// 描画対象のデジタルチャネルのデータ参照を取得
        /// </summary>
        /// <returns>描画対象のデジタルチャネルのデータ参照</returns>
        public int[] GetVisibleDigitalChannelReferences()
        {
            // Same as the analog version, with one entry per element of waveData.astDigitalCh.
            List<int> references = new List<int>();

            int currentReference = 0;
            DIGITAL_WAVEINF[] waveInfos = waveData.astDigitalCh;
            foreach (DIGITAL_WAVEINF waveInfo in waveInfos)
            {
                references.Add(digitalDataArea.GetVisibleChannelReference(currentReference));
                currentReference++;
            }

            return references.ToArray();
        }

        /// <summary>
        /// トリガ状態を取得します。
        /// </summary>
        /// <returns>トリガ状態</returns>
        public short GetTriggerStatus()
        {
            // The adaptor's status is cast to short, keeping its low 16 bits.
            return (short)(this.adaptor.GetTriggerStatus());
        }


        /// <summary>
        /// トレースバックバンク情報を読み込む。
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int ReadTraceBackBankInfo(int bankNo, TRACE_BACK_BANK_INFO info)
        {
            // Only banks 0 to 2 are accepted; any other number returns -1 before anything is
            // written.
            if (0 <= bankNo && bankNo <= 2)
            {
                WrapTraceBackBankReadInfo bankInfo = this.traceCommand.TraceBackBankReadInfo;

                bankInfo.BankNo = (short)(bankNo);
                bankInfo.FuncKind_BankNo = info.funcKind_BankNo;
                bankInfo.FuncNo_BankNo = info.funcNo_BankNo;

                // MaxItem is taken from the length of info.items. The loop copies each item's
                // kind, number, format (cast to byte) and bank into the matching slot.
                bankInfo.MaxItem = info.items.Length;
                for (int item = 0; item < bankInfo.MaxItem; item++)
                {
                    bankInfo.set_FuncKind_Items(item, info.items[item].funcKind);
                    bankInfo.set_FuncNo_Items(item, info.items[item].funcNo);
                    bankInfo.set_DataFormatNo_Items(item, (byte)(info.items[item].dataFormatNo));
                    bankInfo.set_Bank_Items(item, info.items[item].bank);
                }

                AllClose();
                AllOpen();

                // Command 6 is sent. On failure the adaptor is closed and -2 is returned; on
                // success it is closed before the check below.
                this.traceCommand.CommandType = 6;
                if (!this.adaptor.SendCommand(this.traceCommand))
                {
                    this.AllClose();
                    return -2;
                }

                this.AllClose();

                SettingInfo si = new SettingInfo();
                // Any item whose kind equals the analog code for "K", whose number is 75 and whose
                // indexed value is 0.0 gives -3. Otherwise the result is 0.
                Byte analogTraceCode = (Byte)(si.GetAnalogAddress("K"));
                // K75の値が0だっら無効なメッセージ
                for (int item = 0; item < bankInfo.MaxItem; item++)
                {
                    if (bankInfo.get_FuncKind_Items(item) == analogTraceCode
                        && bankInfo.get_FuncNo_Items(item) == 75
                        && bankInfo[item] == 0.0)
                    {
                        return -3;
                    }
                }
            }
            else
                return -1;

            return 0;
        }

        public int SendTriggerInfo(TraceMode mode)
        {
            // REALTIME gives trace type 1 and TBM gives 2; any other mode returns -6 before the
            // adaptor is touched.
            switch (mode)
            {
                case TraceMode.REALTIME:
                    TraceCommand.TraceType = 1;
                    break;
                case TraceMode.TBM:
                    TraceCommand.TraceType = 2;
                    break;
                default:
                    return -6;
            }

            AllClose();
            AllOpen();

            // Command 1 is sent, then command 0. The first failure returns -2 and the second -1.
            // The adaptor is not closed here; the next AllClose closes it.
            this.traceCommand.CommandType = 1;
            if (!this.adaptor.SendCommand(this.traceCommand))
            {
                return -2;
            }

            this.traceCommand.CommandType = 0;
            if (!this.adaptor.SendCommand(this.traceCommand))
                return -1;

            return 0;
        }

        public ushort GetRealTimeTraceStatus()
        {
            return this.adaptor.GetRealTimeTraceStatus();
        }

        public int IsRunningThread()
        {
            // Maps the adaptor's bool to 1 or 0; Start compares the result with 0, and Stop checks
            // it for 0.
            return ((this.adaptor.IsRunningThread()) ? 1 : 0);
        }

        public int GetROMNo()
        {
            int ret = 0;

            // DSPデート日付取得
            int nROMNo = 0;

            nROMNo = 0;
            // The inverter number comes from the first analog channel if any, else the first
            // digital channel, else it stays 0. It is then passed to the adaptor.
            if (this.waveData.nNumOfAnalogCh > 0) nROMNo = this.waveData.astAnalogCh[0].nInvNo;
            else if (this.waveData.nNumOfDigitalCh > 0) nROMNo = this.waveData.astDigitalCh[0].nInvNo;

             ret = this.adaptor.GetadaptorROMNo(nROMNo);

            return ret;
        }

        /// <summary>
        /// インスタンス化したアダプタをすべてクローズします。
        /// </summary>
        private void AllClose()
        {
            // IDが同じものを呼ばないようにしてみる

            List<int> ids = new List<int>();
            // Closes once per distinct CommunicationId. For example, four channels sharing one ID
            // give a single Close. adaptor.Id is left at the last distinct ID closed.
            foreach (var channel in channels)
            {
                if (ids.Contains(channel.CommunicationId))
                {
                    continue;
                }
                else
                {
                    ids.Add(channel.CommunicationId);
                    this.adaptor.Id = channel.CommunicationId;
                    adaptor.Close();
                }
            }
        }

        /// <summary>
        /// コマンドを格納して。アダプタをオープンする。
        /// </summary>
        private void AllOpen()
        {
            // RS485NOを一時リストに格納します。
            List<int> tempList = new List<int>();

            // アダプターのオープン
            int rs485No = this.traceCommand.get_RS485No(0);
            // rs485No was read before 256 is rewritten to 0, so Open still receives 256 while the
            // command stores 0. SetMaxFrequency then treats that slot as having RS485 number 0.
            if (this.traceCommand.get_RS485No(0) == 256) this.traceCommand.set_RS485No(0, 0);

            tempList.Add(rs485No);
            // After Open, the adaptor's Id becomes the communication ID for slot 0.
            // NumberOfRS485No is always 1, because the list holds a single entry.
            this.adaptor.Open(rs485No);

            // 共通IDの入替え
            this.traceCommand.set_CommunicationID(0, this.adaptor.Id);

            // RS485NOの個数を入替え
            this.traceCommand.NumberOfRS485No = tempList.Count;
        }

        // 最大出力周波数設定
        private void SetMaxFrequency()
        {
            // Walks four slots. A slot whose RS485 number is 0 gets 60. Each other slot reads the
            // maximum-frequency function code through PrdAdaptor and converts it with the
            // command's format.
            int max = this.channels.Length;
            for (int i = 0; i < max; i++)
            {
                if (this.traceCommand.get_RS485No(i) == 0)
                {
                    this.traceCommand.set_ActualMaxFrequency(i, 60);
                    continue;
                }

                ushort data = PrdAdaptor.ReadFuncCode(
                    (short)this.traceCommand.get_RS485No(i),
                    this.traceCommand.MaxFrequencyCode,
                    this.traceCommand.MaxFrequencyNo);

                double dValue = PrdAdaptor.ToDouble(data, this.traceCommand.MaxFrequencyFormat);
                this.traceCommand.set_ActualMaxFrequency(i, dValue);
            }
        }

        // 最大出力周波数(×100)を変換
        private ushort GetAtrglv(double value)
        {
            // Picks a scale by range: below 100 uses 0.01 and exponent 0, below 1000 uses 0.1 and
            // exponent 1, otherwise 1.0 and exponent 2. The starting values below are always
            // overwritten.
            double dSetVal;
            ushort wSetDig, wSetPow;

            wSetPow = 1;
            dSetVal = 0.01;

            if (value < 100)
            {
                dSetVal = 0.01;
                wSetPow = 0;
            }
            else if (value < 1000)
            {
                dSetVal = 0.1;
                wSetPow = 1;
            }
            else
            {
                dSetVal = 1.0;
                wSetPow = 2;
            }

            // F3paramの入力と等値の値に変換 (16ビット(bit_14～0)の整数値に変更)
            ushort w_val = (ushort)(((uint)(value / dSetVal + 0.5)) & 0xFFFF);

            ushort wResult;
            // The exponent goes into bits 14 and 15 above the rounded count. For example, 50 gives
            // 5000, 500 gives 5000 | 0x4000 = 21384, and 6000 gives 6000 | 0x8000 = 38768.
            wResult = (ushort)(w_val | (wSetPow << 14));

            return (ushort)(wResult);
        }


        // ******************************************************************

        // 接続されたINVから最大出力周波数＊100の入力可能範囲を参照する
        unsafe private int GetNmaxValtoINV(int nAmpNo, ushort* wNmax)
        {
            // ローカル接続のLSLなので,ローカルの場合帯域のデフォルト値を返値する
            if (nAmpNo == 256)
            {
                *wNmax = 0x05DC;
                // Amp number 256 is answered locally with the fixed value and success, without
                // asking the adaptor.
                return (1);
            }

            // RS485接続のINVであるならば その値性は直接機種Codeから取得する
            bool bRet;

            // Maps the adaptor's bool result to 1 or 0.
            bRet = this.adaptor.GetadaptorNmaxValtoINV(nAmpNo, wNmax);
            return ((bRet) ? (1) : (0));
        }

        // ******************************************************************

        // 接続されたINVの機種名を返値する関数
        unsafe private int GetINVModel(int nAmpNo, sbyte* pszInverterType)
        {
            bool lRet;

            // Maps the adaptor's bool result to 1 or 0; pszInverterType is filled by the adaptor.
            lRet = this.adaptor.GetadaptorINVModel(nAmpNo, pszInverterType);
            return ((lRet) ? (1) : (0));
        }

        /// <summary>
        /// 波形設定をトレースコマンドに設定し、トレースバッファを作成します。
        /// </summary>
        /// <param name="waveData">波形情報</param>
        /// <param name="mode">トレースモード</param>
        /// <returns>設定の成否</returns>
        public unsafe bool SetWaveData(RTM_WAVEINF waveData, TraceMode mode)
        {
            // Refused while a trace is flagged as running.
            if (this.isTracing)
                return false;

            // waveData is stored before the checks below, so it is kept even when this method
            // returns false.
            this.waveData = waveData;
            // At least one analog or one digital channel is required.
            if (waveData.nNumOfAnalogCh <= 0 && waveData.nNumOfDigitalCh <= 0)
                return false;

            byte kisyu, generation;
            short invNo;
            // The first analog channel, or the first digital one if there is no analog channel,
            // supplies the inverter number, model code and generation for the whole configuration.
            if (waveData.nNumOfAnalogCh > 0)
            {
                invNo = waveData.astAnalogCh[0].nInvNo;
                kisyu = waveData.astAnalogCh[0].byKisyuCode;
                generation = waveData.astAnalogCh[0].byGenerationCode;
            }
            else
            {
                invNo = waveData.astDigitalCh[0].nInvNo;
                kisyu = waveData.astDigitalCh[0].byKisyuCode;
                generation = waveData.astDigitalCh[0].byGenerationCode;
            }

            // 取得データ数
            SettingInfo si = new SettingInfo();
            si.readInvInfo();
            si.readDigitalSourceInfo(mode);
            si.readRealTimeTraceInfo(mode);
            // Falls back to the settings for model 1, generation 3 when the pair has none. It
            // fails when no settings exist or their maximum data count is not positive.
            REALTIMEINF traceInfo = si.getRealTimeTraceInfo(kisyu, generation) ?? si.getRealTimeTraceInfo(1, 3);
            if (traceInfo == null || traceInfo.nNumOfRealMaxData <= 0)
                return false;
            int numOfData = traceInfo.nNumOfRealMaxData;

            for (int i = 0; i < channels.Length; i++)
            {
                channels[i].Code = invNo;
            }
            // Slot 0's RS485 number is what AllOpen later opens.
            this.traceCommand.set_RS485No(0, invNo);
            this.traceCommand.NumberOfAnalog = waveData.nNumOfAnalogCh;
            this.traceCommand.NumberOfDigital = waveData.nNumOfDigitalCh;
            this.traceCommand.MaxTraceBufferSize = (uint)numOfData;
            // RTM selects real-time, HIM selects historical, and any other mode selects trace
            // back.
            switch (mode)
            {
                case TraceMode.RTM:
                    this.traceCommand.TraceType = WrapTraceCommand.Trace.RealTime;
                    break;
                case TraceMode.HIM:
                    this.traceCommand.TraceType = WrapTraceCommand.Trace.Histrical;
                    break;
                default:
                    this.traceCommand.TraceType = WrapTraceCommand.Trace.TraceBack;
                    break;
            }

            // アナログ：機能コード、符号、ビットマスク
            short aTrgCh = -1;
            // aTrgCh stays -1 when no analog trigger is set. Only the first flagged channel below
            // nNumOfAnalogCh becomes the trigger.
            short aTrgEdge = 0;
            short aDataFormat = 0;
            float aTrgValue = 0f;
            // Every element of the array is written into the command, including slots at or beyond
            // nNumOfAnalogCh that can never become the trigger.
            for (int ch = 0; ch < waveData.astAnalogCh.Length; ch++)
            {
                ANALOG_WAVEINF analog = waveData.astAnalogCh[ch];
                this.traceCommand.set_FuncCodeAddress(ch, analog.byFuncCodeKind);
                this.traceCommand.set_FuncCodeNumber(ch, analog.byFuncCodeNo);
                this.traceCommand.set_ChType(ch, analog.nSign);
                this.traceCommand.set_BitMask(ch, analog.wBitMask);
                this.traceCommand[ch] = analog.szBitShift;
                if (aTrgCh < 0 && ch < waveData.nNumOfAnalogCh && analog.bTrgFlg != 0)
                {
                    // For example, a level of 50 with Division 10 and Multiplication 1 becomes a
                    // raw level of 500.
                    aTrgCh = (short)ch;
                    aTrgEdge = analog.byTrgEdge;
                    // the level is set in the channel's unit; the drive compares raw samples
                    aTrgValue = analog.fTrgValue * analog.conversionFormula.Division / analog.conversionFormula.Multiplication;
                    aDataFormat = analog.nDataFomat;
                }
            }

            // デジタル：機能コードとビット位置
            short* dTrgCh = stackalloc short[16];
            short* dTrgType = stackalloc short[16];
            // Falls back to model 1, generation 3, as for the real-time settings.
            DIGITALINF digitalInf = si.getDigitalSourceInfo(kisyu, generation) ?? si.getDigitalSourceInfo(1, 3);
            for (int ch = 0; ch < waveData.astDigitalCh.Length; ch++)
            {
                DIGITAL_WAVEINF digital = waveData.astDigitalCh[ch];
                DIGITALITEM item = null;
                // A block or item index outside the source tables leaves item null, and that
                // channel gets function code kind and number 0.
                if (digitalInf != null && digital.byBlock < digitalInf.astDigitalBlock.Length
                    && digital.byItem < digitalInf.astDigitalBlock[digital.byBlock].astDigitaItem.Length)
                {
                    item = digitalInf.astDigitalBlock[digital.byBlock].astDigitaItem[digital.byItem];
                }
                this.traceCommand.set_FuncCodeAddress(8 + ch, item == null ? (byte)0 : item.byFuncCodeKind);
                this.traceCommand.set_FuncCodeNumber(8 + ch, item == null ? (byte)0 : item.byFuncCodeNo);
                this.traceCommand.set_FuncCodeBitPosition(8 + ch, digital.byBitPosi);
                // Marked as a trigger only when below nNumOfDigitalCh and flagged.
                dTrgCh[ch] = (short)(ch < waveData.nNumOfDigitalCh && digital.bTrgFlg != 0 ? 1 : 0);
                dTrgType[ch] = digital.byTrgEdge;
            }

            // サンプリング
            LTRSMEMTBL* ltrs = this.traceCommand.GetLTRSReference();
            // The fields take microseconds; the times are multiplied by 1000 and truncated, so 0.5
            // becomes 500.
            ltrs->SamplingTime_us = (int)(waveData.nSamplingTime * 1000.0);
            ltrs->HighSamplingTime_us = (int)(waveData.nHighSamplingTime * 1000.0);
            ltrs->NumOfData = numOfData;
            ltrs->NumOfPreTrig = waveData.nNumOfPreTrig;
            ltrs->NumOfHighPreTrig = waveData.nNumOfHighPreTrig;

            // トリガ
            this.adaptor.WriteSourceInf(aTrgCh, aDataFormat, aTrgValue, aTrgEdge, waveData.nNumOfPreTrig, dTrgCh, dTrgType);

            // バッファ (held data, e.g. a file read, stays until ClearGraphData)
            if (data.Count == 0)
            {
                // Runs only while no samples are counted, so data already held is kept. The analog
                // buffer is sized at four times numOfData, and each digital area at numOfData.
                data.CreateChannelBuffer(numOfData * 4);
                digitalDataArea.CreateBuffer(numOfData);
                digitalGritchArea.CreateBuffer(numOfData);
            }
            return true;
        }

        /// <summary>
        /// トレースを開始します。
        /// </summary>
        /// <param name="kind">取得開始種類</param>
        /// <param name="bankNo">トレースバックのバンク番号</param>
        /// <returns>0:成功 -2:コマンド送信失敗 -3:開始失敗 -7:トレース中</returns>
        public int Start(StartKind kind, int bankNo)
        {
            // Returns -7 only when the flag is set and the thread still runs; a flagged session
            // whose thread has ended may start again.
            if (this.isTracing && IsRunningThread() != 0)
                return -7;

            switch (kind)
            {
                case StartKind.RealTimeTrace:
                    this.traceCommand.TraceType = WrapTraceCommand.Trace.RealTime;
                    break;
                case StartKind.HistoricalTrace:
                    this.traceCommand.TraceType = WrapTraceCommand.Trace.Histrical;
                    break;
                default:
                    this.traceCommand.TraceType = WrapTraceCommand.Trace.TraceBack;
                    break;
            }
            // bankNo is copied without a range check, whatever the kind.
            this.traceCommand.TraceBackBank = (short)bankNo;

            AllClose();
            AllOpen();

            // The write command goes first and the start command second. isTracing is set only
            // when both succeed, and the adaptor stays open.
            this.traceCommand.CommandType = WrapTraceCommand.Type.Write;
            if (!this.adaptor.SendCommand(this.traceCommand))
                return -2;

            this.traceCommand.CommandType = WrapTraceCommand.Type.Start;
            if (!this.adaptor.SendCommand(this.traceCommand))
                return -3;

            this.isTracing = true;
            return 0;
        }

        /// <summary>
        /// リトリガーでトレースを再開します。
        /// </summary>
        /// <param name="waveData">波形情報</param>
        /// <returns>0:成功 負:失敗(Startと同じ)</returns>
        public int ReStart(RTM_WAVEINF waveData)
        {
            // Clearing the flag lets Start's guard pass even if the thread still runs; the sample
            // count is reset before restarting.
            this.isTracing = false;
            this.data.ClearCountReference();
            // again the kind of trace SetWaveData set for the window (the historical window reloads its buffer)
            return Start(this.traceCommand.TraceType == WrapTraceCommand.Trace.Histrical ? StartKind.HistoricalTrace : StartKind.RealTimeTrace, 0);
        }

        /// <summary>
        /// 取得済みの波形情報(データ数)を波形設定に反映します。
        /// </summary>
        /// <param name="waveData">波形情報</param>
        /// <returns>取得データがあるか</returns>
        public bool GetWaveData(RTM_WAVEINF waveData)
        {
            // Only stores the reference; the result says whether any samples have been counted.
            this.waveData = waveData;
            return this.data.Count > 0;
        }

        public WrapTraceData Data
        {
            [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
            get { return this.data; }
        }

        public WrapTraceDigitalDataArea DigitalData
        {
            get { return digitalDataArea; }
        }

        public WrapTraceDigitalGritchArea DigitalGritch
        {
            get { return digitalGritchArea; }
        }

        /// <summary>
        /// Changes made through this property affect the next command that is sent.
        /// </summary>
        public WrapTraceCommand TraceCommand
        {
            get { return this.traceCommand; }
        }

        #region デストラクタ(IDisposable Member)
        /// <summary>
        /// With disposing true, ReleaseAll sends a stop (for real-time tracing it waits up to about
        /// 10 s) and then frees the native block. With false, only the native block is freed.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // マネージ解放とアンマネージド解放
                this.ReleaseAll();
            }
            else
            {
                // アンマネージド解放
                this.ReleaseTrigger();
            }
        }

        public void Dispose()
        {
            // trueは、表示しアンマネージ リソースの両方を解放します。
            this.Dispose(true);
            // Finalization is suppressed because both kinds of cleanup have run.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
