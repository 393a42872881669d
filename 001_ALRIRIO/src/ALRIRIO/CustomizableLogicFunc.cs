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
    /// カスタマイザブルロジック共通関数
    /// </summary>
    public static class CustomizableLogicFunc
    {
        #region 座標変換

        /// <summary>
        /// 100%の値を表示倍率の値に変換する
        /// </summary>
        public static int ConvertInt(int nValue100, int nScale)
        {
            return nValue100 * nScale / 100;
        }

        /// <summary>
        /// 100%の座標を表示倍率の座標に変換する
        /// </summary>
        public static Point ConvertPoint(Point point100, int nScale)
        {
            return new Point(ConvertInt(point100.X, nScale), ConvertInt(point100.Y, nScale));
        }

        /// <summary>
        /// 100%のサイズを表示倍率のサイズに変換する
        /// </summary>
        public static Size ConvertSize(Size size100, int nScale)
        {
            return new Size(ConvertInt(size100.Width, nScale), ConvertInt(size100.Height, nScale));
        }

        /// <summary>
        /// 表示倍率の値を100%の値に変換し、グリッドに合わせる
        /// </summary>
        public static int Convert_GridPoint_OneAxis(int nViewValue, int nScale)
        {
            int nGrid = CustomizableLogicIni.LAYOUT.GridLength;
            double dValue100 = (double)nViewValue * 100 / nScale;
            return (int)Math.Round(dValue100 / nGrid, MidpointRounding.AwayFromZero) * nGrid;
        }

        /// <summary>
        /// 表示倍率の座標を100%の座標に変換し、グリッドに合わせる
        /// </summary>
        public static Point Convert_GridPoint(Point viewPoint, int nScale)
        {
            return new Point(Convert_GridPoint_OneAxis(viewPoint.X, nScale), Convert_GridPoint_OneAxis(viewPoint.Y, nScale));
        }

        /// <summary>
        /// 100%の座標を表示倍率の座標に変換する
        /// </summary>
        public static Point Convert_ViewPoint(Point point100, int nScale)
        {
            return ConvertPoint(point100, nScale);
        }

        /// <summary>
        /// 表示倍率の座標をグリッドに合わせる（表示倍率のまま）
        /// </summary>
        public static Point Convert_ViewPointWithGrid(Point viewPoint, int nScale)
        {
            return Convert_ViewPoint(Convert_GridPoint(viewPoint, nScale), nScale);
        }

        /// <summary>
        /// 表示倍率の値を最寄りのグリッド位置に合わせる
        /// </summary>
        public static int GetNearyGridPoint(int nValue, int nScale)
        {
            return GetNearyGridPoint(nValue, nScale, false);
        }

        /// <summary>
        /// 表示倍率の値をグリッド位置に合わせる
        /// </summary>
        /// <param name="bRoundUp">true：切り上げ、false：四捨五入</param>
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
        /// 座標を中心に上下左右へ半グリッド広げた矩形を取得する
        /// </summary>
        public static Rectangle ExtendPointByHarfGrid(Point point, int nScale)
        {
            return ExtendRectangleByHarfGrid(new Rectangle(point, Size.Empty), nScale);
        }

        /// <summary>
        /// 矩形を上下左右へ半グリッド広げる
        /// </summary>
        public static Rectangle ExtendRectangleByHarfGrid(Rectangle rect, int nScale)
        {
            int nHarf = ConvertInt(CustomizableLogicIni.LAYOUT.GridLength, nScale) / 2;
            rect.Inflate(nHarf, nHarf);
            return rect;
        }

        /// <summary>
        /// ２点間の距離を取得する
        /// </summary>
        public static double GetDistance(Point point1, Point point2)
        {
            double dX = point1.X - point2.X;
            double dY = point1.Y - point2.Y;
            return Math.Sqrt(dX * dX + dY * dY);
        }

        #endregion

        #region コントロール検索

        /// <summary>
        /// 親のカスタマイザブルロジック画面を取得する
        /// </summary>
        public static CustomizableLogicForm FindParentForm(Control control)
        {
            return ControlFunc.FindParentControl<CustomizableLogicForm>(control);
        }

        /// <summary>
        /// FBシンボルが開くタブページを取得する
        /// </summary>
        public static CustomizableLogicFunctionBlockTabPage GetFunctionBlockTabPageFromStepControl(CustomizableLogicStepControl stepControl)
        {
            CustomizableLogicFunctionBlockControl fbControl = stepControl as CustomizableLogicFunctionBlockControl;
            return (fbControl != null) ? fbControl.FunctionBlockTabPage : null;
        }

        #endregion

        #region ファイル

        /// <summary>
        /// プロジェクトファイルの選択ダイアログを開く
        /// </summary>
        public static DialogResult OpenProjectFileDialog(FileDialog dialog)
        {
            return OpenFileDialog(dialog, CustomizableLogicResources.ProjectFile_Filter_Format, CustomizableLogicDef.PROJECT_FILE_EXT);
        }

        /// <summary>
        /// 照合結果ファイルの選択ダイアログを開く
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
        /// 既定のプロジェクト名を取得する
        /// </summary>
        public static string GetDefaultProjctName(long lFormNo)
        {
            return string.Format("CstmLogicPrj{0}", lFormNo);
        }

        /// <summary>
        /// マスターFBからコピーしたローカルFBの名称を作る
        /// </summary>
        public static string ToLocalFbName(string strMasterFbName, int nCounter)
        {
            return string.Format("{0}_{1}", strMasterFbName, nCounter);
        }

        /// <summary>
        /// マスターFBファイルの一覧を取得する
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
        /// マスターFBファイルのヘッダ（FunctionBlockInfo）を読み込む
        /// </summary>
        /// <returns>読み込めなければnull</returns>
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

        #region 変換

        /// <summary>
        /// 信号タイプ文字列（D/A/DA）を変換する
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
        /// インバータ情報をローダ内部のインデックスに変換する
        /// </summary>
        internal static API.LoaderInternalIndex ToLoaderInternalIndex(CustomizableLogicInverterInfo inverterInfo)
        {
            return API.ToLoaderInternalIndex(inverterInfo.Kisyu.GetLoaderKisyuCode(),
                                             inverterInfo.Kisyu.RegionCode,
                                             inverterInfo.Kisyu.VoltageCode,
                                             inverterInfo.Capacity);
        }

        /// <summary>
        /// 機能コード番号をゼロ埋め文字列にする
        /// </summary>
        /// <returns>番号が範囲外ならfalse</returns>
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
        /// モニタ表示用にパラメータ名を短くする（範囲や補足の括弧以降を除く）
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
        /// データフォーマットの小数点以下桁数を取得する
        /// </summary>
        public static int GetDecimalPoint(CustomizableLogicInverterInfo inverterInfo, ushort usDataFormat, double dMaxFrequency)
        {
            return PrdAdaptor.GetDecimalPoint(inverterInfo.Kisyu.GetLoaderKisyuCode(), usDataFormat, dMaxFrequency);
        }

        /// <summary>
        /// 値の小数点以下の桁数を取得する
        /// </summary>
        public static int GetDecimalPrecision(double dValue)
        {
            string strValue = Math.Abs(dValue).ToString("0.##########", System.Globalization.CultureInfo.InvariantCulture);
            int nIndex = strValue.IndexOf('.');
            return (nIndex < 0) ? 0 : strValue.Length - nIndex - 1;
        }

        /// <summary>
        /// 機能コードのログ出力文字列を作る
        /// </summary>
        public static string GetFunctionCodeLogMessage(string strFuncCode, ushort usFormat, double dValue, ushort usValue)
        {
            return string.Format(CustomizableLogicResources.FunctionCode_Info, strFuncCode, usFormat, dValue, usValue);
        }

        #endregion

        #region トレースモニタ

        /// <summary>
        /// ステップのデジタルブロックを作る
        /// </summary>
        public static CstmzRtmWaveDigitalBlock CreateDigitalBlock(int nStepNo)
        {
            CstmzRtmWaveDigitalBlock block = new CstmzRtmWaveDigitalBlock();
            block.StepNo = nStepNo;
            block.Name = string.Format(CustomizableLogicResources.Trace_DigitalBlock_Format, nStepNo);
            return block;
        }

        /// <summary>タイマ値のアナログ項目</summary>
        public static CstmzRtmWaveAnalog CreateAnalogTimer(int nStepNo, string strFuncCode, ushort usFormat, CustomizableLogicTraceMonitorAnalogInfo info)
        {
            return CreateAnalog(nStepNo, 0, string.Format(CustomizableLogicResources.Trace_AnalogTimer_Format, nStepNo), strFuncCode, usFormat, info);
        }

        /// <summary>デジタル入力のアナログ項目</summary>
        public static CstmzRtmWaveAnalog CreateAnalogDi(int nStepNo, int nInputNo, string strFuncCode, ushort usFormat, CustomizableLogicTraceMonitorAnalogInfo info)
        {
            return CreateAnalog(nStepNo, nInputNo, string.Format(CustomizableLogicResources.Trace_DigitalInput_Format, nStepNo, nInputNo), strFuncCode, usFormat, info);
        }

        /// <summary>アナログ入力のアナログ項目</summary>
        public static CstmzRtmWaveAnalog CreateAnalogInput(int nStepNo, int nInputNo, string strFuncCode, ushort usFormat, CustomizableLogicTraceMonitorAnalogInfo info)
        {
            return CreateAnalog(nStepNo, nInputNo, string.Format(CustomizableLogicResources.Trace_AnalogInput_Format, nStepNo, nInputNo), strFuncCode, usFormat, info);
        }

        /// <summary>デジタル出力のアナログ項目</summary>
        public static CstmzRtmWaveAnalog CreateAnalogDo(int nStepNo, string strFuncCode, ushort usFormat, CustomizableLogicTraceMonitorAnalogInfo info)
        {
            return CreateAnalog(nStepNo, 3, string.Format(CustomizableLogicResources.Trace_DigitalOutput_Format, nStepNo), strFuncCode, usFormat, info);
        }

        /// <summary>アナログ出力のアナログ項目</summary>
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

        #region インバータアクセス

        /// <summary>
        /// 他の画面がインバータにアクセスしてよいか（モニタ中のロジック画面があれば警告してfalse）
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
