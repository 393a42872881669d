/*
 * Describes one function block: a master GUID, a name, input and output counts and an explanation.
 * It supports copying, value comparison, and reading and writing as XML elements. A GUID is issued
 * only on request, through the constructor flag or IssueNewMasterGuid; otherwise it comes from
 * CopyFrom or from XML. For deployment, ResumeOriginalFunctionBlockName records the name before a
 * rename. After that, IsFunctionBlockNameChanged reports the change and RenameFunctionBlockFile
 * moves the master file from the old name's path to the new one.
 */
using System;
using System.Xml;

namespace ALRIRIO
{
    public class CustomizableLogicFunctionBlockInfo : IEquatable<CustomizableLogicFunctionBlockInfo>
    {
        private string m_strMasterGuid = string.Empty;
        private string m_strName = string.Empty;
        /// <summary>
        /// New blocks start at the ini maxima for input and output counts.
        /// </summary>
        private int m_nInCount = CustomizableLogicIni.CSTMINF.MaxInputNumFB;
        private int m_nOutCount = CustomizableLogicIni.CSTMINF.MaxOutputNumFB;
        private string m_strExplanation = string.Empty;

        // deploy用
        private string m_strOriginalName = string.Empty;

        #region XML TAGS

        private const string XML_TAG_MASTER_GUID = "MasterGuid";
        private const string XML_TAG_NAME = "Name";
        private const string XML_TAG_IN_COUNT = "InCount";
        private const string XML_TAG_OUT_COUNT = "OutCount";
        private const string XML_TAG_EXPLANATION = "Explanation";

        #endregion

        #region プロパティ

        public string MasterGuid { get { return m_strMasterGuid; } }
        public string Name { get { return m_strName; } set { m_strName = value; } }
        public int InCount { get { return m_nInCount; } set { m_nInCount = value; } }
        public int OutCount { get { return m_nOutCount; } set { m_nOutCount = value; } }
        public string Explanation { get { return m_strExplanation; } set { m_strExplanation = value; } }

        public string OriginalName { get { return m_strOriginalName; } }

        public string ToolTipText
        {
            get
            {
                // Falls back to the name when no explanation is set.
                if (string.IsNullOrEmpty(m_strExplanation))
                    return m_strName;

                return m_strExplanation;
            }
        }

        public bool IsFunctionBlockNameChanged
        {
            // False while no original name is recorded, even after the name was edited; for
            // example, original "FB1" with name "FB2" gives true, and "FB1" with "FB1" gives
            // false.
            get { return !string.IsNullOrEmpty(m_strOriginalName) && !m_strOriginalName.Equals(m_strName); }
        }

        #endregion

        #region 初期化

        public CustomizableLogicFunctionBlockInfo(bool bCreateNewMaster)
        {
            // With false the GUID stays empty until CopyFrom or ReadXmlElement fills it.
            if (bCreateNewMaster)
                IssueNewMasterGuid();
        }

        public CustomizableLogicFunctionBlockInfo(CustomizableLogicFunctionBlockInfo source)
        {
            CopyFrom(source);
        }

        public void CopyFrom(CustomizableLogicFunctionBlockInfo source)
        {
            m_strMasterGuid = source.m_strMasterGuid;
            m_strName = source.m_strName;
            m_nInCount = source.m_nInCount;
            m_nOutCount = source.m_nOutCount;
            m_strExplanation = source.m_strExplanation;
            // Unlike Equals, the copy includes the original name.
            m_strOriginalName = source.m_strOriginalName;
        }

        #endregion

        #region メソッド

        // GUIDを発行し直す
        public void IssueNewMasterGuid()
        {
            m_strMasterGuid = Guid.NewGuid().ToString();
        }

        // upload元のファイル名（deploy用）
        public void ResumeOriginalFunctionBlockName()
        {
            // Only the first call records anything, so the name from before several renames is
            // kept until ResetOriginalFunctionBlockName clears it.
            if (string.IsNullOrEmpty(m_strOriginalName))
                m_strOriginalName = m_strName;
        }

        public void ResetOriginalFunctionBlockName()
        {
            m_strOriginalName = string.Empty;
        }

        public bool RenameFunctionBlockFile()
        {
            var bResult = false;
            try
            {
                // Both paths come from the same ini lookup, so only the name part differs; the
                // move uses the recorded original name as the source.
                var beforePath = CustomizableLogicIni.CSTMINF.GetMasterFBFilePath(m_strOriginalName);
                var afterPath = CustomizableLogicIni.CSTMINF.GetMasterFBFilePath(m_strName);

                // Any exception from the lookup or File.Move, such as a missing source file or an
                // existing target, is swallowed and reported as false.
                System.IO.File.Move(beforePath, afterPath);

                bResult = true;
            }
            catch
            {
            }
            return bResult;
        }

        #endregion

        #region XMLの取込み・書出し

        public void WriteXmlElement(XmlWriter xmlWriter)
        {
            // Counts are written as decimal text; the original name is not written, so it does not
            // survive a save and load.
            xmlWriter.WriteElementString(XML_TAG_MASTER_GUID, m_strMasterGuid);
            xmlWriter.WriteElementString(XML_TAG_NAME, m_strName);
            xmlWriter.WriteElementString(XML_TAG_IN_COUNT, m_nInCount.ToString());
            xmlWriter.WriteElementString(XML_TAG_OUT_COUNT, m_nOutCount.ToString());
            xmlWriter.WriteElementString(XML_TAG_EXPLANATION, m_strExplanation);
        }

        /// <summary>
        /// Handles the element at the reader's current position and returns false, without reading
        /// it, for an unknown name so the caller can pass that element on.
        /// </summary>
        public bool ReadXmlElement(XmlReader xmlReader)
        {
            bool bReadFlg = true;

            switch (xmlReader.Name)
            {
                case XML_TAG_MASTER_GUID:
                    m_strMasterGuid = xmlReader.ReadElementString();
                    break;

                case XML_TAG_NAME:
                    m_strName = xmlReader.ReadElementString();
                    break;

                case XML_TAG_IN_COUNT:
                    // The second argument given to toInt is 2 here and 1 for the output count, not
                    // the ini maxima that new blocks start with.
                    m_nInCount = ConversionFunc.toInt(xmlReader.ReadElementString(), 2);
                    break;

                case XML_TAG_OUT_COUNT:
                    m_nOutCount = ConversionFunc.toInt(xmlReader.ReadElementString(), 1);
                    break;

                case XML_TAG_EXPLANATION:
                    m_strExplanation = xmlReader.ReadElementString();
                    break;

                default:
                    bReadFlg = false;
                    break;
            }

            return bReadFlg;
        }

        public void ReadXmlElementNoReturn(XmlReader xmlReader)
        {
            // Drops the result so the reader can be used where a callback returning nothing is
            // needed.
            ReadXmlElement(xmlReader);
        }

        #endregion

        #region IEquatable<CustomizableLogicFunctionBlockInfo> メンバ

        public bool Equals(CustomizableLogicFunctionBlockInfo other)
        {
            var bResult = true;

            // All five saved fields must match and the original name is ignored; other must not be
            // null.
            bResult &= m_strMasterGuid == other.m_strMasterGuid;
            bResult &= m_strName == other.m_strName;
            bResult &= m_nInCount == other.m_nInCount;
            bResult &= m_nOutCount == other.m_nOutCount;
            bResult &= m_strExplanation == other.m_strExplanation;

            return bResult;
        }

        #endregion
    }
}
