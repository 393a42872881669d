/*
 * Defines the data behind each logic element. CustomLogicInfo is a tagged wrapper whose
 * m_eLogicType says which nested class m_TargetInfo holds. StepInfo and OutPutInfo keep the
 * settings and live values of a step or output selection; their value properties write through to
 * the linked editor control's labels when one is attached. LineInfo links a start step to an end
 * step or output, both ends keep references back to the line, and the DeleteInfo methods clear
 * them. CheckEnable caches an enabled flag and CheckInOut returns the warning codes that
 * CustomLogicAllInfo gathers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ALRIRIO
{
    public class CustomLogicInfo
    {
        /// <summary>
        /// LT_NONE is 0, so a wrapper whose type is never set reads as none.
        /// </summary>
        public enum LogicControlType
        {
            LT_NONE = 0,
            LT_STEP,
            LT_OUTSELECT,
            LT_LINE
        };

        public class StepInfo
        {
            /// <summary>
            /// Changed only by CheckEnable; it is false from the constructor until CheckEnable
            /// runs.
            /// </summary>
            private bool _isEnable;

            public int m_iStepNo;                       // ステップの番号

            // 入力
            public int m_iU01Code;                      // u01の値
            public SettingXMLLoader.SettingType m_eU01Type;  // u01のタイプ

            public int m_iU02Code;                      // u02の値
            public SettingXMLLoader.SettingType m_eU02Type;  // u02のタイプ
            public string m_sU02Name;                   // u02の名前

            /// <summary>
            /// Writing this field directly skips the label update that the U02Value property does;
            /// the same holds for the other raw value fields.
            /// </summary>
            public long m_U02Value;

            public int m_iU03Code;                      // u03の値
            public SettingXMLLoader.SettingType m_eU03Type;  // u03のタイプ
            public string m_sU03Name;                   // u03の名前

            public long m_U03Value;

            public int m_iU04Enable;                    // u04の機能有効
            public double m_dbU04Code;                  // u04の値
            public int m_iU04Format;                    // u04のフォーマット

            public long m_U04Value;

            public int m_iU05Enable;                    // u05の機能有効
            public double m_dbU05Code;                  // u05の値
            public int m_iU05Format;                    // u05のフォーマット

            public long m_U05Value;

            // 出力
            public SettingXMLLoader.SettingType m_eOutputType;
            public long m_OutValue;
            public long m_TimerCounterValue;

            /// <summary>
            /// The step's editor control; the value setters only update labels when it is a
            /// CustomizedLogicStep.
            /// </summary>
            public Control m_TargetControl;
            /// <summary>
            /// Each step holds at most one incoming and one outgoing line; LineInfo.DeleteInfo and
            /// OutPutInfo.DeleteInfo set these back to null.
            /// </summary>
            public LineInfo m_EndLineInfo;
            public LineInfo m_StartLineInfo;

            public bool m_bMonitor;

            public bool IsMonitor
            {
                get { return m_bMonitor; }
            }

            /// <summary>
            /// Stores the value, then reformats the control's label from the u02 code, type and the
            /// new value.
            /// </summary>
            public long U02Value
            {
                get { return m_U02Value; }
                set 
                { 
                    m_U02Value = value;

                    if (m_TargetControl != null && m_TargetControl is CustomizedLogicStep)
                    {
                        CustomizedLogicStep step = (CustomizedLogicStep)m_TargetControl;

                        step.Label_ValueU02 = ValueToString.ValToString(m_iU02Code, m_eU02Type, m_U02Value);
                    }
                }
            }
            public long U03Value
            {
                get { return m_U03Value; }
                set 
                { 
                    m_U03Value = value;

                    if (m_TargetControl != null && m_TargetControl is CustomizedLogicStep)
                    {
                        CustomizedLogicStep step = (CustomizedLogicStep)m_TargetControl;

                        step.Label_ValueU03 = ValueToString.ValToString(m_iU03Code, m_eU03Type, m_U03Value);
                    }
                }
            }
            /// <summary>
            /// The label uses format type 12 on the value cast to ushort, so only the low 16 bits
            /// show: 70000 appears as 70000 - 65536 = 4464.
            /// </summary>
            public long U04Value
            {
                get { return m_U04Value; }
                set 
                { 
                    m_U04Value = value;

                    if (m_TargetControl != null && m_TargetControl is CustomizedLogicStep)
                    {
                        CustomizedLogicStep step = (CustomizedLogicStep)m_TargetControl;

                        step.Label_ValueU04 = CustomConvert.ConvertFormatTypeString(12, (ushort)m_U04Value);
                    }
                }
            }
            public long U05Value
            {
                get { return m_U05Value; }
                set 
                { 
                    m_U05Value = value;

                    if (m_TargetControl != null && m_TargetControl is CustomizedLogicStep)
                    {
                        CustomizedLogicStep step = (CustomizedLogicStep)m_TargetControl;

                        step.Label_ValueU05 = CustomConvert.ConvertFormatTypeString(12, (ushort)m_U05Value);
                    }
                }
            }
            public long OutValue
            {
                get { return m_OutValue; }
                set 
                {
                    m_OutValue = value;

                    if (m_TargetControl != null && m_TargetControl is CustomizedLogicStep)
                    {
                        CustomizedLogicStep step = (CustomizedLogicStep)m_TargetControl;
                        // The output value is passed as ulong, so a negative value is shown as a
                        // large unsigned number.
                        step.Label_ValueOutput = ValueToString.ValToString(m_iU01Code, m_eU01Type, (ulong)m_OutValue);
                    }
                }
            }
            public long TimeCountValue
            {
                get { return m_TimerCounterValue; }
                set 
                {
                    m_TimerCounterValue = value;

                    if (m_TargetControl != null && m_TargetControl is CustomizedLogicStep)
                    {
                        CustomizedLogicStep step = (CustomizedLogicStep)m_TargetControl;
                        // Timer/counter label uses format type 5 and, like U04, keeps only the low
                        // 16 bits.
                        step.Label_ValueTC = CustomConvert.ConvertFormatTypeString(5, (ushort)m_TimerCounterValue);
                    }
                }
            }

            /// <summary>
            /// u02 and u03 start at -1 (unset) and u01 at 0; CheckInOut treats both 0 and -1 as an
            /// unset u01.
            /// </summary>
            public StepInfo()
            {
                m_iU01Code = 0;
                m_iU02Code = -1;
                m_iU03Code = -1;
                _isEnable = false;
            }

            /// <summary>
            /// Returns every warning that applies, possibly several, or an empty array. 100: no
            /// u01. 101: neither u02 nor u03 set, unless u01 is 2151. 102: u02 or u03 minus 2000
            /// equals this step's number, so step 5 with u02 2005 is flagged. 300: u01 is 3001 or
            /// 3002.
            /// </summary>
            public int[] CheckInOut()
            {
                List<int> results = new List<int>();

                if (m_iU01Code == -1 || m_iU01Code == 0)
                {
                    results.Add(100);
                }

                if (m_iU02Code == -1 &&
                   m_iU03Code == -1 &&
                   m_iU01Code != 2151)
                {
                    results.Add(101);
                }

                if (m_iStepNo == m_iU02Code - 2000 || m_iStepNo == m_iU03Code - 2000)
                {
                    results.Add(102);
                }

                if (m_iU01Code == 3001 || m_iU01Code == 3002)
                {
                    results.Add(300);
                }

                return results.ToArray();
            }

            public bool IsEnable
            {
                get { return _isEnable; }
            }

            /// <summary>
            /// Enabled when u01 is set (not -1) with a valid type, or when either u02's or u03's
            /// type is valid; a u01 of 0 counts as set here.
            /// </summary>
            public void CheckEnable()
            {
                if ((this.m_iU01Code != -1
                    && this.m_eU01Type != SettingXMLLoader.SettingType.INVALID)
                    || this.m_eU02Type != SettingXMLLoader.SettingType.INVALID
                    || this.m_eU03Type != SettingXMLLoader.SettingType.INVALID)
                {
                    _isEnable = true;
                }
                else
                {
                    _isEnable = false;
                }
            }
        };

        public class OutPutInfo
        {
            private bool _isEnable;

            public int m_iStepNo;                       // 機能の番号

            // 入力
            public int m_iU7xType;
            /// <summary>
            /// -1 marks an unset type for both u7x and u8x, which CheckEnable and CheckInOut test.
            /// </summary>
            public int m_iU8xType;
            public int m_iU7xValue;
            public int m_iU8xValue;
            public string m_sU7xName;
            public string m_sU8xName;

            public SettingXMLLoader.SettingType m_FunctionType;

            public Control m_TargetControl;

            public LineInfo m_InputLineInfo;

            public bool m_bMonitor;

            public bool IsMonitor
            {
                get { return m_bMonitor; }
            }

            /// <summary>
            /// Stores the value and reformats the control's label as ANALOG, passing the value both
            /// as the code and as the value.
            /// </summary>
            public int U7xValue
            {
                get
                {
                    return m_iU7xValue;
                }
                set
                {
                    m_iU7xValue = value;

                    if (m_TargetControl != null && m_TargetControl is CustomizedLogicOutput)
                    {
                        CustomizedLogicOutput outtctl = (CustomizedLogicOutput)m_TargetControl;
                        outtctl.Label_U71 = ValueToString.ValToString(m_iU7xValue, SettingXMLLoader.SettingType.ANALOG, (long)m_iU7xValue);
                    }
                }
            }

            public int U8xValue
            {
                get
                {
                    return m_iU8xValue;
                }
                set
                {
                    m_iU8xValue = value;

                    if (m_TargetControl != null && m_TargetControl is CustomizedLogicOutput)
                    {
                        CustomizedLogicOutput outtctl = (CustomizedLogicOutput)m_TargetControl;
                        outtctl.Label_U81 = ValueToString.ValToString(m_iU8xValue, SettingXMLLoader.SettingType.ANALOG, (long)m_iU8xValue);
                    }
                }
            }

            public bool IsEnable
            {
                get { return _isEnable; }
            }

            /// <summary>
            /// Enabled as soon as either u7x or u8x has a type.
            /// </summary>
            public void CheckEnable()
            {
                if (this.m_iU7xType != -1
                    || this.m_iU8xType != -1)
                {
                    _isEnable = true;
                }
                else
                {
                    _isEnable = false;
                }
            }

            /// <summary>
            /// Clears the outgoing-line link on the step this output's input line starts from, then
            /// drops its own reference; the line's own end link is left as it is.
            /// </summary>
            public void DeleteInfo()
            {
                if (this.m_InputLineInfo != null && this.m_InputLineInfo.m_StartStepInfo != null)
                {
                    this.m_InputLineInfo.m_StartStepInfo.m_StartLineInfo = null;
                }
                this.m_InputLineInfo = null;
                
            }


            /// <summary>
            /// Returns a single 200 unless both u7x and u8x have a type, otherwise an empty array.
            /// </summary>
            public int[] CheckInOut()
            {
                List<int> results = new List<int>();

                int iResult = 200;

                if (m_iU7xType != -1 &&
                    m_iU8xType != -1 &&
                   m_iU7xType != -1 &&
                   m_iU8xType != -1)
                {
                    iResult = 0;
                }

                if (iResult != 0)
                {
                    results.Add(iResult);
                }

                return results.ToArray();
            }
        };

        public class LineInfo
        {
            public Point m_StartPos;
            public Point m_EndPos;

            public StepInfo m_StartStepInfo;
            public StepInfo m_EndStepInfo;
            public OutPutInfo m_EndOutputInfo;

            /// <summary>
            /// Held as object; SerchLine finds a line by reference to this value.
            /// </summary>
            public Object m_TargetControl;

            /// <summary>
            /// Clears the links each end holds to this line; m_StartStepInfo is used without a null
            /// check, so it must be set or a NullReferenceException follows. The line's own fields
            /// are left unchanged.
            /// </summary>
            public void DeleteInfo()
            {
                this.m_StartStepInfo.m_StartLineInfo = null;
                if (this.m_EndStepInfo != null)
                {
                    this.m_EndStepInfo.m_EndLineInfo = null;
                }
                if (this.m_EndOutputInfo != null)
                {
                    this.m_EndOutputInfo.m_InputLineInfo = null;
                }
            }
        };


        // 識別
        public LogicControlType m_eLogicType;

        // ステップ
        public Object m_TargetInfo;

    }
}
