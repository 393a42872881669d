using System;
using System.Collections.ObjectModel;

/// <summary>
/// Collection object which contains CstmzRtmWaveDigitalBlock.
/// </summary>
public class CstmzRtmWaveDigitalBlockList : CstmzRtmWaveItemList<CstmzRtmWaveDigitalBlock>
{
    /// <summary>
    /// String of XML Element.
    /// </summary>
    public const string XML_TAG_DIGITAL_BLOCKS = "DigitalBlocks";

    /// <summary>
    /// Constructor.
    /// </summary>
    public CstmzRtmWaveDigitalBlockList()
        : base()
    {
    }

    protected override string XmlTag
    {
        get
        {
            return XML_TAG_DIGITAL_BLOCKS;
        }
    }

    protected override string ChildXmlTag
    {
        get
        {
            return "DigitalBlock";
        }
    }
}
