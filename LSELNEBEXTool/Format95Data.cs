using System;
using System.Runtime.InteropServices;

/// <summary>
/// I/O data.
/// </summary>
public partial class Format95Data
{
    /// <summary>
    /// I/O type.
    /// </summary>
    public enum IoType
    {
        /// <summary>
        /// Nonexistence.
        /// </summary>
        None,

        /// <summary>
        /// Digital.
        /// </summary>
        Digital,

        /// <summary>
        /// Analog.
        /// </summary>
        Analog,
    }

    private bool m_bDigitalInput1;
    private bool m_bDigitalInput2;
    private bool m_bDigitalOutput;
    private IoType m_nInputType1;
    private IoType m_nInputType2;
    private IoType m_nOutputType;
    private bool m_bStepEnabled;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="wValue">I/O data.</param>
    public Format95Data(ushort wValue)
    {
        SetValue(wValue);
    }

    /// <summary>
    /// Set I/O data: bit 0 digital input 1, bit 1 digital input 2, bit 2 digital output,
    /// bits 4-5 input type 1, bits 6-7 input type 2, bits 8-9 output type (0 none, 1 digital,
    /// 2 analog), bit 15 step enabled.
    /// </summary>
    /// <param name="wValue">I/O data.</param>
    public void SetValue(ushort wValue)
    {
        m_bDigitalInput1 = (wValue & 0x0001) != 0;
        m_bDigitalInput2 = (wValue & 0x0002) != 0;
        m_bDigitalOutput = (wValue & 0x0004) != 0;
        m_nInputType1 = ToIoType(wValue >> 4);
        m_nInputType2 = ToIoType(wValue >> 6);
        m_nOutputType = ToIoType(wValue >> 8);
        m_bStepEnabled = (wValue & 0x8000) != 0;
    }

    private static IoType ToIoType(int nBits)
    {
        switch (nBits & 0x03)
        {
            case 1:
                return IoType.Digital;
            case 2:
                return IoType.Analog;
            default:
                return IoType.None;
        }
    }

    /// <summary>
    /// Digital Input 1.
    /// </summary>
    public bool DigitalInput1
    {
        [
        return: MarshalAs(UnmanagedType.U1)
        ]
        get
        {
            return m_bDigitalInput1;
        }
        [
        param: MarshalAs(UnmanagedType.U1)
        ]
        set
        {
            m_bDigitalInput1 = value;
        }
    }

    /// <summary>
    /// Digital Input 2.
    /// </summary>
    public bool DigitalInput2
    {
        [
        return: MarshalAs(UnmanagedType.U1)
        ]
        get
        {
            return m_bDigitalInput2;
        }
        [
        param: MarshalAs(UnmanagedType.U1)
        ]
        set
        {
            m_bDigitalInput2 = value;
        }
    }

    /// <summary>
    /// Digital Output.
    /// </summary>
    public bool DigitalOutput
    {
        [
        return: MarshalAs(UnmanagedType.U1)
        ]
        get
        {
            return m_bDigitalOutput;
        }
        [
        param: MarshalAs(UnmanagedType.U1)
        ]
        set
        {
            m_bDigitalOutput = value;
        }
    }

    /// <summary>
    /// Input type 1.
    /// </summary>
    public IoType InputType1
    {
        get
        {
            return m_nInputType1;
        }
        set
        {
            m_nInputType1 = value;
        }
    }

    /// <summary>
    /// Input type 2.
    /// </summary>
    public IoType InputType2
    {
        get
        {
            return m_nInputType2;
        }
        set
        {
            m_nInputType2 = value;
        }
    }

    /// <summary>
    /// Output type.
    /// </summary>
    public IoType OutputType
    {
        get
        {
            return m_nOutputType;
        }
        set
        {
            m_nOutputType = value;
        }
    }

    /// <summary>
    /// Step enabled.
    /// </summary>
    public bool StepEnabled
    {
        [
        return: MarshalAs(UnmanagedType.U1)
        ]
        get
        {
            return m_bStepEnabled;
        }
        [
        param: MarshalAs(UnmanagedType.U1)
        ]
        set
        {
            m_bStepEnabled = value;
        }
    }

    /// <summary>
    /// Get Digital Input.
    /// </summary>
    /// <param name="nIndex">Index of this object (Work No).</param>
    /// <returns>Digital Input.</returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    [
    System.Runtime.CompilerServices.SpecialName()
    ]
    public bool get_DigitalInput(int nIndex)
    {
        bool bValue = false;

        switch (nIndex)
        {
            case 0:
                bValue = DigitalInput1;
                break;

            case 1:
                bValue = DigitalInput2;
                break;
        }

        return bValue;
    }

    /// <summary>
    /// Input type.
    /// </summary>
    /// <param name="nIndex">Index of this object (Work No).</param>
    /// <returns>Input type.</returns>
    [
    System.Runtime.CompilerServices.IndexerName("InputType")
    ]
    public IoType this[int nIndex]
    {
        get
        {
            IoType nIoType = IoType.None;

            switch (nIndex)
            {
                case 0:
                    nIoType = this.InputType1;
                    break;

                case 1:
                    nIoType = this.InputType2;
                    break;
            }

            return nIoType;
        }
    }
}
