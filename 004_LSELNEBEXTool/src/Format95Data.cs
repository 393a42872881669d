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
