using System.Xml;

/// <summary>
/// XML Writer.
/// </summary>
/// <remarks>
/// Definition of waveform.
/// </remarks>
public class CstmzXmlWriter : XmlTextWriter
{
	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="strFilePath">XML file path.</param>
	/// <param name="strRootTag">Root tag of XML file.</param>
	public CstmzXmlWriter(string strFilePath, string strRootTag)
        : base(strFilePath, System.Text.Encoding.UTF8)
	{
		bool bSuccess = false;

		try
		{
			WriteRoot(strRootTag);

			bSuccess = true;
		}
		finally
		{
			if (!bSuccess) Dispose();
		}
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="writer">Writer.</param>
	/// <param name="strRootTag">Root tag of XML file.</param>
	public CstmzXmlWriter(System.IO.TextWriter writer, string strRootTag)
        : base(writer)
	{
		bool bSuccess = false;

		try
		{
			WriteRoot(strRootTag);

			bSuccess = true;
		}
		finally
		{
			if (!bSuccess) Dispose();
		}
	}

	/// <summary>
	/// Close.
	/// </summary>
	public override void Close()
	{
		WriteEndElement();
		WriteEndDocument();

		base.Close();
	}

	/// <summary>
	/// Write root element.
	/// </summary>
	/// <param name="strRootTag">Root tag of XML file.</param>
	private void WriteRoot(string strRootTag)
	{
		Formatting = Formatting.Indented;
		Indentation = 2;

		WriteStartDocument();
		WriteStartElement(strRootTag);
	}
}
