/*
 * Trial-run button commands load their function code from an INI entry named by each subclass,
 * through a reader bound to one section. readFromFile clears the old values, reads the code
 * string, then builds FuncCodeCommon from that code to get the command format. The reader classes
 * add typed lookups with defaults on top of plain string reads.
 */
using System;
using System.Drawing;

using ALRIRIO.Class.CINIread;

namespace ALRIRIO
{
    /// <summary>
    /// UI上点击按钮指令的描述（功能码）
    /// </summary>
    public abstract class TrialRunFuncCode
    {
        protected string m_strFuncNo = string.Empty;
        protected ushort m_usFormat;

        protected TrialRunFuncCode() 
        {
        }

        /// <summary>
        /// Each subclass gives the entry key that is looked up in the reader's section.
        /// </summary>
        protected abstract string IniEntryFuncNo { get;  }

        // 功能码
        public string FuncNo { get { return m_strFuncNo; } }

        // 命令格式
        public ushort Format { get { return m_usFormat; } }

        // 读入过否
        public bool IsReaded { get { return !string.IsNullOrEmpty(m_strFuncNo); } }

        public virtual void clear()
        {
            m_strFuncNo = string.Empty;
            m_usFormat = 0;
        }

        public override string ToString()
        {
            return string.Format("FuncNo:{0} / Format:{1}", m_strFuncNo, m_usFormat);
        }

        internal virtual void readFromFile(TrialRunInifile oIniReader)
        {
            // Clearing first means no value from an earlier read survives if the new read returns
            // an empty code.
            clear();

            // 取指标串(3)
            m_strFuncNo = oIniReader.GetMyIniString(IniEntryFuncNo);

            // 取功能码信息
            FuncCodeCommon fc1 = new FuncCodeCommon(oIniReader, m_strFuncNo);
            // The format comes from FuncCodeCommon built with the code just read, so it always
            // matches that code.
            m_usFormat = fc1.Format;
        }
    }

    /// <summary>
    /// 频率指令
    /// </summary>
    public class FrequencyInstruction : TrialRunFuncCode
    {
        #region 构造函数

        public FrequencyInstruction() : base()
        {
        }
        #endregion

        protected override string IniEntryFuncNo { get { return "Frequency_Instruction"; } }
    }

    #region 支持ARQ8

    internal class CIniReadCustom : cIni
    {
        public CIniReadCustom(string strIniFileName) : base(strIniFileName) { }

        public int GetIniInt(string strSection, string strEntry, int nDefault)
        {
            // The raw string goes to the converter together with nDefault, which is the fallback
            // value.
            return ConversionFunc.toInt(GetIniString(strSection, strEntry), nDefault);
        }
        
        public decimal GetIniDecimal(string strSection, string strEntry, decimal decDefault)
        {
            return ConversionFunc.parse<decimal>(GetIniString(strSection, strEntry), decDefault);
        }

        public Color GetIniColor(string strSection, string strEntry, Color crDefault)
        {
            return ConversionFunc.toColor(GetIniString(strSection, strEntry), crDefault);
        }
    }

    /// <summary>
    /// 试运行用ini文件
    /// </summary>
    internal class TrialRunInifile : CIniReadCustom
    {
        /// <summary>
        /// The section is fixed when the reader is built, and every GetMy method reads only that
        /// section.
        /// </summary>
        private string m_strSection = DEFAULT_SECTION;
        private const string DEFAULT_SECTION = "TrialRun";

        public TrialRunInifile(string strIniFileName)
            : this(strIniFileName, DEFAULT_SECTION)
        { }

        public TrialRunInifile(string strIniFileName, string strSection)
            : base(strIniFileName)
        {
            m_strSection = strSection;
        }

        public string GetMyIniString(string strEntry)
        {
            return GetIniString(m_strSection, strEntry);
        }

        public int GetMyIniInt(string strEntry, int nDefault)
        {
            return GetIniInt(m_strSection, strEntry, nDefault);
        }

        public UInt16 GetMyIniUInt16(string strEntry, UInt16 usDefault)
        {
            // The lookup widens the default to int, and the cast narrows the result back, so
            // values outside 0 to 65535 do not keep the value that was read.
            return (UInt16)GetMyIniInt(strEntry, usDefault);
        }
    }

    #endregion
}
