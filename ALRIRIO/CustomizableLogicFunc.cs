/*
 * Static helpers of the customizable-logic editor: conversion between view coordinates (at the
 * display scale in percent) and 100% coordinates snapped to the grid (LAYOUT.GridLength), lookups
 * in the control tree, project and master-FB files, signal and function-code conversions, the
 * items of the trace-monitor file, and the lock that keeps other windows off the drive while a
 * logic form is monitoring.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// Common functions for customizable logic
    /// </summary>
    public static class CustomizableLogicFunc
    {
        #region Coordinate conversion

        /// <summary>
        /// Converts a 100% value to the zoomed value
        /// </summary>
        public static int ConvertInt(int nValue100, int nScale)
        {
            return nValue100 * nScale / 100;
        }

        /// <summary>
        /// Converts a 100% point to the zoomed point
        /// </summary>
        public static Point ConvertPoint(Point point100, int nScale)
        {
            return new Point(ConvertInt(point100.X, nScale), ConvertInt(point100.Y, nScale));
        }

        /// <summary>
        /// Converts a 100% size to the zoomed size
        /// </summary>
        public static Size ConvertSize(Size size100, int nScale)
        {
            return new Size(ConvertInt(size100.Width, nScale), ConvertInt(size100.Height, nScale));
        }

        /// <summary>
        /// Converts a zoomed value to 100% and snaps it to the grid
        /// </summary>
        public static int Convert_GridPoint_OneAxis(int nViewValue, int nScale)
        {
            int nGrid = CustomizableLogicIni.LAYOUT.GridLength;
            double dValue100 = (double)nViewValue * 100 / nScale;
            return (int)Math.Round(dValue100 / nGrid, MidpointRounding.AwayFromZero) * nGrid;
        }

        /// <summary>
        /// Converts a zoomed point to 100% and snaps it to the grid
        /// </summary>
        public static Point Convert_GridPoint(Point viewPoint, int nScale)
        {
            return new Point(Convert_GridPoint_OneAxis(viewPoint.X, nScale), Convert_GridPoint_OneAxis(viewPoint.Y, nScale));
        }

        /// <summary>
        /// Converts a 100% point to the zoomed point
        /// </summary>
        public static Point Convert_ViewPoint(Point point100, int nScale)
        {
            return ConvertPoint(point100, nScale);
        }

        /// <summary>
        /// Snaps a zoomed point to the grid (stays zoomed)
        /// </summary>
        public static Point Convert_ViewPointWithGrid(Point viewPoint, int nScale)
        {
            return Convert_ViewPoint(Convert_GridPoint(viewPoint, nScale), nScale);
        }

        /// <summary>
        /// Snaps a zoomed value to the nearest grid position
        /// </summary>
        public static int GetNearyGridPoint(int nValue, int nScale)
        {
            return GetNearyGridPoint(nValue, nScale, false);
        }

        /// <summary>
        /// Snaps a zoomed value to a grid position
        /// </summary>
        /// <param name="bRoundUp">true: round up, false: round to nearest</param>
        public static int GetNearyGridPoint(int nValue, int nScale, bool bRoundUp)
        {
            double dGrid = (double)CustomizableLogicIni.LAYOUT.GridLength * nScale / 100;
            if (dGrid <= 0)
            {
                return nValue;
            }
            double dCount = bRoundUp ? Math.Ceiling(nValue / dGrid) : Math.Round(nValue / dGrid, MidpointRounding.AwayFromZero);
            return (int)Math.Round(dCount * dGrid);
        }

        /// <summary>
        /// Gets a rectangle half a grid wide on each side around a point
        /// </summary>
        public static Rectangle ExtendPointByHarfGrid(Point point, int nScale)
        {
            return ExtendRectangleByHarfGrid(new Rectangle(point, Size.Empty), nScale);
        }

        /// <summary>
        /// Widens a rectangle by half a grid on each side
        /// </summary>
        public static Rectangle ExtendRectangleByHarfGrid(Rectangle rect, int nScale)
        {
            int nHarf = ConvertInt(CustomizableLogicIni.LAYOUT.GridLength, nScale) / 2;
            rect.Inflate(nHarf, nHarf);
            return rect;
        }

        /// <summary>
        /// Gets the distance between two points
        /// </summary>
        public static double GetDistance(Point point1, Point point2)
        {
            double dX = point1.X - point2.X;
            double dY = point1.Y - point2.Y;
            return Math.Sqrt(dX * dX + dY * dY);
        }

        #endregion

        #region Control lookup

        /// <summary>
        /// Gets the parent customizable logic screen
        /// </summary>
        public static CustomizableLogicForm FindParentForm(Control control)
        {
            return ControlFunc.FindParentControl<CustomizableLogicForm>(control);
        }

        /// <summary>
        /// Gets the tab page an FB symbol opens
        /// </summary>
        public static CustomizableLogicFunctionBlockTabPage GetFunctionBlockTabPageFromStepControl(CustomizableLogicStepControl stepControl)
        {
            CustomizableLogicFunctionBlockControl fbControl = stepControl as CustomizableLogicFunctionBlockControl;
            return (fbControl != null) ? fbControl.FunctionBlockTabPage : null;
        }

        #endregion

        #region File

        /// <summary>
        /// Opens the project file selection dialog
        /// </summary>
        public static DialogResult OpenProjectFileDialog(FileDialog dialog)
        {
            return OpenFileDialog(dialog, CustomizableLogicResources.ProjectFile_Filter_Format, CustomizableLogicDef.PROJECT_FILE_EXT);
        }

        /// <summary>
        /// Opens the compare result file selection dialog
        /// </summary>
        public static DialogResult OpenCompareResultFileDialog(FileDialog dialog)
        {
            return OpenFileDialog(dialog, CustomizableLogicResources.CompareResultFile_Filter_Format, CustomizableLogicDef.COMPARE_RESULT_FILE_EXT);
        }

        private static DialogResult OpenFileDialog(FileDialog dialog, string strFilterFormat, string strExt)
        {
            dialog.Filter = string.Format(strFilterFormat, strExt);
            dialog.DefaultExt = strExt;
            dialog.AddExtension = true;
            dialog.InitialDirectory = CustomizableLogicIni.CSTMINF.GetSaveReadPath();
            if (!string.IsNullOrEmpty(dialog.FileName))
            {
                dialog.FileName = Path.GetFileName(dialog.FileName);
            }

            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                CustomizableLogicIni.CSTMINF.UpdateResumeSaveReadPath(dialog.FileName);
            }
            return result;
        }

        /// <summary>
        /// Gets the default project name
        /// </summary>
        public static string GetDefaultProjctName(long lFormNo)
        {
            return string.Format("CstmLogicPrj{0}", lFormNo);
        }

        /// <summary>
        /// Makes the name of a local FB copied from a master FB
        /// </summary>
        public static string ToLocalFbName(string strMasterFbName, int nCounter)
        {
            return string.Format("{0}_{1}", strMasterFbName, nCounter);
        }

        /// <summary>
        /// Gets the list of master FB files
        /// </summary>
        public static FileInfo[] GetMasterFbFileList()
        {
            DirectoryInfo dir = new DirectoryInfo(CustomizableLogicIni.CSTMINF.MasterFBFullPath);
            if (!dir.Exists)
            {
                return new FileInfo[0];
            }
            FileInfo[] files = dir.GetFiles("*." + CustomizableLogicDef.FUNCTION_BLOCK_FILE_EXT);
            Array.Sort(files, (a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            return files;
        }

        /// <summary>
        /// Reads the header (FunctionBlockInfo) of a master FB file
        /// </summary>
        /// <returns>null if it cannot be read</returns>
        public static CustomizableLogicMasterFbInfo ReadMasterFbHeader(string strFilePath)
        {
            try
            {
                CustomizableLogicMasterFbInfo info = new CustomizableLogicMasterFbInfo(false);
                bool bFound = false;
                using (XmlReader xmlReader = XmlReader.Create(strFilePath))
                {
                    while (xmlReader.Read())
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == CustomizableLogicMasterFbNode.XML_TAG_FUNCTION_BLOCK_INFO)
                        {
                            XmlLoopReader.ReadXmlElement(xmlReader, info.ReadXmlElementNoReturn);
                            bFound = true;
                            break;
                        }
                    }
                }
                if (!bFound || string.IsNullOrEmpty(info.MasterGuid))
                {
                    return null;
                }
                info.ResetOriginalFunctionBlockName();
                return info;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Conversion

        /// <summary>
        /// Converts a signal type string (D/A/DA)
        /// </summary>
        public static CustomizableLogicDef.SignalTypes ToSignalType(string strSignalType)
        {
            switch (strSignalType)
            {
                case CustomizableLogicDef.SIGNAL_TYPE_DIGITAL: return CustomizableLogicDef.SignalTypes.Digital;
                case CustomizableLogicDef.SIGNAL_TYPE_ANALOG: return CustomizableLogicDef.SignalTypes.Analog;
                case CustomizableLogicDef.SIGNAL_TYPE_DIGITAL_ANALOG: return CustomizableLogicDef.SignalTypes.DigitalAnalog;
                default: return CustomizableLogicDef.SignalTypes.None;
            }
        }

        /// <summary>
        /// Converts inverter info to the loader's internal index
        /// </summary>
        internal static API.LoaderInternalIndex ToLoaderInternalIndex(CustomizableLogicInverterInfo inverterInfo)
        {
            return API.ToLoaderInternalIndex(inverterInfo.Kisyu.GetLoaderKisyuCode(),
                                             inverterInfo.Kisyu.RegionCode,
                                             inverterInfo.Kisyu.VoltageCode,
                                             inverterInfo.Capacity);
        }

        /// <summary>
        /// Makes a zero-padded function code number string
        /// </summary>
        /// <returns>false if the number is out of range</returns>
        public static bool GetFunctionCodeNumberZeroFill(int nNumber, out string strNumber)
        {
            strNumber = string.Empty;
            if (nNumber < 0 || nNumber > byte.MaxValue)
            {
                return false;
            }
            strNumber = nNumber.ToString(CustomizableLogicResources.FunctionCodeNumberFormat);
            return true;
        }

        /// <summary>
        /// Shortens a parameter name for the monitor (drops the range or note in brackets and after)
        /// </summary>
        public static string ToShortParameterCaption(string strCaption)
        {
            if (string.IsNullOrEmpty(strCaption))
            {
                return string.Empty;
            }
            int nIndex = strCaption.IndexOfAny(new char[] { '(', '（' });
            return (nIndex > 0) ? strCaption.Substring(0, nIndex).Trim() : strCaption.Trim();
        }

        /// <summary>
        /// Gets the decimal places of a data format
        /// </summary>
        public static int GetDecimalPoint(CustomizableLogicInverterInfo inverterInfo, ushort usDataFormat, double dMaxFrequency)
        {
            return PrdAdaptor.GetDecimalPoint(inverterInfo.Kisyu.GetLoaderKisyuCode(), usDataFormat, dMaxFrequency);
        }

        /// <summary>
        /// Gets the decimal places of a value
        /// </summary>
        public static int GetDecimalPrecision(double dValue)
        {
            string strValue = Math.Abs(dValue).ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture);
            int nIndex = strValue.IndexOf('.');
            return (nIndex < 0) ? 0 : strValue.Length - nIndex - 1;
        }

        /// <summary>
        /// Makes the log string of a function code
        /// </summary>
        public static string GetFunctionCodeLogMessage(string strFuncCode, ushort usFormat, double dValue, ushort usValue)
        {
            return string.Format(CustomizableLogicResources.FunctionCode_Info, strFuncCode, usFormat, dValue, usValue);
        }

        #endregion

        #region Trace monitor

        /// <summary>
        /// Makes the digital block of a step
        /// </summary>
        public static CstmzRtmWaveDigitalBlock CreateDigitalBlock(int nStepNo)
        {
            CstmzRtmWaveDigitalBlock block = new CstmzRtmWaveDigitalBlock();
            block.StepNo = nStepNo;
            block.Name = string.Format(CustomizableLogicResources.Trace_DigitalBlock_Format, nStepNo);
            return block;
        }

        /// <summary>Analog item of a timer value</summary>
        public static CstmzRtmWaveAnalog CreateAnalogTimer(int nStepNo, string strFuncCode, ushort usFormat, CustomizableLogicTraceMonitorAnalogInfo info)
        {
            return CreateAnalog(nStepNo, 0, string.Format(CustomizableLogicResources.Trace_AnalogTimer_Format, nStepNo), strFuncCode, usFormat, info);
        }

        /// <summary>Analog item of a digital input</summary>
        public static CstmzRtmWaveAnalog CreateAnalogDi(int nStepNo, int nInputNo, string strFuncCode, ushort usFormat, CustomizableLogicTraceMonitorAnalogInfo info)
        {
            return CreateAnalog(nStepNo, nInputNo, string.Format(CustomizableLogicResources.Trace_DigitalInput_Format, nStepNo, nInputNo), strFuncCode, usFormat, info);
        }

        /// <summary>Analog item of an analog input</summary>
        public static CstmzRtmWaveAnalog CreateAnalogInput(int nStepNo, int nInputNo, string strFuncCode, ushort usFormat, CustomizableLogicTraceMonitorAnalogInfo info)
        {
            return CreateAnalog(nStepNo, nInputNo, string.Format(CustomizableLogicResources.Trace_AnalogInput_Format, nStepNo, nInputNo), strFuncCode, usFormat, info);
        }

        /// <summary>Analog item of a digital output</summary>
        public static CstmzRtmWaveAnalog CreateAnalogDo(int nStepNo, string strFuncCode, ushort usFormat, CustomizableLogicTraceMonitorAnalogInfo info)
        {
            return CreateAnalog(nStepNo, 3, string.Format(CustomizableLogicResources.Trace_DigitalOutput_Format, nStepNo), strFuncCode, usFormat, info);
        }

        /// <summary>Analog item of an analog output</summary>
        public static CstmzRtmWaveAnalog CreateAnalogOutput(int nStepNo, string strFuncCode, ushort usFormat, CustomizableLogicTraceMonitorAnalogInfo info)
        {
            return CreateAnalog(nStepNo, 4, string.Format(CustomizableLogicResources.Trace_AnalogOutput_Format, nStepNo), strFuncCode, usFormat, info);
        }

        private static CstmzRtmWaveAnalog CreateAnalog(int nStepNo, int nIndex, string strName, string strFuncCode, ushort usFormat, CustomizableLogicTraceMonitorAnalogInfo info)
        {
            CstmzRtmWaveAnalog analog = new CstmzRtmWaveAnalog();
            analog.StepNo = nStepNo;
            analog.Name = strName;
            analog.Index = nIndex;
            analog.SetFncCode(strFuncCode);
            analog.DataFormat = usFormat;
            if (info != null)
            {
                analog.UnitName = info.UnitName;
                analog.Sign = info.Sign;
                analog.MinTrgVal = info.MinTrgVal;
                analog.MaxTrgVal = info.MaxTrgVal;
                analog.Sampling = info.Sampling;
                analog.ConversionFormula = info.ConversionFormula;
                analog.BitMask = info.BitMask;
                analog.BitShift = info.BitShift;
            }
            return analog;
        }

        #endregion

        #region Inverter access

        /// <summary>
        /// Whether other screens may access the inverter (warns and returns false if a logic screen is monitoring)
        /// </summary>
        public static bool IsAnyFormsInverterAccessOK()
        {
            if (CustomizableLogicForm.IsMonitoringFormExists())
            {
                Common.dispWarning(CustomizableLogicResources.Communicating_AnyForms);
                return false;
            }
            return true;
        }

        #endregion
    }
}
