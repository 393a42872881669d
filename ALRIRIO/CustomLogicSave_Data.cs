/*
 * Serializable records for one tab's saved logic. CTab groups the steps, output selections and
 * connecting lines, each carrying its number, codes and coordinates.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace ALRIRIO
{
    [global::System.Serializable()]
    public class CStep
    {
        public int No;
        public int FunctionCode;
        public int U02Input;
        public int U03Input;
        /// <summary>
        /// These two are double, like StepInfo's m_dbU04Code and m_dbU05Code, while the other codes
        /// are int.
        /// </summary>
        public double U04Code;
        public double U05Code;
        public int XCoord;
        public int YCoord;
    }
    [global::System.Serializable()]
    public class COutput
    {
        public int No;
        public int FunctionCode;
        public int OperationCode;
        public int XCoord;
        public int YCoord;
    }
    [global::System.Serializable()]
    public class CLine
    {
        public int LineType;

        public int StartNo;
        public string StartPoint;

        public int EndNo;
        public string EndPoint;

        /// <summary>
        /// Start座標
        /// </summary>
        public int StartXCoord;
        public int StartYCoord;

        /// <summary>
        /// End座標
        /// </summary>
        public int EndXCoord;
        public int EndYCoord;

        /// <summary>
        /// 縦方向線の座標
        /// </summary>
        public int VerticalXCoord;
    }
    [global::System.Serializable()]
    public class CTab
    {
        public int TabNo;

        /// <summary>
        /// ステップ
        /// </summary>
        public List<CStep> Steps;

        /// <summary>
        /// 出力選択
        /// </summary>
        public List<COutput> Outputs;

        /// <summary>
        /// 接続線
        /// </summary>
        public List<CLine> Lins;

        /// <summary>
        /// Creates the three lists up front, so a new tab has empty lists rather than null ones.
        /// </summary>
        public CTab ()
        {
            Steps = new List<CStep>();
            Outputs = new List<COutput>();
            Lins = new List<CLine>();
        }
    }
}
