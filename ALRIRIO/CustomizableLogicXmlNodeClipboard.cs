/*
 * Holds one cut or copied tree node as layout XML, together with the operation and source type,
 * for a later paste. The stored XML decides whether the clipboard has content: Operation and
 * SourceType fall back to None and Empty whenever it is null.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace ALRIRIO
{
    public class CustomizableLogicXmlNodeClipboard
    {
        public enum Operations
        {
            None,
            Cut,
            Copy,
        }
        public enum SourceTypes
        {
            Empty,
            ProgramNode,
            LocalFbNode,
            MasterFbNode,
        }

        /// <summary>
        /// While an instance lives, the global TreeNodeCopyPaste flag is true; use it in a using
        /// block so that Dispose resets the flag.
        /// </summary>
        public class CopyPasteMode : IDisposable
        {
            public CopyPasteMode()
            {
                CustomizableLogicGlobal.TreeNodeCopyPaste = true;
            }

            public void Dispose()
            {
                CustomizableLogicGlobal.TreeNodeCopyPaste = false;
            }
        }

        
        private Operations m_eOperation;
        private SourceTypes m_eSourceTypes;
        private StringBuilder m_layoutXml;

        public Operations Operation
        {
            get
            {
                if (m_layoutXml == null)
                {
                    return Operations.None;
                }
                return m_eOperation;
            }
        }
        public SourceTypes SourceType
        {
            get
            {
                if (m_layoutXml == null)
                {
                    return SourceTypes.Empty;
                }
                return m_eSourceTypes;
            }
        }
        public bool IsEmpty
        {
            get {
                return (SourceType == SourceTypes.Empty) || (Operation == Operations.None);
            }
        }
        public StringBuilder LayoutXml
        {
            get { return m_layoutXml; }
        }

        public void Set(Operations eOperation, SourceTypes eSourceTypes, CustomizableLogicXmlNode tvnXmlLayout)
        {
            using (new CopyPasteMode())
            {
                m_eOperation = eOperation;
                m_eSourceTypes = eSourceTypes;
                // The XML is taken while the copy-paste flag is set, and the using block clears
                // the flag even if GetLayoutXml throws.
                m_layoutXml = tvnXmlLayout.GetLayoutXml();
            }
            // The source is deleted only after its XML has been captured and the flag has been
            // cleared, so a cut node can still be pasted after it is gone.
            if (m_eOperation == Operations.Cut)
            {
                tvnXmlLayout.Delete(this);  // 左によらず「切り取り」したら元は消す
            }
        }
        public void Clear()
        {
            // Clearing the XML alone would already make IsEmpty true; the fields are reset as
            // well.
            m_eOperation = Operations.None;
            m_eSourceTypes = SourceTypes.Empty;
            m_layoutXml = null;
        }

    }
}
