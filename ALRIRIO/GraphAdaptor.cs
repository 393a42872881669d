/*
 * Copies the settings of one real-time trace onto an AxGrpVGLdr graph control and exports the
 * drawn graph as an image. The constructor binds the control, the RtmWaveInfo holding per-channel
 * display, line, scale and trigger settings, and the trace mode. Set pushes those settings into
 * fixed slots: 8 analog and 16 digital channels, laid out as indices 0–7 and 8–23 of 24-entry
 * tables. SetDataReference points the control at the trace memory of a TrgAccess, and
 * SetTraceBackTrgPoint can afterwards override the trigger point that Set chose for trace-back
 * mode. GetGraphImage renders the control through a temporary bitmap file unique to the instance,
 * which the finalizer deletes.
 */
using System;
using System.Linq;
using AxGRPVGLDRLib;
using ALRIRIO;
using System.Drawing;
using System.IO;
using WaveMonitoring;

namespace ALRIRIO
{
    /// <summary>
    /// Holds no state of its own beyond the three references given at construction and a temp file
    /// name, so Set can be called again at any time to reapply the current wave info to the
    /// control.
    /// </summary>
    public class GraphAdaptor
    {
        //===========================
        public enum WaveType : int
        {
            /// <summary>
            /// Analog is 0 and Digital takes the next value, 1.
            /// </summary>
            Analog = 0,
            Digital,
        };        
        //===========================
        private readonly AxGrpVGLdr graph;
        /// <summary>
        /// Source of every value Set writes: the wave header, both channel arrays, the line info
        /// and the position info all come from this object.
        /// </summary>
        private readonly RtmWaveInfo data;
        /// <summary>
        /// Chooses the trigger-point rules in Set and SetTraceBackTrgPoint. RTM, HIM and TBM are
        /// the modes handled there; any other value leaves the trigger-point properties untouched.
        /// </summary>
        private readonly RealTimeTraceForm.TRACE_MODE mode;
        /// <summary>
        /// Fixed per instance as "grp" plus the GUID written as 32 hex digits without hyphens plus
        /// ".bmp". Two adaptors therefore do not share a temp file, while repeated GetGraphImage
        /// calls on one adaptor reuse and overwrite the same file.
        /// </summary>
        private readonly string graphFileName = "grp" + Guid.NewGuid().ToString("N") + ".bmp";
        //==================================================================
        private GraphAdaptor() { }
        /// <summary>
        /// Only stores the references; nothing reaches the control until Set or SetDataReference is
        /// called. No argument is checked for null, so a null graph or data first fails inside
        /// those methods.
        /// </summary>
        public GraphAdaptor(AxGrpVGLdr graph, RtmWaveInfo data,RealTimeTraceForm.TRACE_MODE mode)        
        {
            this.graph = graph;
            this.data = data;
            this.mode = mode;
        }
        //==================================================================
        ~GraphAdaptor()
        {
            // Runs only when the garbage collector finalizes the adaptor, since the class has no
            // Dispose, so the last exported bitmap stays in the temp folder until then. Any
            // failure to delete is swallowed, because an exception escaping a finalizer would end
            // the process.
            try
            {
                File.Delete(GetGraphFileName());
            }
            catch (Exception)
            {
            }
        }
        //==================================================================
        public void SetDataReference(TrgAccess access)
        {
            // The control keeps the TrgAccess object itself together with the count reference of
            // its data.
            graph.TraceData = access;
            graph.TraceRealCont = access.Data.CountReference;

            // References are assigned by position: the first visible analog channel goes to
            // TraceMemCh1, the second to TraceMemCh2, and so on. Only the first 8 are used, and
            // further entries just advance order. Slots beyond the number returned are not
            // written, so they keep whatever reference an earlier call set.
            int[] refs = access.GetVisibleAnalogChannelReferences();
            int order = 0;

            foreach (int reference in refs)
            {
                switch (order)
                {
                    case 0:
                        graph.TraceMemCh1 = reference;
                        break;
                    case 1:
                        graph.TraceMemCh2 = reference;
                        break;
                    case 2:
                        graph.TraceMemCh3 = reference;
                        break;
                    case 3:
                        graph.TraceMemCh4 = reference;
                        break;
                    case 4:
                        graph.TraceMemCh5 = reference;
                        break;
                    case 5:
                        graph.TraceMemCh6 = reference;
                        break;
                    case 6:
                        graph.TraceMemCh7 = reference;
                        break;
                    case 7:
                        graph.TraceMemCh8 = reference;
                        break;
                    default:
                        break;
                }
                order++;
            }

            // Digital channels use the same positional mapping onto the 16 slots TraceMemDg1–16. A
            // fresh counter starts at 0, so digital numbering does not depend on how many analog
            // channels were visible. Example: three visible digital references fill Dg1–Dg3 and
            // leave Dg4–Dg16 unchanged.
            refs = access.GetVisibleDigitalChannelReferences();
            int counter = 0;

            foreach (int reference in refs)
            {
                switch (counter)
                {
                    case 0:
                        graph.TraceMemDg1 = reference;
                        break;
                    case 1:
                        graph.TraceMemDg2 = reference;
                        break;
                    case 2:
                        graph.TraceMemDg3 = reference;
                        break;
                    case 3:
                        graph.TraceMemDg4 = reference;
                        break;
                    case 4:
                        graph.TraceMemDg5 = reference;
                        break;
                    case 5:
                        graph.TraceMemDg6 = reference;
                        break;
                    case 6:
                        graph.TraceMemDg7 = reference;
                        break;
                    case 7:
                        graph.TraceMemDg8 = reference;
                        break;
                    case 8:
                        graph.TraceMemDg9 = reference;
                        break;
                    case 9:
                        graph.TraceMemDg10 = reference;
                        break;
                    case 10:
                        graph.TraceMemDg11 = reference;
                        break;
                    case 11:
                        graph.TraceMemDg12 = reference;
                        break;
                    case 12:
                        graph.TraceMemDg13 = reference;
                        break;
                    case 13:
                        graph.TraceMemDg14 = reference;
                        break;
                    case 14:
                        graph.TraceMemDg15 = reference;
                        break;
                    case 15:
                        graph.TraceMemDg16 = reference;
                        break;
                    default:
                        break;
                }
                counter++;
            }

            //グリッジチャンネルの参照位置をセットする
            graph.TraceMemGrg1 = access.DigitalGritch.Ch1Reference;
            graph.TraceMemGrg2 = access.DigitalGritch.Ch2Reference;
            graph.TraceMemGrg3 = access.DigitalGritch.Ch3Reference;
            graph.TraceMemGrg4 = access.DigitalGritch.Ch4Reference;
            graph.TraceMemGrg5 = access.DigitalGritch.Ch5Reference;
            graph.TraceMemGrg6 = access.DigitalGritch.Ch6Reference;
            graph.TraceMemGrg7 = access.DigitalGritch.Ch7Reference;
            graph.TraceMemGrg8 = access.DigitalGritch.Ch8Reference;
            graph.TraceMemGrg9 = access.DigitalGritch.Ch9Reference;
            graph.TraceMemGrg10 = access.DigitalGritch.Ch10Reference;
            graph.TraceMemGrg11 = access.DigitalGritch.Ch11Reference;
            graph.TraceMemGrg12 = access.DigitalGritch.Ch12Reference;
            graph.TraceMemGrg13 = access.DigitalGritch.Ch13Reference;
            graph.TraceMemGrg14 = access.DigitalGritch.Ch14Reference;
            graph.TraceMemGrg15 = access.DigitalGritch.Ch15Reference;
            graph.TraceMemGrg16 = access.DigitalGritch.Ch16Reference;
        }        
        //==================================================================
        public void SetTraceBackTrgPoint(TrgAccess access)
        {
            //pc loaderでは、トレースバックモードを使用するするらしい。
            switch (mode)
            {
                // Only trace-back mode is handled; for RTM, HIM or any other mode the call changes
                // nothing.
                case RealTimeTraceForm.TRACE_MODE.TBM:
                    // A negative count pins the trigger marker to the first sample and locks it,
                    // replacing the TrgPntX and TrgPointMove values that Set chose for TBM. A
                    // count of zero or more leaves Set's values in place. Because Set writes these
                    // two properties again, this method takes effect only when it is called after
                    // Set.
                    if (access.Data.Count < 0)
                    {
                        graph.TrgPntX = 0;
                        graph.TrgPointMove = false;
                    }
                    break;
            }            
        }
        //==================================================================
        public void Set()
        {
            // Reads everything into locals once. The channel arrays are indexed directly, so
            // astAnalogCh needs at least 8 entries, astDigitalCh at least 16, and every
            // per-channel list in the line info, position info and byChKind at least 24. Otherwise
            // the method stops with an IndexOutOfRangeException part-way, leaving the control
            // partly updated.
            RTM_WAVEINF wavedata                = data.m_stRtmWaveInf;            
            GRAPH_LINEINF lineinf               = data.getGraphLineInf();
            ANALOG_WAVEINF[] Acharray           = wavedata.astAnalogCh;
            DIGITAL_WAVEINF[] Dcharray          = wavedata.astDigitalCh;
            GRAPH_POSITIONINF posinf            = data.getGraphPosInf();

            // Picks the control's sample time from the analog channels. The first channel whose
            // isHighSampling is 0 sets nHighSamplingTime and ends the loop; every other pass
            // writes nSamplingTime. Example: flags 1, 0, 1 write nSamplingTime on pass 0, then
            // nHighSamplingTime on pass 1, and stop. With nNumOfAnalogCh at 0 the SampleTime
            // property is not written and keeps its previous value.
            for (int i = 0; i < wavedata.nNumOfAnalogCh; i++)
            {
                if (wavedata.astAnalogCh[i].isHighSampling == 0)
                {
                    graph.SampleTime = (float)wavedata.nHighSamplingTime;
                    break;
                }
                else
                {
                    graph.SampleTime = (float)wavedata.nSamplingTime;
                }            
            }            
            //表示軸のグリッド線の色。            
            graph.AxisColor = Color.FromArgb((int)lineinf.dwGridLineColor);
            //軸の枠線の種類。
            graph.AxisBorder = (int)lineinf.nGridLineKind;
            //-AchY1~8Enable 波形の有効無効。
            graph.ACh1Enable = Acharray[0].bDispFlg == 1 ? true : false;
            graph.ACh2Enable = Acharray[1].bDispFlg == 1 ? true : false;
            graph.ACh3Enable = Acharray[2].bDispFlg == 1 ? true : false;
            graph.ACh4Enable = Acharray[3].bDispFlg == 1 ? true : false;
            graph.ACh5Enable = Acharray[4].bDispFlg == 1 ? true : false;
            graph.ACh6Enable = Acharray[5].bDispFlg == 1 ? true : false;
            graph.ACh7Enable = Acharray[6].bDispFlg == 1 ? true : false;
            graph.ACh8Enable = Acharray[7].bDispFlg == 1 ? true : false;
            //-DchY1～16Enable
            graph.DCh1Enable = Dcharray[0].bDispFlg == 1 ? true : false;
            graph.DCh2Enable = Dcharray[1].bDispFlg == 1 ? true : false;
            graph.DCh3Enable = Dcharray[2].bDispFlg == 1 ? true : false;
            graph.DCh4Enable = Dcharray[3].bDispFlg == 1 ? true : false;
            graph.DCh5Enable = Dcharray[4].bDispFlg == 1 ? true : false;
            graph.DCh6Enable = Dcharray[5].bDispFlg == 1 ? true : false;
            graph.DCh7Enable = Dcharray[6].bDispFlg == 1 ? true : false;
            graph.DCh8Enable = Dcharray[7].bDispFlg == 1 ? true : false;
            graph.DCh9Enable = Dcharray[8].bDispFlg == 1 ? true : false;
            graph.DCh10Enable = Dcharray[9].bDispFlg == 1 ? true : false;
            graph.DCh11Enable = Dcharray[10].bDispFlg == 1 ? true : false;
            graph.DCh12Enable = Dcharray[11].bDispFlg == 1 ? true : false;
            graph.DCh13Enable = Dcharray[12].bDispFlg == 1 ? true : false;
            graph.DCh14Enable = Dcharray[13].bDispFlg == 1 ? true : false;
            graph.DCh15Enable = Dcharray[14].bDispFlg == 1 ? true : false;
            graph.DCh16Enable = Dcharray[15].bDispFlg == 1 ? true : false;

            //-軸の表示位置
            graph.AxisXOffset = 0;            

            //-AchY1～8UnitText　　定義ファイル
            string []unittext = new string[24];
            // The 24 slots follow the 0–7 analog, 8–23 digital layout, but every entry is filled
            // from the analog channel array. Indices below nNumOfAnalogCh get that channel's
            // szUnitName, and the rest get an empty string.
            int unitarrysize = unittext.Length;

            for (int i = 0; i < unitarrysize; i++)
            {
                unittext[i] = (i < wavedata.nNumOfAnalogCh) ? Acharray[i].szUnitName : "";
            }

            // Analog units are wrapped as per-division labels. Example: with nNumOfAnalogCh = 2
            // and units "V" and "A", AchY1UnitText is "[V/div]", AchY2UnitText is "[A/div]", and
            // AchY3UnitText through AchY8UnitText are "[/div]".
            graph.AchY1UnitText = "[" + unittext[0] + "/div]";
            graph.AchY2UnitText = "[" + unittext[1] + "/div]";
            graph.AchY3UnitText = "[" + unittext[2] + "/div]";
            graph.AchY4UnitText = "[" + unittext[3] + "/div]";
            graph.AchY5UnitText = "[" + unittext[4] + "/div]";
            graph.AchY6UnitText = "[" + unittext[5] + "/div]";
            graph.AchY7UnitText = "[" + unittext[6] + "/div]";
            graph.AchY8UnitText = "[" + unittext[7] + "/div]";
            // Digital unit texts are passed without brackets and come from slots 8–23. Those slots
            // hold text only when nNumOfAnalogCh exceeds 8; otherwise every digital unit text is
            // empty.
            graph.DchY1UnitText = unittext[8];
            graph.DchY2UnitText = unittext[9];
            graph.DchY3UnitText = unittext[10];
            graph.DchY4UnitText = unittext[11];
            graph.DchY5UnitText = unittext[12];
            graph.DchY6UnitText = unittext[13];
            graph.DchY7UnitText = unittext[14];
            graph.DchY8UnitText = unittext[15];
            graph.DchY9UnitText = unittext[16];
            graph.DchY10UnitText = unittext[17];
            graph.DchY11UnitText = unittext[18];
            graph.DchY12UnitText = unittext[19];
            graph.DchY13UnitText = unittext[20];
            graph.DchY14UnitText = unittext[21];
            graph.DchY15UnitText = unittext[22];
            graph.DchY16UnitText = unittext[23];
            //-AchY1～8Line                     lineinf 格納配列の添え字count
            graph.AchY1Line = (int)lineinf.nChLineKind[0];
            graph.AchY2Line = (int)lineinf.nChLineKind[1];
            graph.AchY3Line = (int)lineinf.nChLineKind[2];
            graph.AchY4Line = (int)lineinf.nChLineKind[3];
            graph.AchY5Line = (int)lineinf.nChLineKind[4];
            graph.AchY6Line = (int)lineinf.nChLineKind[5];
            graph.AchY7Line = (int)lineinf.nChLineKind[6];
            graph.AchY8Line = (int)lineinf.nChLineKind[7];
            //-DchY1～16Line                    lineinf 格納配列の添え字count
            graph.DchY1Line = (int)lineinf.nChLineKind[8];
            graph.DchY2Line = (int)lineinf.nChLineKind[9];
            graph.DchY3Line = (int)lineinf.nChLineKind[10];
            graph.DchY4Line = (int)lineinf.nChLineKind[11];
            graph.DchY5Line = (int)lineinf.nChLineKind[12];
            graph.DchY6Line = (int)lineinf.nChLineKind[13];
            graph.DchY7Line = (int)lineinf.nChLineKind[14];
            graph.DchY8Line = (int)lineinf.nChLineKind[15];
            graph.DchY9Line = (int)lineinf.nChLineKind[16];
            graph.DchY10Line = (int)lineinf.nChLineKind[17];
            graph.DchY11Line = (int)lineinf.nChLineKind[18];
            graph.DchY12Line = (int)lineinf.nChLineKind[19];
            graph.DchY13Line = (int)lineinf.nChLineKind[20];
            graph.DchY14Line = (int)lineinf.nChLineKind[21];
            graph.DchY15Line = (int)lineinf.nChLineKind[22];
            graph.DchY16Line = (int)lineinf.nChLineKind[23];
            //-AchY1～8LnBor                    lineinf 格納配列の添え字count
            graph.AchY1LnBor = (int)lineinf.nChLineThickness[0];
            graph.AchY2LnBor = (int)lineinf.nChLineThickness[1];
            graph.AchY3LnBor = (int)lineinf.nChLineThickness[2];
            graph.AchY4LnBor = (int)lineinf.nChLineThickness[3];
            graph.AchY5LnBor = (int)lineinf.nChLineThickness[4];
            graph.AchY6LnBor = (int)lineinf.nChLineThickness[5];
            graph.AchY7LnBor = (int)lineinf.nChLineThickness[6];
            graph.AchY8LnBor = (int)lineinf.nChLineThickness[7];
            //-DchY1～16LnBor                   lineinf 格納配列の添え字count
            graph.DchY1LnBor = (int)lineinf.nChLineThickness[8];
            graph.DchY2LnBor = (int)lineinf.nChLineThickness[9];
            graph.DchY3LnBor = (int)lineinf.nChLineThickness[10];
            graph.DchY4LnBor = (int)lineinf.nChLineThickness[11];
            graph.DchY5LnBor = (int)lineinf.nChLineThickness[12];
            graph.DchY6LnBor = (int)lineinf.nChLineThickness[13];
            graph.DchY7LnBor = (int)lineinf.nChLineThickness[14];
            graph.DchY8LnBor = (int)lineinf.nChLineThickness[15];
            graph.DchY9LnBor = (int)lineinf.nChLineThickness[16];
            graph.DchY10LnBor = (int)lineinf.nChLineThickness[17];
            graph.DchY11LnBor = (int)lineinf.nChLineThickness[18];
            graph.DchY12LnBor = (int)lineinf.nChLineThickness[19];
            graph.DchY13LnBor = (int)lineinf.nChLineThickness[20];
            graph.DchY14LnBor = (int)lineinf.nChLineThickness[21];
            graph.DchY15LnBor = (int)lineinf.nChLineThickness[22];
            graph.DchY16LnBor = (int)lineinf.nChLineThickness[23];
            //-AchY1～8LnCl                     lineinf 格納配列の添え字count
            graph.AchY1LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[0]);
            // FromWin32 reads each stored value as a Windows COLORREF, with red in the low byte,
            // then green, then blue, so 0x0000FF gives pure red and 0xFF0000 pure blue.
            graph.AchY2LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[1]);
            graph.AchY3LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[2]);
            graph.AchY4LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[3]);
            graph.AchY5LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[4]);
            graph.AchY6LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[5]);
            graph.AchY7LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[6]);
            graph.AchY8LnCl = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[7]);
            //-DchY1～16LnCl                    lineinf 格納配列の添え字count
            graph.DchY1LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[8]);
            graph.DchY2LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[9]);
            graph.DchY3LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[10]);
            graph.DchY4LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[11]);
            graph.DchY5LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[12]);
            graph.DchY6LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[13]);
            graph.DchY7LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[14]);
            graph.DchY8LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[15]);
            graph.DchY9LnCl   = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[16]);
            graph.DchY10LnCl  = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[17]);
            graph.DchY11LnCl  = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[18]);
            graph.DchY12LnCl  = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[19]);
            graph.DchY13LnCl  = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[20]);
            graph.DchY14LnCl  = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[21]);
            graph.DchY15LnCl  = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[22]);
            graph.DchY16LnCl = System.Drawing.ColorTranslator.FromWin32((int)lineinf.dwChLineColor[23]);            
            //-AchY1～8ScaleValue サンプリングスケール値
            graph.AchY1ScaleValue = (float)posinf.fChScale[0];
            // Scale values are cast to float and passed with no range check, so a zero or negative
            // scale reaches the control unchanged.
            graph.AchY2ScaleValue = (float)posinf.fChScale[1];
            graph.AchY3ScaleValue = (float)posinf.fChScale[2];
            graph.AchY4ScaleValue = (float)posinf.fChScale[3];
            graph.AchY5ScaleValue = (float)posinf.fChScale[4];
            graph.AchY6ScaleValue = (float)posinf.fChScale[5];
            graph.AchY7ScaleValue = (float)posinf.fChScale[6];
            graph.AchY8ScaleValue = (float)posinf.fChScale[7];
           //-DchY1～16ScaleValue
            graph.DchY1ScaleValue = (float)posinf.fChScale[8];
            graph.DchY2ScaleValue = (float)posinf.fChScale[9];
            graph.DchY3ScaleValue = (float)posinf.fChScale[10];
            graph.DchY4ScaleValue = (float)posinf.fChScale[11];
            graph.DchY5ScaleValue = (float)posinf.fChScale[12];
            graph.DchY6ScaleValue = (float)posinf.fChScale[13];
            graph.DchY7ScaleValue = (float)posinf.fChScale[14];
            graph.DchY8ScaleValue = (float)posinf.fChScale[15];
            graph.DchY9ScaleValue = (float)posinf.fChScale[16];
            graph.DchY10ScaleValue = (float)posinf.fChScale[17];
            graph.DchY11ScaleValue = (float)posinf.fChScale[18];
            graph.DchY12ScaleValue = (float)posinf.fChScale[19];
            graph.DchY13ScaleValue = (float)posinf.fChScale[20];
            graph.DchY14ScaleValue = (float)posinf.fChScale[21];
            graph.DchY15ScaleValue = (float)posinf.fChScale[22];
            graph.DchY16ScaleValue = (float)posinf.fChScale[23];
            //-AchY1～8Amplitude                posinfからとる
            graph.AchY1Amplitude = posinf.nChZoom[0];
            // Zoom entries are assigned without a cast, so each element converts implicitly to the
            // control's Amplitude property type.
            graph.AchY2Amplitude = posinf.nChZoom[1];
            graph.AchY3Amplitude = posinf.nChZoom[2];
            graph.AchY4Amplitude = posinf.nChZoom[3];
            graph.AchY5Amplitude = posinf.nChZoom[4];
            graph.AchY6Amplitude = posinf.nChZoom[5];
            graph.AchY7Amplitude = posinf.nChZoom[6];
            graph.AchY8Amplitude = posinf.nChZoom[7];
            //-DchY1～16Amplitude
            graph.DchY1Amplitude = posinf.nChZoom[8];
            graph.DchY2Amplitude = posinf.nChZoom[9];
            graph.DchY3Amplitude = posinf.nChZoom[10];
            graph.DchY4Amplitude = posinf.nChZoom[11];
            graph.DchY5Amplitude = posinf.nChZoom[12];
            graph.DchY6Amplitude = posinf.nChZoom[13];
            graph.DchY7Amplitude = posinf.nChZoom[14];
            graph.DchY8Amplitude = posinf.nChZoom[15];
            graph.DchY9Amplitude = posinf.nChZoom[16];
            graph.DchY10Amplitude = posinf.nChZoom[17];
            graph.DchY11Amplitude = posinf.nChZoom[18];
            graph.DchY12Amplitude = posinf.nChZoom[19];
            graph.DchY13Amplitude = posinf.nChZoom[20];
            graph.DchY14Amplitude = posinf.nChZoom[21];
            graph.DchY15Amplitude = posinf.nChZoom[22];
            graph.DchY16Amplitude = posinf.nChZoom[23];
            // The flag table mirrors the same 24-slot layout: analog 0–7, digital 8–23.
            int datasizeShow = 24;//アナログとデジタルチャンネル情報”表示フラグ”の総数
            bool []datashow = new bool[datasizeShow];
            int datasizetitle = datashow.Length;
            //analogchannelの数分表示フラグを取り出す。
            for (int i = 0; i < 8; i++)
            {
                // Only a flag of exactly 1 counts as shown, here and in the Enable properties
                // above; any other value, including other nonzero values, hides the channel. The
                // Show properties therefore always match the Enable properties.
                datashow[i] = Acharray[i].bDispFlg == 1 ? true : false;
            }
            //デジタルチャンネルの数分表示フラグを取り出す。
            for (int i = 0; i < 16; i++)
            {
                // Offsets digital channel i by 8, so DCh1 lands at index 8 and DCh16 at index 23.
                int showIndex = i + 8;
                datashow[showIndex] = Dcharray[i].bDispFlg == 1 ? true : false;
            }
            //-AchY1～8Show
            graph.AchY1Show = datashow[0];
            graph.AchY2Show = datashow[1];
            graph.AchY3Show = datashow[2];
            graph.AchY4Show = datashow[3];
            graph.AchY5Show = datashow[4];
            graph.AchY6Show = datashow[5];
            graph.AchY7Show = datashow[6];
            graph.AchY8Show = datashow[7];
            //-DchY1～16Show
            graph.DchY1Show = datashow[8];
            graph.DchY2Show = datashow[9];
            graph.DchY3Show = datashow[10];
            graph.DchY4Show = datashow[11];
            graph.DchY5Show = datashow[12];
            graph.DchY6Show = datashow[13];
            graph.DchY7Show = datashow[14];
            graph.DchY8Show = datashow[15];
            graph.DchY9Show = datashow[16];
            graph.DchY10Show = datashow[17];
            graph.DchY11Show = datashow[18];
            graph.DchY12Show = datashow[19];
            graph.DchY13Show = datashow[20];
            graph.DchY14Show = datashow[21];
            graph.DchY15Show = datashow[22];
            graph.DchY16Show = datashow[23];
            //-AchY1～8WaveType                  波形データからとる
            graph.AchY1WaveType = (int)wavedata.byChKind[0];
            // Channel kinds come from wavedata.byChKind in the same 0–23 layout and are widened to
            // int for the control.
            graph.AchY2WaveType = (int)wavedata.byChKind[1];
            graph.AchY3WaveType = (int)wavedata.byChKind[2];
            graph.AchY4WaveType = (int)wavedata.byChKind[3];
            graph.AchY5WaveType = (int)wavedata.byChKind[4];
            graph.AchY6WaveType = (int)wavedata.byChKind[5];
            graph.AchY7WaveType = (int)wavedata.byChKind[6];
            graph.AchY8WaveType = (int)wavedata.byChKind[7];
            //-DchY1～16WaveType
            graph.DchY1WaveType = (int)wavedata.byChKind[8];
            graph.DchY2WaveType = (int)wavedata.byChKind[9];
            graph.DchY3WaveType = (int)wavedata.byChKind[10];
            graph.DchY4WaveType = (int)wavedata.byChKind[11];
            graph.DchY5WaveType = (int)wavedata.byChKind[12];
            graph.DchY6WaveType = (int)wavedata.byChKind[13];
            graph.DchY7WaveType = (int)wavedata.byChKind[14];
            graph.DchY8WaveType = (int)wavedata.byChKind[15];
            graph.DchY9WaveType = (int)wavedata.byChKind[16];
            graph.DchY10WaveType = (int)wavedata.byChKind[17];
            graph.DchY11WaveType = (int)wavedata.byChKind[18];
            graph.DchY12WaveType = (int)wavedata.byChKind[19];
            graph.DchY13WaveType = (int)wavedata.byChKind[20];
            graph.DchY14WaveType = (int)wavedata.byChKind[21];
            graph.DchY15WaveType = (int)wavedata.byChKind[22];
            graph.DchY16WaveType = (int)wavedata.byChKind[23];
            //-TraceSelect
            graph.TraceSelect = 1; //トレース表示の選択　1：Trace1 , 2：Trace2 , 3；Trace1,Trace2 同時表示
            //"0"表示制御部の表示データを用いる
            //"1"トレースメモリ上の波形データを用いる
            graph.ACh1TraceMemType = 1;
            // Only the eight analog channels get a memory type here; no digital channel memory
            // type is set by this method.
            graph.ACh2TraceMemType = 1;
            graph.ACh3TraceMemType = 1;
            graph.ACh4TraceMemType = 1;
            graph.ACh5TraceMemType = 1;
            graph.ACh6TraceMemType = 1;
            graph.ACh7TraceMemType = 1;
            graph.ACh8TraceMemType = 1;        
                    
            // Trigger position and marker behaviour depend on the mode. A mode other than RTM, HIM
            // or TBM leaves TrgPointMove, WaveMixture and TrgPntX as they were.
            switch (mode)
            {
                // Real-time mode fixes the trigger marker at the pre-trigger sample count with
                // wave mixing off. Example: nNumOfPreTrig = 100 puts TrgPntX at 100.
                case RealTimeTraceForm.TRACE_MODE.RTM:
                        graph.TrgPointMove = false;
                        graph.WaveMixture = false;
                        graph.TrgPntX = (int)(data.m_stRtmWaveInf.nNumOfPreTrig);
                        break;
                // HIM is handled exactly like RTM.
                case RealTimeTraceForm.TRACE_MODE.HIM:
                        graph.TrgPointMove = false;
                        graph.WaveMixture = false;
                        graph.TrgPntX = (int)(data.m_stRtmWaveInf.nNumOfPreTrig);
                        break;
                case RealTimeTraceForm.TRACE_MODE.TBM:

                        // 高速サンプリングからトリガ後半データ数を取得する
                        bool isHighSample = false;
                        // Repeats the test used for SampleTime: any analog channel with
                        // isHighSampling equal to 0 counts as a high-speed channel. An empty
                        // analog list leaves isHighSample false.
                        for (int i = 0; i < data.m_stRtmWaveInf.nNumOfAnalogCh; i++)
                        {
                            if (data.m_stRtmWaveInf.astAnalogCh[i].isHighSampling == 0)
                            {
                                isHighSample = true;
                                break;
                            }
                        }

                        // 高速サンプリングチャンネルがある場合
                        if (isHighSample)
                        {
                            // With a high-speed channel in trace-back mode, the marker may move,
                            // mixed waves are enabled, and the position comes from the high-speed
                            // pre-trigger count. Example: nNumOfHighPreTrig = 50 gives TrgPntX 49.
                            graph.TrgPointMove = true;
                            graph.WaveMixture = true;
                            // 0スタートでかつ、0移動なので、-1をしていする
                            graph.TrgPntX = data.m_stRtmWaveInf.nNumOfHighPreTrig - 1;
                        }
                        else
                        {
                            // Without a high-speed channel the normal pre-trigger count is used,
                            // one less than in RTM, so nNumOfPreTrig = 100 gives 99 and a count of
                            // 0 gives -1.
                            graph.TrgPointMove = true;
                            graph.WaveMixture = false;
                            // 0スタートでかつ、0移動なので、-1をしていする
                            graph.TrgPntX = (int)(data.m_stRtmWaveInf.nNumOfPreTrig) - 1;
                        }                        
                        break;
            }
            //row TBM時トリガ条件有無確認
            bool isExistTriggerCondition = false;            
            // Collects per-channel trigger flags in the 24-slot layout. In modes other than TBM
            // they reach the control exactly as read.
            bool[] triggerConditionCheckArray = new bool[24];

            //アナログチャンネル
            for (int i = 0; i < 8; i++)
            {
                // Analog channels count as triggers only when bTrgFlg is exactly 1.
                triggerConditionCheckArray[i] = Acharray[i].bTrgFlg == 1 ? true : false;
            }

            //デジタルチャンネル
            for (int i = 0; i < 16; i++)
            {
                // Digital channels count for any nonzero bTrgFlg, so a value of 2 enables a
                // digital trigger where the same value would leave an analog one off.
                triggerConditionCheckArray[i + 8] = (Dcharray[i].bTrgFlg == 0) ? false : true;
            }

            //TBM時にトリガ条件無しなら全部有りにする            
            if (mode == RealTimeTraceForm.TRACE_MODE.TBM)
            {                
                //トリガ条件有無確認
                for (int i = 0; i < 24; i++)
                {
                    // Stops at the first set flag; isExistTriggerCondition stays false only when
                    // all 24 flags are clear.
                    if ( triggerConditionCheckArray[i])
                    {
                        isExistTriggerCondition = true;
                        break;
                    }
                }
                //トリガ条件なしなら全部ONにする
                if (isExistTriggerCondition == false)
                {
                    // With no trigger chosen in trace-back mode, every channel becomes a trigger
                    // source, so in TBM the control never receives an all-off set.
                    for (int i = 0; i < 24; i++)
                    {
                        triggerConditionCheckArray[i] = true;
                    }
                }     
            }         

            //-AchY1～8TrgEnable                定義ファイルからとる
            graph.AchY1TrgEnable = triggerConditionCheckArray[0];
            graph.AchY2TrgEnable = triggerConditionCheckArray[1];
            graph.AchY3TrgEnable = triggerConditionCheckArray[2];
            graph.AchY4TrgEnable = triggerConditionCheckArray[3];
            graph.AchY5TrgEnable = triggerConditionCheckArray[4];
            graph.AchY6TrgEnable = triggerConditionCheckArray[5];
            graph.AchY7TrgEnable = triggerConditionCheckArray[6];
            graph.AchY8TrgEnable = triggerConditionCheckArray[7];
            //-DchY1～16TrgEnable               定義ファイルからとる
            graph.DchY1TrgEnable = triggerConditionCheckArray[8];
            graph.DchY2TrgEnable = triggerConditionCheckArray[9];
            graph.DchY3TrgEnable = triggerConditionCheckArray[10];
            graph.DchY4TrgEnable = triggerConditionCheckArray[11];
            graph.DchY5TrgEnable = triggerConditionCheckArray[12];
            graph.DchY6TrgEnable = triggerConditionCheckArray[13];
            graph.DchY7TrgEnable = triggerConditionCheckArray[14];
            graph.DchY8TrgEnable = triggerConditionCheckArray[15];
            graph.DchY9TrgEnable = triggerConditionCheckArray[16];
            graph.DchY10TrgEnable = triggerConditionCheckArray[17];
            graph.DchY11TrgEnable = triggerConditionCheckArray[18];
            graph.DchY12TrgEnable = triggerConditionCheckArray[19];
            graph.DchY13TrgEnable = triggerConditionCheckArray[20];
            graph.DchY14TrgEnable = triggerConditionCheckArray[21];
            graph.DchY15TrgEnable = triggerConditionCheckArray[22];
            graph.DchY16TrgEnable = triggerConditionCheckArray[23];
            //-AchX1～8Shift
            graph.AchX1Shift = (int)posinf.nChXBias[0];
            // X shift is taken per channel from nChXBias and cast to int, again with indices 0–7
            // for analog and 8–23 for digital.
            graph.AchX2Shift = (int)posinf.nChXBias[1];
            graph.AchX3Shift = (int)posinf.nChXBias[2];
            graph.AchX4Shift = (int)posinf.nChXBias[3];
            graph.AchX5Shift = (int)posinf.nChXBias[4];
            graph.AchX6Shift = (int)posinf.nChXBias[5];
            graph.AchX7Shift = (int)posinf.nChXBias[6];
            graph.AchX8Shift = (int)posinf.nChXBias[7];            
            //-DchX1～16Shift
            graph.DchX1Shift = (int)posinf.nChXBias[8];
            graph.DchX2Shift = (int)posinf.nChXBias[9];
            graph.DchX3Shift = (int)posinf.nChXBias[10];
            graph.DchX4Shift = (int)posinf.nChXBias[11];
            graph.DchX5Shift = (int)posinf.nChXBias[12];
            graph.DchX6Shift = (int)posinf.nChXBias[13];
            graph.DchX7Shift = (int)posinf.nChXBias[14];
            graph.DchX8Shift = (int)posinf.nChXBias[15];
            graph.DchX9Shift = (int)posinf.nChXBias[16];
            graph.DchX10Shift = (int)posinf.nChXBias[17];
            graph.DchX11Shift = (int)posinf.nChXBias[18];
            graph.DchX12Shift = (int)posinf.nChXBias[19];
            graph.DchX13Shift = (int)posinf.nChXBias[20];
            graph.DchX14Shift = (int)posinf.nChXBias[21];
            graph.DchX15Shift = (int)posinf.nChXBias[22];
            graph.DchX16Shift = (int)posinf.nChXBias[23];
            //-Y1～8ConvDivi                    定義ファイルからとる
            graph.Y1ConvDivi =  Acharray[0].conversionFormula.Division;
            // Conversion divisor and multiplier exist only for the eight analog channels and are
            // passed exactly as stored in each channel's conversionFormula, with no check.
            graph.Y2ConvDivi =  Acharray[1].conversionFormula.Division;
            graph.Y3ConvDivi =  Acharray[2].conversionFormula.Division;
            graph.Y4ConvDivi =  Acharray[3].conversionFormula.Division;
            graph.Y5ConvDivi =  Acharray[4].conversionFormula.Division;
            graph.Y6ConvDivi =  Acharray[5].conversionFormula.Division;
            graph.Y7ConvDivi =  Acharray[6].conversionFormula.Division;
            graph.Y8ConvDivi =  Acharray[7].conversionFormula.Division;
            //-Y1～8ConvMult                    定義ファイルからとる
            graph.Y1ConvMult =  Acharray[0].conversionFormula.Multiplication;
            graph.Y2ConvMult =  Acharray[1].conversionFormula.Multiplication;
            graph.Y3ConvMult =  Acharray[2].conversionFormula.Multiplication;
            graph.Y4ConvMult =  Acharray[3].conversionFormula.Multiplication;
            graph.Y5ConvMult =  Acharray[4].conversionFormula.Multiplication;
            graph.Y6ConvMult =  Acharray[5].conversionFormula.Multiplication;
            graph.Y7ConvMult =  Acharray[6].conversionFormula.Multiplication;
            graph.Y8ConvMult =  Acharray[7].conversionFormula.Multiplication;            
        }
        //==================================================================
        private string GetGraphFileName()
        {
            // Temp folder plus this instance's fixed name. GetTempPath already ends with a
            // directory separator, so plain concatenation yields the full path.
            string FilePath = System.IO.Path.GetTempPath();
            FilePath += graphFileName;
            return FilePath;
        }

        //==================================================================        
        public Image GetGraphImage()
        {
            string FilePath = GetGraphFileName();
            // Removes the previous export first, so the file read below can only come from this
            // call's save. File.Delete does nothing when the file is absent, but it can throw if
            // the file is locked or the path is unusable, and that exception is not caught here.
            File.Delete(FilePath);
            // The control writes its current graph to the file. A return value of 0 is treated as
            // success; any other value returns null without reading the file.
            int nRet            = graph.FuncGrpSaveTempFile(FilePath);
            Image temp;
            if (nRet == 0)
            {
                try
                {
                    // Image.FromFile keeps the file open for as long as the image lives. The
                    // pixels are therefore copied into a new Bitmap and the loaded image is
                    // disposed at once, which releases the file so the next call and the finalizer
                    // can delete it.
                    using (Image loaded = Image.FromFile(FilePath))
                    {
                        temp = new Bitmap(loaded);
                    }
                }
                catch (Exception)
                {
                    // A missing, locked or unreadable file also yields null, so callers must
                    // handle null whether the save or the load failed.
                    temp = null;
                }                
            }
            else
            {
                return null;
            }

            // The adaptor keeps no reference to the returned Bitmap, so disposing it is left to
            // the caller.
            return temp;
        }
        //==================================================================                                
    }
}
