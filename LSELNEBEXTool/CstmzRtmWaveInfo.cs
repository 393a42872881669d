using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.IO;

/// <summary>
/// CstmzRtmWaveInfo.
/// </summary>
/// <remarks>
/// Custom LOGIC realtime waveform definition.
/// </remarks>
public partial class CstmzRtmWaveInfo
{
    /// <summary>
    /// File Name.
    /// </summary>
    public const string FILENAME = "CstmzRtmWaveInfo.czm";

    /// <summary>
    /// Root Tag of XML.
    /// </summary>
    public const string XML_TAG_ROOT = "CstmzRtmWaveInfo";

    /// <summary>
    /// Project name Tag.
    /// </summary>
    public const string XML_TAG_PROJECT_NAME = "ProjectName";

    /// <summary>
    /// Kisyu Tag.
    /// </summary>
    public const string XML_TAG_KISYU = "Kisyu";

    /// <summary>
    /// Generation Tag.
    /// </summary>
    public const string XML_TAG_GENERATION = "Generation";

    /// <summary>
    /// Project name.
    /// </summary>
    private string m_strProjectName;

    /// <summary>
    /// Kisyu Code.
    /// </summary>
    private byte m_byKisyu;

    /// <summary>
    /// Generation Code.
    /// </summary>
    private byte m_byGeneration;

    /// <summary>
    /// List of analog item.
    /// </summary>
    private CstmzRtmWaveAnalogList m_analogList;

    /// <summary>
    /// List of digital block.
    /// </summary>
    private CstmzRtmWaveDigitalBlockList m_digitalBlockList;

    /// <summary>
    /// Constructor.
    /// </summary>
    public CstmzRtmWaveInfo()
    {
        m_strProjectName = string.Empty;
        m_byKisyu = 0;
        m_byGeneration = 0;
        m_analogList = new CstmzRtmWaveAnalogList();
        m_digitalBlockList = new CstmzRtmWaveDigitalBlockList();
    }

    /// <summary>
    /// Save definition of waveform.
    /// </summary>
    /// <returns>TRUE:success to save, FALSE:failed to save.</returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public bool Save()
    {
        return Save(GetFilePath());
    }

    /// <summary>
    /// Load definition of waveform.
    /// </summary>
    /// <returns>TRUE:success to load, FALSE:failed to load.</returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public bool Load()
    {
        return Load(GetFilePath());
    }

    /// <summary>
    /// Save definition of waveform to a file.
    /// </summary>
    /// <param name="strFilePath">Path of file.</param>
    /// <returns>TRUE:success to save, FALSE:failed to save.</returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public bool Save(string strFilePath)
    {
        try
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter xmlWriter = XmlWriter.Create(strFilePath, settings))
            {
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement(XML_TAG_ROOT);
                WriteXmlElement(xmlWriter);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
            }
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Load definition of waveform from a file.
    /// </summary>
    /// <param name="strFilePath">Path of file.</param>
    /// <returns>TRUE:success to load, FALSE:failed to load.</returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public bool Load(string strFilePath)
    {
        try
        {
            using (XmlReader xmlReader = XmlReader.Create(strFilePath))
            {
                CstmzXmlLoopReader.ReadXmlElement(xmlReader, ReadXmlElement);
            }
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Sort item lists.
    /// </summary>
    public void Sort()
    {
        m_analogList.Sort();
        m_analogList.RenumberIndex();
        m_digitalBlockList.Sort();
    }

    /// <summary>
    /// Return path of defenition's file.
    /// </summary>
    /// <returns>Path of file.</returns>
    public static string GetFilePath()
    {
        string strFilePath = Path.Combine(
            Utility.GetApplicationDirectoryPath(), CstmzRtmWaveInfo.FILENAME);
        return strFilePath;
    }

    /// <summary>
    /// Projectname.
    /// </summary>
    public string ProjectName
    {
        get
        {
            return m_strProjectName;
        }
        set
        {
            m_strProjectName = value;
        }
    }

    /// <summary>
    /// Kisyu.
    /// </summary>
    public byte Kisyu
    {
        get
        {
            return m_byKisyu;
        }
        set
        {
            m_byKisyu = value;
        }
    }

    /// <summary>
    /// Generation.
    /// </summary>
    public byte Generation
    {
        get
        {
            return m_byGeneration;
        }
        set
        {
            m_byGeneration = value;
        }
    }

    /// <summary>
    /// List of analog items.
    /// </summary>
    public CstmzRtmWaveAnalogList AnalogList
    {
        get
        {
            return m_analogList;
        }
    }

    /// <summary>
    /// List of digital blocks.
    /// </summary>
    public CstmzRtmWaveDigitalBlockList DigitalBlockList
    {
        get
        {
            return m_digitalBlockList;
        }
    }

    /// <summary>
    /// Write information as XML element.
    /// </summary>
    /// <param name="xmlWriter">XML Writer.</param>
    private void WriteXmlElement(XmlWriter xmlWriter)
    {
        byte u;

        xmlWriter.WriteElementString(XML_TAG_PROJECT_NAME, m_strProjectName);

        u = m_byKisyu;
        xmlWriter.WriteElementString(XML_TAG_KISYU, u.ToString());

        u = m_byGeneration;
        xmlWriter.WriteElementString(XML_TAG_GENERATION, u.ToString());

        m_analogList.WriteXml(xmlWriter);

        m_digitalBlockList.WriteXml(xmlWriter);
    }

    /// <summary>
    /// Read information as XML element.
    /// </summary>
    /// <param name="xmlReader">XML Reader.</param>
    private void ReadXmlElement(XmlReader xmlReader)
    {
        if (xmlReader.Name == XML_TAG_PROJECT_NAME)
        {
            m_strProjectName = xmlReader.ReadElementString();
        }
        else if (xmlReader.Name == XML_TAG_KISYU)
        {
            byte.TryParse(xmlReader.ReadElementString(), out m_byKisyu);
        }
        else if (xmlReader.Name == XML_TAG_GENERATION)
        {
            byte.TryParse(xmlReader.ReadElementString(), out m_byGeneration);
        }
        else if (xmlReader.Name == "Analogs")
        {
            m_analogList.ReadXml(xmlReader);
        }
        else if (xmlReader.Name == CstmzRtmWaveDigitalBlockList.XML_TAG_DIGITAL_BLOCKS)
        {
            m_digitalBlockList.ReadXml(xmlReader);
        }
    }
}
