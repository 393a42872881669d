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
            RealTimeTrace           = 0,    //リアルタイムトレース
            HistoricalTrace         = 1,    //ヒストリカルトレース
            TraceBack               = 2     //トレースバック
        };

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

        private WrapTraceCommand traceCommand;

        // リアルタイムトレースの基本となるデータ
        private WrapTraceData data;
        // リアルタイムトレースのデジタルデータ
        private WrapTraceDigitalDataArea digitalDataArea;
        // リアルタイムトレースのデジタルゲッチデータ
        private WrapTraceDigitalGritchArea digitalGritchArea;

        // トリガを構造体で保持
        private unsafe Trigger* TriggerInf;

        public unsafe TrgAccess()
        {
            TriggerInf = (Trigger*)Module1.@new(82u);

            // トレース中か
            this.isTracing = false;

            // 波形データ
            data = new WrapTraceData();
            digitalDataArea = new WrapTraceDigitalDataArea();
            digitalGritchArea = new WrapTraceDigitalGritchArea();

            channels = new Channel[4];

            // デバイスアクセス作成
            for (int i = 0; i < channels.Length; i++)
            {
                channels[i] = new Channel();
            }
            adaptor = new TrgAdaptor(data, digitalDataArea, digitalGritchArea);

            traceCommand = new WrapTraceCommand();
            traceCommand.TraceType = 1;

            // TSD生成ファイルパス
            traceCommand.ApplicationDirectoryPath =
                Utility.GetApplicationDirectoryPath() + "\\";
        }

        // マネージ/アンマネージの解放
        private void ReleaseAll()
        {
            this.Stop(this.traceCommand.TraceType);
            ReleaseTrigger();
        }

        // アンマネージド解放
        private unsafe void ReleaseTrigger()
        {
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

            AllClose();
            AllOpen();

            // メッセージ送信
            bool senResult = this.adaptor.ReHistricalCommand(this.traceCommand);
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
            adaptor.SetTraceStopFlg(1);

            bool result = true;
            // リアルタイムトレースのみ
            if (TraceCommand.TraceType == 1)
            {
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

            this.traceCommand.TraceType = Type;
            this.traceCommand.CommandType = 0;

            // シグナル送信
            this.adaptor.SendCommand(this.traceCommand);

            // アダプターのクローズ
            AllClose();

            this.isTracing = false;

            return result;
        }

        /// <summary>
        /// すべてのスレッドを停止
        /// </summary>
        public void ThreadStop()
        {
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

            return nowRunning;
        }

        public void UpdateDigitalData()
        {
            digitalDataArea.SetData(data.ChdReference, (int)(data.Count));
            digitalGritchArea.SetData(data.ChdReference, (int)(data.Count));
        }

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
            List<int> references = new List<int>();

            int currentReference = 0;
            ANALOG_WAVEINF[] waveInfos = waveData.astAnalogCh;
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
            return (short)(this.adaptor.GetTriggerStatus());
        }


        /// <summary>
        /// トレースバックバンク情報を読み込む。
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int ReadTraceBackBankInfo(int bankNo, TRACE_BACK_BANK_INFO info)
        {
            if (0 <= bankNo && bankNo <= 2)
            {
                WrapTraceBackBankReadInfo bankInfo = this.traceCommand.TraceBackBankReadInfo;

                bankInfo.BankNo = (short)(bankNo);
                bankInfo.FuncKind_BankNo = info.funcKind_BankNo;
                bankInfo.FuncNo_BankNo = info.funcNo_BankNo;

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

                this.traceCommand.CommandType = 6;
                if (!this.adaptor.SendCommand(this.traceCommand))
                {
                    this.AllClose();
                    return -2;
                }

                this.AllClose();

                SettingInfo si = new SettingInfo();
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
            return ((this.adaptor.IsRunningThread()) ? 1 : 0);
        }

        public int GetROMNo()
        {
            int ret = 0;

            // DSPデート日付取得
            int nROMNo = 0;

            nROMNo = 0;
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
            if (this.traceCommand.get_RS485No(0) == 256) this.traceCommand.set_RS485No(0, 0);

            tempList.Add(rs485No);
            this.adaptor.Open(rs485No);

            // 共通IDの入替え
            this.traceCommand.set_CommunicationID(0, this.adaptor.Id);

            // RS485NOの個数を入替え
            this.traceCommand.NumberOfRS485No = tempList.Count;
        }

        // 最大出力周波数設定
        private void SetMaxFrequency()
        {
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
                return (1);
            }

            // RS485接続のINVであるならば その値性は直接機種Codeから取得する
            bool bRet;

            bRet = this.adaptor.GetadaptorNmaxValtoINV(nAmpNo, wNmax);
            return ((bRet) ? (1) : (0));
        }

        // ******************************************************************

        // 接続されたINVの機種名を返値する関数
        unsafe private int GetINVModel(int nAmpNo, sbyte* pszInverterType)
        {
            bool lRet;

            lRet = this.adaptor.GetadaptorINVModel(nAmpNo, pszInverterType);
            return ((lRet) ? (1) : (0));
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

        public WrapTraceCommand TraceCommand
        {
            get { return this.traceCommand; }
        }

        #region デストラクタ(IDisposable Member)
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
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
