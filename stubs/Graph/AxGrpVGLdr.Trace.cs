/*
 * Stand-in for the ActiveX trace-graph control, part two: where the real control read the trace
 * memory through native addresses (TraceMem*, TraceRealCont), this one reads the trace buffers of
 * the TrgAccess it is handed.
 */
using WaveMonitoring;

namespace AxGRPVGLDRLib
{
    public partial class AxGrpVGLdr
    {
        /// <summary>The trace whose buffers the graph draws.</summary>
        public TrgAccess TraceData
        {
            set
            {
                TrgAccess access = value;
                if (access == null)
                {
                    dataCount = null;
                    dataStart = null;
                    analogData = null;
                    digitalData = null;
                    return;
                }
                // the samples the form's tick handed over (bits unpacked, then copied), not the live count
                dataCount = () => (int)System.Math.Min(access.Data.Count, access.DigitalData.Count);
                dataStart = () => (int)access.Data.StartPosition;
                analogData = (ch, index) =>
                {
                    switch (ch)
                    {
                    case 0: return access.Data.get_Ch1ViewData(index);
                    case 1: return access.Data.get_Ch2ViewData(index);
                    case 2: return access.Data.get_Ch3ViewData(index);
                    case 3: return access.Data.get_Ch4ViewData(index);
                    case 4: return access.Data.get_Ch5ViewData(index);
                    case 5: return access.Data.get_Ch6ViewData(index);
                    case 6: return access.Data.get_Ch7ViewData(index);
                    case 7: return access.Data.get_Ch8ViewData(index);
                    default: return 0;
                    }
                };
                digitalData = (ch, index) =>
                {
                    switch (ch)
                    {
                    case 0: return access.DigitalData.get_Ch1ViewBitData(index);
                    case 1: return access.DigitalData.get_Ch2ViewBitData(index);
                    case 2: return access.DigitalData.get_Ch3ViewBitData(index);
                    case 3: return access.DigitalData.get_Ch4ViewBitData(index);
                    case 4: return access.DigitalData.get_Ch5ViewBitData(index);
                    case 5: return access.DigitalData.get_Ch6ViewBitData(index);
                    case 6: return access.DigitalData.get_Ch7ViewBitData(index);
                    case 7: return access.DigitalData.get_Ch8ViewBitData(index);
                    case 8: return access.DigitalData.get_Ch9ViewBitData(index);
                    case 9: return access.DigitalData.get_Ch10ViewBitData(index);
                    case 10: return access.DigitalData.get_Ch11ViewBitData(index);
                    case 11: return access.DigitalData.get_Ch12ViewBitData(index);
                    case 12: return access.DigitalData.get_Ch13ViewBitData(index);
                    case 13: return access.DigitalData.get_Ch14ViewBitData(index);
                    case 14: return access.DigitalData.get_Ch15ViewBitData(index);
                    case 15: return access.DigitalData.get_Ch16ViewBitData(index);
                    default: return 0;
                    }
                };
            }
        }
    }
}
