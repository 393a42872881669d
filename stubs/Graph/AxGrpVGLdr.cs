/*
 * Stand-in for the ActiveX trace-graph control (GRPVGLDR, wrapped by AxHost in AxGRPVGLDRLib): AxHost and COM
 * do not run under Mono. A plain Control that keeps the properties the trace window sets, draws grid,
 * waves, cursors A/B and the trigger line from the trace data it is handed (see AxGrpVGLdr.Trace.cs),
 * and writes its picture to a file for save, copy and print.
 * Units: X in samples (SampleTime ms each, GridTime ms per 50 px division, AxisXOffset = left edge in ms;
 * the time axis counts from the number of the data's first sample, a ring trace's start position);
 * Y in rows of a virtual canvas scrolled by ScrollY; a channel's zero line is Bias rows above the
 * channel's home row and one division (50 px) holds ScaleValue. Colours are drawn opaque (COLORREF).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace AxGRPVGLDRLib
{
    public delegate void _DGrpVGLdrEvents_MouseDownEventHandler(object sender, _DGrpVGLdrEvents_MouseDownEvent e);
    public delegate void _DGrpVGLdrEvents_MouseMoveEventHandler(object sender, _DGrpVGLdrEvents_MouseMoveEvent e);
    public delegate void _DGrpVGLdrEvents_MouseUpEventHandler(object sender, _DGrpVGLdrEvents_MouseUpEvent e);

    public class _DGrpVGLdrEvents_MouseDownEvent
    {
        public short button;
        public short shift;
        public int x;
        public int y;
        public _DGrpVGLdrEvents_MouseDownEvent(short button, short shift, int x, int y)
        {
            this.button = button; this.shift = shift; this.x = x; this.y = y;
        }
    }

    public class _DGrpVGLdrEvents_MouseUpEvent
    {
        public short button;
        public short shift;
        public int x;
        public int y;
        public _DGrpVGLdrEvents_MouseUpEvent(short button, short shift, int x, int y)
        {
            this.button = button; this.shift = shift; this.x = x; this.y = y;
        }
    }

    public class _DGrpVGLdrEvents_MouseMoveEvent
    {
        public short button;
        public short shift;
        public int x;
        public int y;
        public _DGrpVGLdrEvents_MouseMoveEvent(short button, short shift, int x, int y)
        {
            this.button = button; this.shift = shift; this.x = x; this.y = y;
        }
    }

    public partial class AxGrpVGLdr : Control, ISupportInitialize
    {
        /// <summary>Settings of one wave channel.</summary>
        private class Channel
        {
            public bool Enable, Show, TrgEnable;
            public int Shift, Bias, Line, LnBor = 1, WaveType, ConvDivi = 1, ConvMult = 1, TraceMem, TraceMemType, TraceMemGrg;
            public float Amplitude = 1f, ScaleValue = 1f;
            public Color LnCl = Color.Yellow;
            public string LnName = "", WaveName = "", UnitText = "";
        }

        private const int DIV = 50;     // pixels per division
        private const int DIGITAL_HEIGHT = 20;

        private readonly Channel[] ach = new Channel[8];
        private readonly Channel[] dch = new Channel[16];
        private readonly float[] axisPScale = new float[4];
        private readonly float[] axisNScale = new float[4];

        /// <summary>Sample count, analog sample (channel 0-7, index) and digital bit (channel 0-15, index) of the trace data.</summary>
        private Func<int> dataCount;
        private Func<int> dataStart;
        private Func<int, int, int> analogData;
        private Func<int, int, int> digitalData;

        public event _DGrpVGLdrEvents_MouseDownEventHandler MouseDownEvent;
        public event _DGrpVGLdrEvents_MouseUpEventHandler MouseUpEvent;
        public event _DGrpVGLdrEvents_MouseMoveEventHandler MouseMoveEvent;

        public AxGrpVGLdr()
        {
            for (int i = 0; i < ach.Length; i++) ach[i] = new Channel();
            for (int i = 0; i < dch.Length; i++) dch[i] = new Channel();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            AxisColor = Color.Gray;
            GrpBackColor = Color.Black;
            SubXAxisCl = Color.DimGray;
            TriggerCl = Color.Red;
            CursorACl = Color.Cyan;
            CursorBCl = Color.Magenta;
            CursorABo = CursorBBo = TriggerBo = SubXAxisBo = 1;
            SampleTime = 1f;
            GridTime = 100;
            SubXAxisPartValue = 4;
            XYTxtFont = "Arial";
            XYTxtFontSize = 90;
            TrgPntX = -1;
        }

        public void BeginInit() { }
        public void EndInit() { }

        #region Properties
        public bool ACh1Enable { get { return ach[0].Enable; } set { ach[0].Enable = value; } }
        public int ACh1TraceMemType { get { return ach[0].TraceMemType; } set { ach[0].TraceMemType = value; } }
        public bool ACh2Enable { get { return ach[1].Enable; } set { ach[1].Enable = value; } }
        public int ACh2TraceMemType { get { return ach[1].TraceMemType; } set { ach[1].TraceMemType = value; } }
        public bool ACh3Enable { get { return ach[2].Enable; } set { ach[2].Enable = value; } }
        public int ACh3TraceMemType { get { return ach[2].TraceMemType; } set { ach[2].TraceMemType = value; } }
        public bool ACh4Enable { get { return ach[3].Enable; } set { ach[3].Enable = value; } }
        public int ACh4TraceMemType { get { return ach[3].TraceMemType; } set { ach[3].TraceMemType = value; } }
        public bool ACh5Enable { get { return ach[4].Enable; } set { ach[4].Enable = value; } }
        public int ACh5TraceMemType { get { return ach[4].TraceMemType; } set { ach[4].TraceMemType = value; } }
        public bool ACh6Enable { get { return ach[5].Enable; } set { ach[5].Enable = value; } }
        public int ACh6TraceMemType { get { return ach[5].TraceMemType; } set { ach[5].TraceMemType = value; } }
        public bool ACh7Enable { get { return ach[6].Enable; } set { ach[6].Enable = value; } }
        public int ACh7TraceMemType { get { return ach[6].TraceMemType; } set { ach[6].TraceMemType = value; } }
        public bool ACh8Enable { get { return ach[7].Enable; } set { ach[7].Enable = value; } }
        public int ACh8TraceMemType { get { return ach[7].TraceMemType; } set { ach[7].TraceMemType = value; } }
        public int AchX1Shift { get { return ach[0].Shift; } set { ach[0].Shift = value; } }
        public int AchX2Shift { get { return ach[1].Shift; } set { ach[1].Shift = value; } }
        public int AchX3Shift { get { return ach[2].Shift; } set { ach[2].Shift = value; } }
        public int AchX4Shift { get { return ach[3].Shift; } set { ach[3].Shift = value; } }
        public int AchX5Shift { get { return ach[4].Shift; } set { ach[4].Shift = value; } }
        public int AchX6Shift { get { return ach[5].Shift; } set { ach[5].Shift = value; } }
        public int AchX7Shift { get { return ach[6].Shift; } set { ach[6].Shift = value; } }
        public int AchX8Shift { get { return ach[7].Shift; } set { ach[7].Shift = value; } }
        public float AchY1Amplitude { get { return ach[0].Amplitude; } set { ach[0].Amplitude = value; } }
        public int AchY1Bias { get { return ach[0].Bias; } set { ach[0].Bias = value; } }
        public int AchY1Line { get { return ach[0].Line; } set { ach[0].Line = value; } }
        public int AchY1LnBor { get { return ach[0].LnBor; } set { ach[0].LnBor = value; } }
        public Color AchY1LnCl { get { return ach[0].LnCl; } set { ach[0].LnCl = value; } }
        public string AchY1LnName { get { return ach[0].LnName; } set { ach[0].LnName = value; } }
        public float AchY1ScaleValue { get { return ach[0].ScaleValue; } set { ach[0].ScaleValue = value; } }
        public bool AchY1Show { get { return ach[0].Show; } set { ach[0].Show = value; } }
        public bool AchY1TrgEnable { get { return ach[0].TrgEnable; } set { ach[0].TrgEnable = value; } }
        public string AchY1UnitText { get { return ach[0].UnitText; } set { ach[0].UnitText = value; } }
        public string AchY1WaveName { get { return ach[0].WaveName; } set { ach[0].WaveName = value; } }
        public int AchY1WaveType { get { return ach[0].WaveType; } set { ach[0].WaveType = value; } }
        public float AchY2Amplitude { get { return ach[1].Amplitude; } set { ach[1].Amplitude = value; } }
        public int AchY2Bias { get { return ach[1].Bias; } set { ach[1].Bias = value; } }
        public int AchY2Line { get { return ach[1].Line; } set { ach[1].Line = value; } }
        public int AchY2LnBor { get { return ach[1].LnBor; } set { ach[1].LnBor = value; } }
        public Color AchY2LnCl { get { return ach[1].LnCl; } set { ach[1].LnCl = value; } }
        public string AchY2LnName { get { return ach[1].LnName; } set { ach[1].LnName = value; } }
        public float AchY2ScaleValue { get { return ach[1].ScaleValue; } set { ach[1].ScaleValue = value; } }
        public bool AchY2Show { get { return ach[1].Show; } set { ach[1].Show = value; } }
        public bool AchY2TrgEnable { get { return ach[1].TrgEnable; } set { ach[1].TrgEnable = value; } }
        public string AchY2UnitText { get { return ach[1].UnitText; } set { ach[1].UnitText = value; } }
        public string AchY2WaveName { get { return ach[1].WaveName; } set { ach[1].WaveName = value; } }
        public int AchY2WaveType { get { return ach[1].WaveType; } set { ach[1].WaveType = value; } }
        public float AchY3Amplitude { get { return ach[2].Amplitude; } set { ach[2].Amplitude = value; } }
        public int AchY3Bias { get { return ach[2].Bias; } set { ach[2].Bias = value; } }
        public int AchY3Line { get { return ach[2].Line; } set { ach[2].Line = value; } }
        public int AchY3LnBor { get { return ach[2].LnBor; } set { ach[2].LnBor = value; } }
        public Color AchY3LnCl { get { return ach[2].LnCl; } set { ach[2].LnCl = value; } }
        public string AchY3LnName { get { return ach[2].LnName; } set { ach[2].LnName = value; } }
        public float AchY3ScaleValue { get { return ach[2].ScaleValue; } set { ach[2].ScaleValue = value; } }
        public bool AchY3Show { get { return ach[2].Show; } set { ach[2].Show = value; } }
        public bool AchY3TrgEnable { get { return ach[2].TrgEnable; } set { ach[2].TrgEnable = value; } }
        public string AchY3UnitText { get { return ach[2].UnitText; } set { ach[2].UnitText = value; } }
        public string AchY3WaveName { get { return ach[2].WaveName; } set { ach[2].WaveName = value; } }
        public int AchY3WaveType { get { return ach[2].WaveType; } set { ach[2].WaveType = value; } }
        public float AchY4Amplitude { get { return ach[3].Amplitude; } set { ach[3].Amplitude = value; } }
        public int AchY4Bias { get { return ach[3].Bias; } set { ach[3].Bias = value; } }
        public int AchY4Line { get { return ach[3].Line; } set { ach[3].Line = value; } }
        public int AchY4LnBor { get { return ach[3].LnBor; } set { ach[3].LnBor = value; } }
        public Color AchY4LnCl { get { return ach[3].LnCl; } set { ach[3].LnCl = value; } }
        public string AchY4LnName { get { return ach[3].LnName; } set { ach[3].LnName = value; } }
        public float AchY4ScaleValue { get { return ach[3].ScaleValue; } set { ach[3].ScaleValue = value; } }
        public bool AchY4Show { get { return ach[3].Show; } set { ach[3].Show = value; } }
        public bool AchY4TrgEnable { get { return ach[3].TrgEnable; } set { ach[3].TrgEnable = value; } }
        public string AchY4UnitText { get { return ach[3].UnitText; } set { ach[3].UnitText = value; } }
        public string AchY4WaveName { get { return ach[3].WaveName; } set { ach[3].WaveName = value; } }
        public int AchY4WaveType { get { return ach[3].WaveType; } set { ach[3].WaveType = value; } }
        public float AchY5Amplitude { get { return ach[4].Amplitude; } set { ach[4].Amplitude = value; } }
        public int AchY5Bias { get { return ach[4].Bias; } set { ach[4].Bias = value; } }
        public int AchY5Line { get { return ach[4].Line; } set { ach[4].Line = value; } }
        public int AchY5LnBor { get { return ach[4].LnBor; } set { ach[4].LnBor = value; } }
        public Color AchY5LnCl { get { return ach[4].LnCl; } set { ach[4].LnCl = value; } }
        public string AchY5LnName { get { return ach[4].LnName; } set { ach[4].LnName = value; } }
        public float AchY5ScaleValue { get { return ach[4].ScaleValue; } set { ach[4].ScaleValue = value; } }
        public bool AchY5Show { get { return ach[4].Show; } set { ach[4].Show = value; } }
        public bool AchY5TrgEnable { get { return ach[4].TrgEnable; } set { ach[4].TrgEnable = value; } }
        public string AchY5UnitText { get { return ach[4].UnitText; } set { ach[4].UnitText = value; } }
        public string AchY5WaveName { get { return ach[4].WaveName; } set { ach[4].WaveName = value; } }
        public int AchY5WaveType { get { return ach[4].WaveType; } set { ach[4].WaveType = value; } }
        public float AchY6Amplitude { get { return ach[5].Amplitude; } set { ach[5].Amplitude = value; } }
        public int AchY6Bias { get { return ach[5].Bias; } set { ach[5].Bias = value; } }
        public int AchY6Line { get { return ach[5].Line; } set { ach[5].Line = value; } }
        public int AchY6LnBor { get { return ach[5].LnBor; } set { ach[5].LnBor = value; } }
        public Color AchY6LnCl { get { return ach[5].LnCl; } set { ach[5].LnCl = value; } }
        public string AchY6LnName { get { return ach[5].LnName; } set { ach[5].LnName = value; } }
        public float AchY6ScaleValue { get { return ach[5].ScaleValue; } set { ach[5].ScaleValue = value; } }
        public bool AchY6Show { get { return ach[5].Show; } set { ach[5].Show = value; } }
        public bool AchY6TrgEnable { get { return ach[5].TrgEnable; } set { ach[5].TrgEnable = value; } }
        public string AchY6UnitText { get { return ach[5].UnitText; } set { ach[5].UnitText = value; } }
        public string AchY6WaveName { get { return ach[5].WaveName; } set { ach[5].WaveName = value; } }
        public int AchY6WaveType { get { return ach[5].WaveType; } set { ach[5].WaveType = value; } }
        public float AchY7Amplitude { get { return ach[6].Amplitude; } set { ach[6].Amplitude = value; } }
        public int AchY7Bias { get { return ach[6].Bias; } set { ach[6].Bias = value; } }
        public int AchY7Line { get { return ach[6].Line; } set { ach[6].Line = value; } }
        public int AchY7LnBor { get { return ach[6].LnBor; } set { ach[6].LnBor = value; } }
        public Color AchY7LnCl { get { return ach[6].LnCl; } set { ach[6].LnCl = value; } }
        public string AchY7LnName { get { return ach[6].LnName; } set { ach[6].LnName = value; } }
        public float AchY7ScaleValue { get { return ach[6].ScaleValue; } set { ach[6].ScaleValue = value; } }
        public bool AchY7Show { get { return ach[6].Show; } set { ach[6].Show = value; } }
        public bool AchY7TrgEnable { get { return ach[6].TrgEnable; } set { ach[6].TrgEnable = value; } }
        public string AchY7UnitText { get { return ach[6].UnitText; } set { ach[6].UnitText = value; } }
        public string AchY7WaveName { get { return ach[6].WaveName; } set { ach[6].WaveName = value; } }
        public int AchY7WaveType { get { return ach[6].WaveType; } set { ach[6].WaveType = value; } }
        public float AchY8Amplitude { get { return ach[7].Amplitude; } set { ach[7].Amplitude = value; } }
        public int AchY8Bias { get { return ach[7].Bias; } set { ach[7].Bias = value; } }
        public int AchY8Line { get { return ach[7].Line; } set { ach[7].Line = value; } }
        public int AchY8LnBor { get { return ach[7].LnBor; } set { ach[7].LnBor = value; } }
        public Color AchY8LnCl { get { return ach[7].LnCl; } set { ach[7].LnCl = value; } }
        public string AchY8LnName { get { return ach[7].LnName; } set { ach[7].LnName = value; } }
        public float AchY8ScaleValue { get { return ach[7].ScaleValue; } set { ach[7].ScaleValue = value; } }
        public bool AchY8Show { get { return ach[7].Show; } set { ach[7].Show = value; } }
        public bool AchY8TrgEnable { get { return ach[7].TrgEnable; } set { ach[7].TrgEnable = value; } }
        public string AchY8UnitText { get { return ach[7].UnitText; } set { ach[7].UnitText = value; } }
        public string AchY8WaveName { get { return ach[7].WaveName; } set { ach[7].WaveName = value; } }
        public int AchY8WaveType { get { return ach[7].WaveType; } set { ach[7].WaveType = value; } }
        public float Ch1DataMax { get { return DataMax(0); } }
        public float Ch1DataMin { get { return DataMin(0); } }
        public float Ch2DataMax { get { return DataMax(1); } }
        public float Ch2DataMin { get { return DataMin(1); } }
        public float Ch3DataMax { get { return DataMax(2); } }
        public float Ch3DataMin { get { return DataMin(2); } }
        public float Ch4DataMax { get { return DataMax(3); } }
        public float Ch4DataMin { get { return DataMin(3); } }
        public float Ch5DataMax { get { return DataMax(4); } }
        public float Ch5DataMin { get { return DataMin(4); } }
        public float Ch6DataMax { get { return DataMax(5); } }
        public float Ch6DataMin { get { return DataMin(5); } }
        public float Ch7DataMax { get { return DataMax(6); } }
        public float Ch7DataMin { get { return DataMin(6); } }
        public float Ch8DataMax { get { return DataMax(7); } }
        public float Ch8DataMin { get { return DataMin(7); } }
        public bool DCh10Enable { get { return dch[9].Enable; } set { dch[9].Enable = value; } }
        public bool DCh11Enable { get { return dch[10].Enable; } set { dch[10].Enable = value; } }
        public bool DCh12Enable { get { return dch[11].Enable; } set { dch[11].Enable = value; } }
        public bool DCh13Enable { get { return dch[12].Enable; } set { dch[12].Enable = value; } }
        public bool DCh14Enable { get { return dch[13].Enable; } set { dch[13].Enable = value; } }
        public bool DCh15Enable { get { return dch[14].Enable; } set { dch[14].Enable = value; } }
        public bool DCh16Enable { get { return dch[15].Enable; } set { dch[15].Enable = value; } }
        public bool DCh1Enable { get { return dch[0].Enable; } set { dch[0].Enable = value; } }
        public bool DCh2Enable { get { return dch[1].Enable; } set { dch[1].Enable = value; } }
        public bool DCh3Enable { get { return dch[2].Enable; } set { dch[2].Enable = value; } }
        public bool DCh4Enable { get { return dch[3].Enable; } set { dch[3].Enable = value; } }
        public bool DCh5Enable { get { return dch[4].Enable; } set { dch[4].Enable = value; } }
        public bool DCh6Enable { get { return dch[5].Enable; } set { dch[5].Enable = value; } }
        public bool DCh7Enable { get { return dch[6].Enable; } set { dch[6].Enable = value; } }
        public bool DCh8Enable { get { return dch[7].Enable; } set { dch[7].Enable = value; } }
        public bool DCh9Enable { get { return dch[8].Enable; } set { dch[8].Enable = value; } }
        public int DchX10Shift { get { return dch[9].Shift; } set { dch[9].Shift = value; } }
        public int DchX11Shift { get { return dch[10].Shift; } set { dch[10].Shift = value; } }
        public int DchX12Shift { get { return dch[11].Shift; } set { dch[11].Shift = value; } }
        public int DchX13Shift { get { return dch[12].Shift; } set { dch[12].Shift = value; } }
        public int DchX14Shift { get { return dch[13].Shift; } set { dch[13].Shift = value; } }
        public int DchX15Shift { get { return dch[14].Shift; } set { dch[14].Shift = value; } }
        public int DchX16Shift { get { return dch[15].Shift; } set { dch[15].Shift = value; } }
        public int DchX1Shift { get { return dch[0].Shift; } set { dch[0].Shift = value; } }
        public int DchX2Shift { get { return dch[1].Shift; } set { dch[1].Shift = value; } }
        public int DchX3Shift { get { return dch[2].Shift; } set { dch[2].Shift = value; } }
        public int DchX4Shift { get { return dch[3].Shift; } set { dch[3].Shift = value; } }
        public int DchX5Shift { get { return dch[4].Shift; } set { dch[4].Shift = value; } }
        public int DchX6Shift { get { return dch[5].Shift; } set { dch[5].Shift = value; } }
        public int DchX7Shift { get { return dch[6].Shift; } set { dch[6].Shift = value; } }
        public int DchX8Shift { get { return dch[7].Shift; } set { dch[7].Shift = value; } }
        public int DchX9Shift { get { return dch[8].Shift; } set { dch[8].Shift = value; } }
        public float DchY10Amplitude { get { return dch[9].Amplitude; } set { dch[9].Amplitude = value; } }
        public int DchY10Bias { get { return dch[9].Bias; } set { dch[9].Bias = value; } }
        public int DchY10Line { get { return dch[9].Line; } set { dch[9].Line = value; } }
        public int DchY10LnBor { get { return dch[9].LnBor; } set { dch[9].LnBor = value; } }
        public Color DchY10LnCl { get { return dch[9].LnCl; } set { dch[9].LnCl = value; } }
        public string DchY10LnName { get { return dch[9].LnName; } set { dch[9].LnName = value; } }
        public float DchY10ScaleValue { get { return dch[9].ScaleValue; } set { dch[9].ScaleValue = value; } }
        public bool DchY10Show { get { return dch[9].Show; } set { dch[9].Show = value; } }
        public bool DchY10TrgEnable { get { return dch[9].TrgEnable; } set { dch[9].TrgEnable = value; } }
        public string DchY10UnitText { get { return dch[9].UnitText; } set { dch[9].UnitText = value; } }
        public string DchY10WaveName { get { return dch[9].WaveName; } set { dch[9].WaveName = value; } }
        public int DchY10WaveType { get { return dch[9].WaveType; } set { dch[9].WaveType = value; } }
        public float DchY11Amplitude { get { return dch[10].Amplitude; } set { dch[10].Amplitude = value; } }
        public int DchY11Bias { get { return dch[10].Bias; } set { dch[10].Bias = value; } }
        public int DchY11Line { get { return dch[10].Line; } set { dch[10].Line = value; } }
        public int DchY11LnBor { get { return dch[10].LnBor; } set { dch[10].LnBor = value; } }
        public Color DchY11LnCl { get { return dch[10].LnCl; } set { dch[10].LnCl = value; } }
        public string DchY11LnName { get { return dch[10].LnName; } set { dch[10].LnName = value; } }
        public float DchY11ScaleValue { get { return dch[10].ScaleValue; } set { dch[10].ScaleValue = value; } }
        public bool DchY11Show { get { return dch[10].Show; } set { dch[10].Show = value; } }
        public bool DchY11TrgEnable { get { return dch[10].TrgEnable; } set { dch[10].TrgEnable = value; } }
        public string DchY11UnitText { get { return dch[10].UnitText; } set { dch[10].UnitText = value; } }
        public string DchY11WaveName { get { return dch[10].WaveName; } set { dch[10].WaveName = value; } }
        public int DchY11WaveType { get { return dch[10].WaveType; } set { dch[10].WaveType = value; } }
        public float DchY12Amplitude { get { return dch[11].Amplitude; } set { dch[11].Amplitude = value; } }
        public int DchY12Bias { get { return dch[11].Bias; } set { dch[11].Bias = value; } }
        public int DchY12Line { get { return dch[11].Line; } set { dch[11].Line = value; } }
        public int DchY12LnBor { get { return dch[11].LnBor; } set { dch[11].LnBor = value; } }
        public Color DchY12LnCl { get { return dch[11].LnCl; } set { dch[11].LnCl = value; } }
        public string DchY12LnName { get { return dch[11].LnName; } set { dch[11].LnName = value; } }
        public float DchY12ScaleValue { get { return dch[11].ScaleValue; } set { dch[11].ScaleValue = value; } }
        public bool DchY12Show { get { return dch[11].Show; } set { dch[11].Show = value; } }
        public bool DchY12TrgEnable { get { return dch[11].TrgEnable; } set { dch[11].TrgEnable = value; } }
        public string DchY12UnitText { get { return dch[11].UnitText; } set { dch[11].UnitText = value; } }
        public string DchY12WaveName { get { return dch[11].WaveName; } set { dch[11].WaveName = value; } }
        public int DchY12WaveType { get { return dch[11].WaveType; } set { dch[11].WaveType = value; } }
        public float DchY13Amplitude { get { return dch[12].Amplitude; } set { dch[12].Amplitude = value; } }
        public int DchY13Bias { get { return dch[12].Bias; } set { dch[12].Bias = value; } }
        public int DchY13Line { get { return dch[12].Line; } set { dch[12].Line = value; } }
        public int DchY13LnBor { get { return dch[12].LnBor; } set { dch[12].LnBor = value; } }
        public Color DchY13LnCl { get { return dch[12].LnCl; } set { dch[12].LnCl = value; } }
        public string DchY13LnName { get { return dch[12].LnName; } set { dch[12].LnName = value; } }
        public float DchY13ScaleValue { get { return dch[12].ScaleValue; } set { dch[12].ScaleValue = value; } }
        public bool DchY13Show { get { return dch[12].Show; } set { dch[12].Show = value; } }
        public bool DchY13TrgEnable { get { return dch[12].TrgEnable; } set { dch[12].TrgEnable = value; } }
        public string DchY13UnitText { get { return dch[12].UnitText; } set { dch[12].UnitText = value; } }
        public string DchY13WaveName { get { return dch[12].WaveName; } set { dch[12].WaveName = value; } }
        public int DchY13WaveType { get { return dch[12].WaveType; } set { dch[12].WaveType = value; } }
        public float DchY14Amplitude { get { return dch[13].Amplitude; } set { dch[13].Amplitude = value; } }
        public int DchY14Bias { get { return dch[13].Bias; } set { dch[13].Bias = value; } }
        public int DchY14Line { get { return dch[13].Line; } set { dch[13].Line = value; } }
        public int DchY14LnBor { get { return dch[13].LnBor; } set { dch[13].LnBor = value; } }
        public Color DchY14LnCl { get { return dch[13].LnCl; } set { dch[13].LnCl = value; } }
        public string DchY14LnName { get { return dch[13].LnName; } set { dch[13].LnName = value; } }
        public float DchY14ScaleValue { get { return dch[13].ScaleValue; } set { dch[13].ScaleValue = value; } }
        public bool DchY14Show { get { return dch[13].Show; } set { dch[13].Show = value; } }
        public bool DchY14TrgEnable { get { return dch[13].TrgEnable; } set { dch[13].TrgEnable = value; } }
        public string DchY14UnitText { get { return dch[13].UnitText; } set { dch[13].UnitText = value; } }
        public string DchY14WaveName { get { return dch[13].WaveName; } set { dch[13].WaveName = value; } }
        public int DchY14WaveType { get { return dch[13].WaveType; } set { dch[13].WaveType = value; } }
        public float DchY15Amplitude { get { return dch[14].Amplitude; } set { dch[14].Amplitude = value; } }
        public int DchY15Bias { get { return dch[14].Bias; } set { dch[14].Bias = value; } }
        public int DchY15Line { get { return dch[14].Line; } set { dch[14].Line = value; } }
        public int DchY15LnBor { get { return dch[14].LnBor; } set { dch[14].LnBor = value; } }
        public Color DchY15LnCl { get { return dch[14].LnCl; } set { dch[14].LnCl = value; } }
        public string DchY15LnName { get { return dch[14].LnName; } set { dch[14].LnName = value; } }
        public float DchY15ScaleValue { get { return dch[14].ScaleValue; } set { dch[14].ScaleValue = value; } }
        public bool DchY15Show { get { return dch[14].Show; } set { dch[14].Show = value; } }
        public bool DchY15TrgEnable { get { return dch[14].TrgEnable; } set { dch[14].TrgEnable = value; } }
        public string DchY15UnitText { get { return dch[14].UnitText; } set { dch[14].UnitText = value; } }
        public string DchY15WaveName { get { return dch[14].WaveName; } set { dch[14].WaveName = value; } }
        public int DchY15WaveType { get { return dch[14].WaveType; } set { dch[14].WaveType = value; } }
        public float DchY16Amplitude { get { return dch[15].Amplitude; } set { dch[15].Amplitude = value; } }
        public int DchY16Bias { get { return dch[15].Bias; } set { dch[15].Bias = value; } }
        public int DchY16Line { get { return dch[15].Line; } set { dch[15].Line = value; } }
        public int DchY16LnBor { get { return dch[15].LnBor; } set { dch[15].LnBor = value; } }
        public Color DchY16LnCl { get { return dch[15].LnCl; } set { dch[15].LnCl = value; } }
        public string DchY16LnName { get { return dch[15].LnName; } set { dch[15].LnName = value; } }
        public float DchY16ScaleValue { get { return dch[15].ScaleValue; } set { dch[15].ScaleValue = value; } }
        public bool DchY16Show { get { return dch[15].Show; } set { dch[15].Show = value; } }
        public bool DchY16TrgEnable { get { return dch[15].TrgEnable; } set { dch[15].TrgEnable = value; } }
        public string DchY16UnitText { get { return dch[15].UnitText; } set { dch[15].UnitText = value; } }
        public string DchY16WaveName { get { return dch[15].WaveName; } set { dch[15].WaveName = value; } }
        public int DchY16WaveType { get { return dch[15].WaveType; } set { dch[15].WaveType = value; } }
        public float DchY1Amplitude { get { return dch[0].Amplitude; } set { dch[0].Amplitude = value; } }
        public int DchY1Bias { get { return dch[0].Bias; } set { dch[0].Bias = value; } }
        public int DchY1Line { get { return dch[0].Line; } set { dch[0].Line = value; } }
        public int DchY1LnBor { get { return dch[0].LnBor; } set { dch[0].LnBor = value; } }
        public Color DchY1LnCl { get { return dch[0].LnCl; } set { dch[0].LnCl = value; } }
        public string DchY1LnName { get { return dch[0].LnName; } set { dch[0].LnName = value; } }
        public float DchY1ScaleValue { get { return dch[0].ScaleValue; } set { dch[0].ScaleValue = value; } }
        public bool DchY1Show { get { return dch[0].Show; } set { dch[0].Show = value; } }
        public bool DchY1TrgEnable { get { return dch[0].TrgEnable; } set { dch[0].TrgEnable = value; } }
        public string DchY1UnitText { get { return dch[0].UnitText; } set { dch[0].UnitText = value; } }
        public string DchY1WaveName { get { return dch[0].WaveName; } set { dch[0].WaveName = value; } }
        public int DchY1WaveType { get { return dch[0].WaveType; } set { dch[0].WaveType = value; } }
        public float DchY2Amplitude { get { return dch[1].Amplitude; } set { dch[1].Amplitude = value; } }
        public int DchY2Bias { get { return dch[1].Bias; } set { dch[1].Bias = value; } }
        public int DchY2Line { get { return dch[1].Line; } set { dch[1].Line = value; } }
        public int DchY2LnBor { get { return dch[1].LnBor; } set { dch[1].LnBor = value; } }
        public Color DchY2LnCl { get { return dch[1].LnCl; } set { dch[1].LnCl = value; } }
        public string DchY2LnName { get { return dch[1].LnName; } set { dch[1].LnName = value; } }
        public float DchY2ScaleValue { get { return dch[1].ScaleValue; } set { dch[1].ScaleValue = value; } }
        public bool DchY2Show { get { return dch[1].Show; } set { dch[1].Show = value; } }
        public bool DchY2TrgEnable { get { return dch[1].TrgEnable; } set { dch[1].TrgEnable = value; } }
        public string DchY2UnitText { get { return dch[1].UnitText; } set { dch[1].UnitText = value; } }
        public string DchY2WaveName { get { return dch[1].WaveName; } set { dch[1].WaveName = value; } }
        public int DchY2WaveType { get { return dch[1].WaveType; } set { dch[1].WaveType = value; } }
        public float DchY3Amplitude { get { return dch[2].Amplitude; } set { dch[2].Amplitude = value; } }
        public int DchY3Bias { get { return dch[2].Bias; } set { dch[2].Bias = value; } }
        public int DchY3Line { get { return dch[2].Line; } set { dch[2].Line = value; } }
        public int DchY3LnBor { get { return dch[2].LnBor; } set { dch[2].LnBor = value; } }
        public Color DchY3LnCl { get { return dch[2].LnCl; } set { dch[2].LnCl = value; } }
        public string DchY3LnName { get { return dch[2].LnName; } set { dch[2].LnName = value; } }
        public float DchY3ScaleValue { get { return dch[2].ScaleValue; } set { dch[2].ScaleValue = value; } }
        public bool DchY3Show { get { return dch[2].Show; } set { dch[2].Show = value; } }
        public bool DchY3TrgEnable { get { return dch[2].TrgEnable; } set { dch[2].TrgEnable = value; } }
        public string DchY3UnitText { get { return dch[2].UnitText; } set { dch[2].UnitText = value; } }
        public string DchY3WaveName { get { return dch[2].WaveName; } set { dch[2].WaveName = value; } }
        public int DchY3WaveType { get { return dch[2].WaveType; } set { dch[2].WaveType = value; } }
        public float DchY4Amplitude { get { return dch[3].Amplitude; } set { dch[3].Amplitude = value; } }
        public int DchY4Bias { get { return dch[3].Bias; } set { dch[3].Bias = value; } }
        public int DchY4Line { get { return dch[3].Line; } set { dch[3].Line = value; } }
        public int DchY4LnBor { get { return dch[3].LnBor; } set { dch[3].LnBor = value; } }
        public Color DchY4LnCl { get { return dch[3].LnCl; } set { dch[3].LnCl = value; } }
        public string DchY4LnName { get { return dch[3].LnName; } set { dch[3].LnName = value; } }
        public float DchY4ScaleValue { get { return dch[3].ScaleValue; } set { dch[3].ScaleValue = value; } }
        public bool DchY4Show { get { return dch[3].Show; } set { dch[3].Show = value; } }
        public bool DchY4TrgEnable { get { return dch[3].TrgEnable; } set { dch[3].TrgEnable = value; } }
        public string DchY4UnitText { get { return dch[3].UnitText; } set { dch[3].UnitText = value; } }
        public string DchY4WaveName { get { return dch[3].WaveName; } set { dch[3].WaveName = value; } }
        public int DchY4WaveType { get { return dch[3].WaveType; } set { dch[3].WaveType = value; } }
        public float DchY5Amplitude { get { return dch[4].Amplitude; } set { dch[4].Amplitude = value; } }
        public int DchY5Bias { get { return dch[4].Bias; } set { dch[4].Bias = value; } }
        public int DchY5Line { get { return dch[4].Line; } set { dch[4].Line = value; } }
        public int DchY5LnBor { get { return dch[4].LnBor; } set { dch[4].LnBor = value; } }
        public Color DchY5LnCl { get { return dch[4].LnCl; } set { dch[4].LnCl = value; } }
        public string DchY5LnName { get { return dch[4].LnName; } set { dch[4].LnName = value; } }
        public float DchY5ScaleValue { get { return dch[4].ScaleValue; } set { dch[4].ScaleValue = value; } }
        public bool DchY5Show { get { return dch[4].Show; } set { dch[4].Show = value; } }
        public bool DchY5TrgEnable { get { return dch[4].TrgEnable; } set { dch[4].TrgEnable = value; } }
        public string DchY5UnitText { get { return dch[4].UnitText; } set { dch[4].UnitText = value; } }
        public string DchY5WaveName { get { return dch[4].WaveName; } set { dch[4].WaveName = value; } }
        public int DchY5WaveType { get { return dch[4].WaveType; } set { dch[4].WaveType = value; } }
        public float DchY6Amplitude { get { return dch[5].Amplitude; } set { dch[5].Amplitude = value; } }
        public int DchY6Bias { get { return dch[5].Bias; } set { dch[5].Bias = value; } }
        public int DchY6Line { get { return dch[5].Line; } set { dch[5].Line = value; } }
        public int DchY6LnBor { get { return dch[5].LnBor; } set { dch[5].LnBor = value; } }
        public Color DchY6LnCl { get { return dch[5].LnCl; } set { dch[5].LnCl = value; } }
        public string DchY6LnName { get { return dch[5].LnName; } set { dch[5].LnName = value; } }
        public float DchY6ScaleValue { get { return dch[5].ScaleValue; } set { dch[5].ScaleValue = value; } }
        public bool DchY6Show { get { return dch[5].Show; } set { dch[5].Show = value; } }
        public bool DchY6TrgEnable { get { return dch[5].TrgEnable; } set { dch[5].TrgEnable = value; } }
        public string DchY6UnitText { get { return dch[5].UnitText; } set { dch[5].UnitText = value; } }
        public string DchY6WaveName { get { return dch[5].WaveName; } set { dch[5].WaveName = value; } }
        public int DchY6WaveType { get { return dch[5].WaveType; } set { dch[5].WaveType = value; } }
        public float DchY7Amplitude { get { return dch[6].Amplitude; } set { dch[6].Amplitude = value; } }
        public int DchY7Bias { get { return dch[6].Bias; } set { dch[6].Bias = value; } }
        public int DchY7Line { get { return dch[6].Line; } set { dch[6].Line = value; } }
        public int DchY7LnBor { get { return dch[6].LnBor; } set { dch[6].LnBor = value; } }
        public Color DchY7LnCl { get { return dch[6].LnCl; } set { dch[6].LnCl = value; } }
        public string DchY7LnName { get { return dch[6].LnName; } set { dch[6].LnName = value; } }
        public float DchY7ScaleValue { get { return dch[6].ScaleValue; } set { dch[6].ScaleValue = value; } }
        public bool DchY7Show { get { return dch[6].Show; } set { dch[6].Show = value; } }
        public bool DchY7TrgEnable { get { return dch[6].TrgEnable; } set { dch[6].TrgEnable = value; } }
        public string DchY7UnitText { get { return dch[6].UnitText; } set { dch[6].UnitText = value; } }
        public string DchY7WaveName { get { return dch[6].WaveName; } set { dch[6].WaveName = value; } }
        public int DchY7WaveType { get { return dch[6].WaveType; } set { dch[6].WaveType = value; } }
        public float DchY8Amplitude { get { return dch[7].Amplitude; } set { dch[7].Amplitude = value; } }
        public int DchY8Bias { get { return dch[7].Bias; } set { dch[7].Bias = value; } }
        public int DchY8Line { get { return dch[7].Line; } set { dch[7].Line = value; } }
        public int DchY8LnBor { get { return dch[7].LnBor; } set { dch[7].LnBor = value; } }
        public Color DchY8LnCl { get { return dch[7].LnCl; } set { dch[7].LnCl = value; } }
        public string DchY8LnName { get { return dch[7].LnName; } set { dch[7].LnName = value; } }
        public float DchY8ScaleValue { get { return dch[7].ScaleValue; } set { dch[7].ScaleValue = value; } }
        public bool DchY8Show { get { return dch[7].Show; } set { dch[7].Show = value; } }
        public bool DchY8TrgEnable { get { return dch[7].TrgEnable; } set { dch[7].TrgEnable = value; } }
        public string DchY8UnitText { get { return dch[7].UnitText; } set { dch[7].UnitText = value; } }
        public string DchY8WaveName { get { return dch[7].WaveName; } set { dch[7].WaveName = value; } }
        public int DchY8WaveType { get { return dch[7].WaveType; } set { dch[7].WaveType = value; } }
        public float DchY9Amplitude { get { return dch[8].Amplitude; } set { dch[8].Amplitude = value; } }
        public int DchY9Bias { get { return dch[8].Bias; } set { dch[8].Bias = value; } }
        public int DchY9Line { get { return dch[8].Line; } set { dch[8].Line = value; } }
        public int DchY9LnBor { get { return dch[8].LnBor; } set { dch[8].LnBor = value; } }
        public Color DchY9LnCl { get { return dch[8].LnCl; } set { dch[8].LnCl = value; } }
        public string DchY9LnName { get { return dch[8].LnName; } set { dch[8].LnName = value; } }
        public float DchY9ScaleValue { get { return dch[8].ScaleValue; } set { dch[8].ScaleValue = value; } }
        public bool DchY9Show { get { return dch[8].Show; } set { dch[8].Show = value; } }
        public bool DchY9TrgEnable { get { return dch[8].TrgEnable; } set { dch[8].TrgEnable = value; } }
        public string DchY9UnitText { get { return dch[8].UnitText; } set { dch[8].UnitText = value; } }
        public string DchY9WaveName { get { return dch[8].WaveName; } set { dch[8].WaveName = value; } }
        public int DchY9WaveType { get { return dch[8].WaveType; } set { dch[8].WaveType = value; } }
        public int TraceMemCh1 { get { return ach[0].TraceMem; } set { ach[0].TraceMem = value; } }
        public int TraceMemCh2 { get { return ach[1].TraceMem; } set { ach[1].TraceMem = value; } }
        public int TraceMemCh3 { get { return ach[2].TraceMem; } set { ach[2].TraceMem = value; } }
        public int TraceMemCh4 { get { return ach[3].TraceMem; } set { ach[3].TraceMem = value; } }
        public int TraceMemCh5 { get { return ach[4].TraceMem; } set { ach[4].TraceMem = value; } }
        public int TraceMemCh6 { get { return ach[5].TraceMem; } set { ach[5].TraceMem = value; } }
        public int TraceMemCh7 { get { return ach[6].TraceMem; } set { ach[6].TraceMem = value; } }
        public int TraceMemCh8 { get { return ach[7].TraceMem; } set { ach[7].TraceMem = value; } }
        public int TraceMemDg1 { get { return dch[0].TraceMem; } set { dch[0].TraceMem = value; } }
        public int TraceMemDg10 { get { return dch[9].TraceMem; } set { dch[9].TraceMem = value; } }
        public int TraceMemDg11 { get { return dch[10].TraceMem; } set { dch[10].TraceMem = value; } }
        public int TraceMemDg12 { get { return dch[11].TraceMem; } set { dch[11].TraceMem = value; } }
        public int TraceMemDg13 { get { return dch[12].TraceMem; } set { dch[12].TraceMem = value; } }
        public int TraceMemDg14 { get { return dch[13].TraceMem; } set { dch[13].TraceMem = value; } }
        public int TraceMemDg15 { get { return dch[14].TraceMem; } set { dch[14].TraceMem = value; } }
        public int TraceMemDg16 { get { return dch[15].TraceMem; } set { dch[15].TraceMem = value; } }
        public int TraceMemDg2 { get { return dch[1].TraceMem; } set { dch[1].TraceMem = value; } }
        public int TraceMemDg3 { get { return dch[2].TraceMem; } set { dch[2].TraceMem = value; } }
        public int TraceMemDg4 { get { return dch[3].TraceMem; } set { dch[3].TraceMem = value; } }
        public int TraceMemDg5 { get { return dch[4].TraceMem; } set { dch[4].TraceMem = value; } }
        public int TraceMemDg6 { get { return dch[5].TraceMem; } set { dch[5].TraceMem = value; } }
        public int TraceMemDg7 { get { return dch[6].TraceMem; } set { dch[6].TraceMem = value; } }
        public int TraceMemDg8 { get { return dch[7].TraceMem; } set { dch[7].TraceMem = value; } }
        public int TraceMemDg9 { get { return dch[8].TraceMem; } set { dch[8].TraceMem = value; } }
        public int TraceMemGrg1 { get { return dch[0].TraceMemGrg; } set { dch[0].TraceMemGrg = value; } }
        public int TraceMemGrg10 { get { return dch[9].TraceMemGrg; } set { dch[9].TraceMemGrg = value; } }
        public int TraceMemGrg11 { get { return dch[10].TraceMemGrg; } set { dch[10].TraceMemGrg = value; } }
        public int TraceMemGrg12 { get { return dch[11].TraceMemGrg; } set { dch[11].TraceMemGrg = value; } }
        public int TraceMemGrg13 { get { return dch[12].TraceMemGrg; } set { dch[12].TraceMemGrg = value; } }
        public int TraceMemGrg14 { get { return dch[13].TraceMemGrg; } set { dch[13].TraceMemGrg = value; } }
        public int TraceMemGrg15 { get { return dch[14].TraceMemGrg; } set { dch[14].TraceMemGrg = value; } }
        public int TraceMemGrg16 { get { return dch[15].TraceMemGrg; } set { dch[15].TraceMemGrg = value; } }
        public int TraceMemGrg2 { get { return dch[1].TraceMemGrg; } set { dch[1].TraceMemGrg = value; } }
        public int TraceMemGrg3 { get { return dch[2].TraceMemGrg; } set { dch[2].TraceMemGrg = value; } }
        public int TraceMemGrg4 { get { return dch[3].TraceMemGrg; } set { dch[3].TraceMemGrg = value; } }
        public int TraceMemGrg5 { get { return dch[4].TraceMemGrg; } set { dch[4].TraceMemGrg = value; } }
        public int TraceMemGrg6 { get { return dch[5].TraceMemGrg; } set { dch[5].TraceMemGrg = value; } }
        public int TraceMemGrg7 { get { return dch[6].TraceMemGrg; } set { dch[6].TraceMemGrg = value; } }
        public int TraceMemGrg8 { get { return dch[7].TraceMemGrg; } set { dch[7].TraceMemGrg = value; } }
        public int TraceMemGrg9 { get { return dch[8].TraceMemGrg; } set { dch[8].TraceMemGrg = value; } }
        public int Y1ConvDivi { get { return ach[0].ConvDivi; } set { ach[0].ConvDivi = value; } }
        public int Y1ConvMult { get { return ach[0].ConvMult; } set { ach[0].ConvMult = value; } }
        public int Y2ConvDivi { get { return ach[1].ConvDivi; } set { ach[1].ConvDivi = value; } }
        public int Y2ConvMult { get { return ach[1].ConvMult; } set { ach[1].ConvMult = value; } }
        public int Y3ConvDivi { get { return ach[2].ConvDivi; } set { ach[2].ConvDivi = value; } }
        public int Y3ConvMult { get { return ach[2].ConvMult; } set { ach[2].ConvMult = value; } }
        public int Y4ConvDivi { get { return ach[3].ConvDivi; } set { ach[3].ConvDivi = value; } }
        public int Y4ConvMult { get { return ach[3].ConvMult; } set { ach[3].ConvMult = value; } }
        public int Y5ConvDivi { get { return ach[4].ConvDivi; } set { ach[4].ConvDivi = value; } }
        public int Y5ConvMult { get { return ach[4].ConvMult; } set { ach[4].ConvMult = value; } }
        public int Y6ConvDivi { get { return ach[5].ConvDivi; } set { ach[5].ConvDivi = value; } }
        public int Y6ConvMult { get { return ach[5].ConvMult; } set { ach[5].ConvMult = value; } }
        public int Y7ConvDivi { get { return ach[6].ConvDivi; } set { ach[6].ConvDivi = value; } }
        public int Y7ConvMult { get { return ach[6].ConvMult; } set { ach[6].ConvMult = value; } }
        public int Y8ConvDivi { get { return ach[7].ConvDivi; } set { ach[7].ConvDivi = value; } }
        public int Y8ConvMult { get { return ach[7].ConvMult; } set { ach[7].ConvMult = value; } }
        public float YkY1CsYDat { get { return ValueAtRow(0, YkCursolYDat); } }
        public float YkY1CsYDatB { get { return ValueAtRow(0, YkCursolYDatB); } }
        public float YkY2CsYDat { get { return ValueAtRow(1, YkCursolYDat); } }
        public float YkY2CsYDatB { get { return ValueAtRow(1, YkCursolYDatB); } }
        public float YkY3CsYDat { get { return ValueAtRow(2, YkCursolYDat); } }
        public float YkY3CsYDatB { get { return ValueAtRow(2, YkCursolYDatB); } }
        public float YkY4CsYDat { get { return ValueAtRow(3, YkCursolYDat); } }
        public float YkY4CsYDatB { get { return ValueAtRow(3, YkCursolYDatB); } }
        public float YkY5CsYDat { get { return ValueAtRow(4, YkCursolYDat); } }
        public float YkY5CsYDatB { get { return ValueAtRow(4, YkCursolYDatB); } }
        public float YkY6CsYDat { get { return ValueAtRow(5, YkCursolYDat); } }
        public float YkY6CsYDatB { get { return ValueAtRow(5, YkCursolYDatB); } }
        public float YkY7CsYDat { get { return ValueAtRow(6, YkCursolYDat); } }
        public float YkY7CsYDatB { get { return ValueAtRow(6, YkCursolYDatB); } }
        public float YkY8CsYDat { get { return ValueAtRow(7, YkCursolYDat); } }
        public float YkY8CsYDatB { get { return ValueAtRow(7, YkCursolYDatB); } }
        public int AxisBorder { get; set; }
        public Color AxisColor { get; set; }
        public int AxisXOffset { get; set; }
        public float AxisY1PScale { get { return axisPScale[0]; } }
        public float AxisY2PScale { get { return axisPScale[1]; } }
        public float AxisY3PScale { get { return axisPScale[2]; } }
        public float AxisY4PScale { get { return axisPScale[3]; } }
        public float AxisY1NScale { get { return axisNScale[0]; } }
        public float AxisY2NScale { get { return axisNScale[1]; } }
        public float AxisY3NScale { get { return axisNScale[2]; } }
        public float AxisY4NScale { get { return axisNScale[3]; } }
        public bool CursolAFollowingGraph { get; set; }
        public bool CursolEnable { get; set; }
        public bool CursolEnableB { get; set; }
        public int CursolXdat { get; set; }
        public int CursolXdatB { get; set; }
        public int CursorABo { get; set; }
        public Color CursorACl { get; set; }
        public int CursorALn { get; set; }
        public int CursorBBo { get; set; }
        public Color CursorBCl { get; set; }
        public int CursorBLn { get; set; }
        public bool YkCursolEnable { get; set; }
        public bool YkCursolEnableB { get; set; }
        public float YkCursolYDat { get; set; }
        public float YkCursolYDatB { get; set; }
        public int GridTime { get; set; }
        public Color GrpBackColor { get; set; }
        public int Haba { get; set; }
        public int Takasa { get; set; }
        public bool MainShow { get; set; }
        public float SampleTime { get; set; }
        public int ScreenTime { get; set; }
        public int ScrollY { get; set; }
        public int SubDrawPtr { get; set; }
        public int SubXAxisBo { get; set; }
        public Color SubXAxisCl { get; set; }
        public int SubXAxisLn { get; set; }
        public int SubXAxisPartValue { get; set; }
        public int TraceRealCont { get; set; }
        public int TraceSelect { get; set; }
        public int TrgPntX { get; set; }
        public bool TrgPointMove { get; set; }
        public int TriggerBo { get; set; }
        public Color TriggerCl { get; set; }
        public int TriggerLn { get; set; }
        public bool WaveMixture { get; set; }
        public string XYTxtFont { get; set; }
        public int XYTxtFontSize { get; set; }

        /// <summary>Time at the left edge of the plot, e.g. "250ms".</summary>
        public string DispStartTime { get { return FormatTime(FirstTime() + AxisXOffset); } }

        /// <summary>Time at the right edge of the plot.</summary>
        public string DispEndTime { get { return FormatTime(FirstTime() + AxisXOffset + VisibleTime()); } }
        #endregion

        #region Methods
        /// <summary>Redraws the graph.</summary>
        public int FuncGrpDraw(int nDispFlag)
        {
            Invalidate();
            return 0;
        }

        /// <summary>Clears the picture; the next draw paints it again.</summary>
        public int FuncGrpErase(int nGraph)
        {
            Invalidate();
            return 0;
        }

        /// <summary>Moves the left edge by nOffset samples (clamped to the data) and, if nSet is not 0, redraws.</summary>
        public int FuncGrpXMove(int nOffset, int nSet)
        {
            int left = (int)(AxisXOffset / Step()) + nOffset;
            int last = Math.Max(0, DataCount() - 1);
            if (left > last) left = last;
            if (left < 0) left = 0;
            AxisXOffset = (int)(left * Step());
            if (nSet != 0) Invalidate();
            return 0;
        }

        /// <summary>Shows the newest data while tracing: the plot follows the last sample.</summary>
        public int FuncGrpRealRflash()
        {
            double end = DataCount() * Step();
            int visible = VisibleTime();
            AxisXOffset = end > visible ? (int)(end - visible) : 0;
            Invalidate();
            return 0;
        }

        /// <summary>Puts channel nCh (1-8 analog, 9-24 digital) back at its home position.</summary>
        public int FuncGrpGraphIchiReset(int nCh)
        {
            Channel c = ChannelOf(nCh - 1);
            if (c == null) return -1;
            c.Shift = 0;
            c.Amplitude = 1f;
            c.Bias = 0;
            Invalidate();
            return 0;
        }

        /// <summary>Fits the shown analog waves into the plot: one band each, and the axis scales to the data range.</summary>
        public int FuncGrpYGraphAdjust()
        {
            int shown = 0;
            for (int i = 0; i < ach.Length; i++) if (ach[i].Enable && ach[i].Show) shown++;
            int band = shown > 0 ? PlotHeight() / shown : PlotHeight();
            int k = 0;
            for (int i = 0; i < ach.Length; i++)
            {
                float max = DataMax(i);
                float min = DataMin(i);
                if (i < axisPScale.Length)
                {
                    axisPScale[i] = max;
                    axisNScale[i] = min;
                }
                if (!(ach[i].Enable && ach[i].Show)) continue;
                ach[i].Amplitude = 1f;
                ach[i].Bias = HomeRow(i) - (ScrollY + band * k + band / 2);
                k++;
            }
            Invalidate();
            return 0;
        }

        /// <summary>Writes the picture of the graph to szFileName as a bitmap; 0 when written.</summary>
        public int FuncGrpSaveTempFile(string szFileName)
        {
            try
            {
                using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        Render(g);
                    }
                    bmp.Save(szFileName, ImageFormat.Bmp);
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion

        #region Events
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (MouseDownEvent != null) MouseDownEvent(this, new _DGrpVGLdrEvents_MouseDownEvent(ButtonOf(e), ShiftOf(), e.X, e.Y));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (MouseUpEvent != null) MouseUpEvent(this, new _DGrpVGLdrEvents_MouseUpEvent(ButtonOf(e), ShiftOf(), e.X, e.Y));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MouseMoveEvent != null) MouseMoveEvent(this, new _DGrpVGLdrEvents_MouseMoveEvent(ButtonOf(e), ShiftOf(), e.X, e.Y));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics);
        }

        private static short ButtonOf(MouseEventArgs e)
        {
            short b = 0;
            if ((e.Button & MouseButtons.Left) != 0) b |= 1;
            if ((e.Button & MouseButtons.Right) != 0) b |= 2;
            if ((e.Button & MouseButtons.Middle) != 0) b |= 4;
            return b;
        }

        private static short ShiftOf()
        {
            short s = 0;
            if ((Control.ModifierKeys & Keys.Shift) != 0) s |= 1;
            if ((Control.ModifierKeys & Keys.Control) != 0) s |= 2;
            if ((Control.ModifierKeys & Keys.Alt) != 0) s |= 4;
            return s;
        }
        #endregion

        #region Geometry and data
        private int TextHeight()
        {
            int h = XYTxtFontSize * 96 / 720;
            return h > 0 ? h : 12;
        }

        /// <summary>Left edge of the plot: the label margin.</summary>
        private int PlotLeft()
        {
            return (TextHeight() / 2) * 25 + 5;
        }

        private int PlotHeight()
        {
            return Math.Max(1, Height - TextHeight());
        }

        /// <summary>Time the plot width shows, in ms.</summary>
        private int VisibleTime()
        {
            return (int)((float)(Width - PlotLeft()) / DIV * Math.Max(1, GridTime));
        }

        /// <summary>Time of one sample in ms (1 until the sampling time is set).</summary>
        private float Step()
        {
            return SampleTime > 0f ? SampleTime : 1f;
        }

        /// <summary>Time of the data's first sample in ms.</summary>
        private double FirstTime()
        {
            return dataStart != null && DataCount() > 0 ? dataStart() * (double)Step() : 0;
        }

        private float XOfIndex(double index)
        {
            return PlotLeft() + (float)((index * Step() - AxisXOffset) / Math.Max(1, GridTime) * DIV);
        }

        private static string FormatTime(double ms)
        {
            return Math.Round(ms, 3).ToString(System.Globalization.CultureInfo.InvariantCulture) + "ms";
        }

        private Channel ChannelOf(int index)
        {
            if (index >= 0 && index < 8) return ach[index];
            if (index >= 8 && index < 24) return dch[index - 8];
            return null;
        }

        /// <summary>Row of a channel's zero line at Bias 0: analog channels 80 rows apart, digital ones below.</summary>
        private static int HomeRow(int index)
        {
            if (index < 8) return 80 + 80 * index;
            return 360 + (index - 8) * (DIGITAL_HEIGHT + 5);
        }

        /// <summary>Row of the zero line of channel index (0-7 analog, 8-23 digital).</summary>
        private int ZeroRow(int index)
        {
            return HomeRow(index) - ChannelOf(index).Bias;
        }

        private static Color Opaque(Color color)
        {
            return Color.FromArgb(255, color);
        }

        private int DataCount()
        {
            return dataCount != null ? Math.Max(0, dataCount()) : 0;
        }

        /// <summary>Sample i of analog channel ch in the unit of the scale (conversion formula applied).</summary>
        private float AnalogValue(int ch, int i)
        {
            float raw = analogData(ch, i);
            Channel c = ach[ch];
            return c.ConvDivi != 0 && c.ConvMult != 0 ? raw * c.ConvMult / c.ConvDivi : raw;
        }

        private float DataMax(int ch)
        {
            int n = DataCount();
            if (n == 0 || analogData == null) return 0f;
            float max = float.MinValue;
            for (int i = 0; i < n; i++) max = Math.Max(max, AnalogValue(ch, i));
            return max;
        }

        private float DataMin(int ch)
        {
            int n = DataCount();
            if (n == 0 || analogData == null) return 0f;
            float min = float.MaxValue;
            for (int i = 0; i < n; i++) min = Math.Min(min, AnalogValue(ch, i));
            return min;
        }

        /// <summary>Value of analog channel ch at a row of the canvas (horizontal cursor).</summary>
        private float ValueAtRow(int ch, float row)
        {
            Channel c = ach[ch];
            return (ZeroRow(ch) - row) / DIV * c.ScaleValue;
        }
        #endregion

        #region Drawing
        private static DashStyle DashOf(int kind)
        {
            switch (kind)
            {
                case 1: return DashStyle.Dash;
                case 2: return DashStyle.Dot;
                case 3: return DashStyle.DashDot;
                case 4: return DashStyle.DashDotDot;
                default: return DashStyle.Solid;
            }
        }

        private static Pen PenOf(Color color, int width, int kind)
        {
            Pen pen = new Pen(Opaque(color), Math.Max(1, width));
            pen.DashStyle = DashOf(kind);
            return pen;
        }

        /// <summary>Paints the whole graph.</summary>
        private void Render(Graphics g)
        {
            int left = PlotLeft();
            int bottom = PlotHeight();
            int right = Width;
            g.Clear(Opaque(GrpBackColor));
            using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(6f, XYTxtFontSize / 10f * 0.9f)))
            using (Brush text = new SolidBrush(Opaque(AxisColor)))
            {
                // Sub grid, grid and time labels.
                int parts = Math.Max(1, SubXAxisPartValue);
                using (Pen sub = PenOf(SubXAxisCl, SubXAxisBo, SubXAxisLn == 0 ? 2 : SubXAxisLn))
                {
                    for (int x = left; x < right; x += DIV)
                        for (int p = 1; p < parts; p++)
                            g.DrawLine(sub, x + DIV * p / parts, 0, x + DIV * p / parts, bottom);
                }
                using (Pen grid = PenOf(AxisColor, 1, AxisBorder))
                {
                    for (int x = left, k = 0; x < right; x += DIV, k++)
                    {
                        g.DrawLine(grid, x, 0, x, bottom);
                        g.DrawString(FormatTime(FirstTime() + AxisXOffset + k * GridTime), font, text, x, bottom);
                    }
                    for (int y = DIV - ScrollY % DIV; y < bottom; y += DIV)
                        g.DrawLine(grid, left, y, right, y);
                    g.DrawRectangle(grid, left, 0, right - left - 1, bottom);
                }

                // Channel labels in the margin.
                int ly = 2;
                for (int i = 0; i < ach.Length; i++)
                {
                    Channel c = ach[i];
                    if (!(c.Enable && c.Show)) continue;
                    using (Brush b = new SolidBrush(Opaque(c.LnCl)))
                    {
                        g.DrawString(c.LnName + " " + c.WaveName, font, b, new RectangleF(2, ly, left - 4, font.Height));
                        g.DrawString(c.ScaleValue + c.UnitText, font, b, new RectangleF(2, ly + font.Height, left - 4, font.Height));
                    }
                    ly += font.Height * 2;
                }
                for (int i = 0; i < dch.Length; i++)
                {
                    Channel c = dch[i];
                    if (!(c.Enable && c.Show)) continue;
                    using (Brush b = new SolidBrush(Opaque(c.LnCl)))
                        g.DrawString(c.LnName + " " + c.WaveName, font, b, new RectangleF(2, ZeroRow(i + 8) - ScrollY - DIGITAL_HEIGHT, left - 4, font.Height));
                }
            }

            g.SetClip(new Rectangle(left, 0, Math.Max(0, right - left), bottom));
            int n = DataCount();
            if (n > 0)
            {
                int first = Math.Max(0, (int)(AxisXOffset / Step()) - 1);
                int last = Math.Min(n - 1, (int)((AxisXOffset + VisibleTime()) / Step()) + 1);
                for (int ch = 0; ch < ach.Length && analogData != null; ch++)
                {
                    Channel c = ach[ch];
                    if (!(c.Enable && c.Show) || c.ScaleValue == 0f) continue;
                    using (Pen pen = PenOf(c.LnCl, c.LnBor, c.Line))
                        DrawWave(g, pen, c, first, last, i => ZeroRow(ch) - ScrollY - AnalogValue(ch, i) / c.ScaleValue * DIV);
                }
                for (int ch = 0; ch < dch.Length && digitalData != null; ch++)
                {
                    Channel c = dch[ch];
                    if (!(c.Enable && c.Show)) continue;
                    using (Pen pen = PenOf(c.LnCl, c.LnBor, c.Line))
                        DrawWave(g, pen, c, first, last, i => ZeroRow(ch + 8) - ScrollY - (digitalData(ch, i) != 0 ? DIGITAL_HEIGHT : 0));
                }
            }

            // Trigger and cursors.
            if (TrgPntX >= 0 && n > 0)
                using (Pen pen = PenOf(TriggerCl, TriggerBo, TriggerLn))
                    g.DrawLine(pen, XOfIndex(TrgPntX), 0, XOfIndex(TrgPntX), bottom);
            if (CursolEnable)
                using (Pen pen = PenOf(CursorACl, CursorABo, CursorALn))
                    g.DrawLine(pen, XOfIndex(CursolXdat), 0, XOfIndex(CursolXdat), bottom);
            if (CursolEnableB)
                using (Pen pen = PenOf(CursorBCl, CursorBBo, CursorBLn))
                    g.DrawLine(pen, XOfIndex(CursolXdatB), 0, XOfIndex(CursolXdatB), bottom);
            if (YkCursolEnable)
                using (Pen pen = PenOf(CursorACl, CursorABo, CursorALn))
                    g.DrawLine(pen, left, YkCursolYDat - ScrollY, right, YkCursolYDat - ScrollY);
            if (YkCursolEnableB)
                using (Pen pen = PenOf(CursorBCl, CursorBBo, CursorBLn))
                    g.DrawLine(pen, left, YkCursolYDatB - ScrollY, right, YkCursolYDatB - ScrollY);
            g.ResetClip();
        }

        /// <summary>Draws samples first..last of one channel, shifted right by its Shift.</summary>
        private void DrawWave(Graphics g, Pen pen, Channel c, int first, int last, Func<int, float> yOf)
        {
            int from = Math.Max(0, first - c.Shift);
            int to = last - c.Shift;
            if (to - from < 1) return;
            PointF[] points = new PointF[to - from + 1];
            for (int i = from; i <= to; i++)
                points[i - from] = new PointF(XOfIndex(i + c.Shift), Math.Max(-10000f, Math.Min(10000f, yOf(i))));
            g.DrawLines(pen, points);
        }
        #endregion
    }
}
