/*
 * Clipboard of the logic canvas, shared by every editor window (CustomizableLogicGlobal.Clipboard).
 * Copy collects the selected symbols and lines, remembers which copied symbol and terminal each
 * line end was connected to, and takes a detached clone of each item, so later edits of the
 * originals do not change what is pasted. Paste clones those again onto the target canvas, moved
 * to the given 100% top-left (or one grid step from the originals), reconnects the lines and
 * registers everything as one undoable Add. Pasting is allowed into projects of the same model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// Clipboard for customizable logic
    /// </summary>
    public class CustomizableLogicClipboard
    {
        private List<CustomizableLogicSymbolCopySource> m_symbolList = new List<CustomizableLogicSymbolCopySource>();
        private List<CustomizableLogicLineCopySource> m_lineList = new List<CustomizableLogicLineCopySource>();
        private Form m_sourceProject = null;
        private bool m_bCopied = false;

        /// <summary>Project copied from</summary>
        public Form SourceProject
        {
            set { m_sourceProject = value; }
        }

        /// <summary>
        /// Clears the contents
        /// </summary>
        public void Clear()
        {
            m_symbolList.Clear();
            m_lineList.Clear();
            m_bCopied = false;
        }

        /// <summary>
        /// Adds a symbol
        /// </summary>
        public void Add(CustomizableLogicSymbolControl symbol, int nScale)
        {
            m_symbolList.Add(new CustomizableLogicSymbolCopySource(symbol, nScale));
        }

        /// <summary>
        /// Adds a line
        /// </summary>
        public void Add(CustomizableLogicLine line)
        {
            m_lineList.Add(new CustomizableLogicLineCopySource(line));
        }

        /// <summary>
        /// Fixes what was added (records connections, makes the copies)
        /// </summary>
        public void Copy(int nScale)
        {
            foreach (CustomizableLogicLineCopySource lineSource in m_lineList)
            {
                CustomizableLogicLine line = lineSource.OriginalLine;
                lineSource.Symbol1.Source = FindSource(line.Connector1.ConnectedSymbol);
                lineSource.Symbol1.SetConnectInfo(line.Connector1);
                lineSource.Symbol2.Source = FindSource(line.Connector5.ConnectedSymbol);
                lineSource.Symbol2.SetConnectInfo(line.Connector5);
            }
            foreach (CustomizableLogicSymbolCopySource symbolSource in m_symbolList)
            {
                symbolSource.CreateSource();
            }
            foreach (CustomizableLogicLineCopySource lineSource in m_lineList)
            {
                lineSource.CreateSource();
            }
            m_bCopied = (m_symbolList.Count > 0) || (m_lineList.Count > 0);
        }

        /// <summary>
        /// Whether it can be pasted (project of the same model as the source)
        /// </summary>
        public bool CanPaste(Form target)
        {
            if (!m_bCopied || target == null)
            {
                return false;
            }
            if (target == m_sourceProject)
            {
                return true;
            }
            CustomizableLogicForm source = m_sourceProject as CustomizableLogicForm;
            CustomizableLogicForm destination = target as CustomizableLogicForm;
            return (source != null) && !source.IsDisposed && (destination != null)
                && (source.InverterInfo != null) && (destination.InverterInfo != null)
                && source.InverterInfo.Kisyu.Equals(destination.InverterInfo.Kisyu);
        }

        /// <summary>
        /// Pastes
        /// </summary>
        /// <param name="canvas">Paste target</param>
        /// <param name="topLeft100">Paste position (100% coordinates); null shifts one grid from the source</param>
        /// <param name="nScale">Zoom of the paste target</param>
        public void Paste(CustomizableLogicCanvasControl canvas, Point? topLeft100, int nScale)
        {
            int nGrid = CustomizableLogicIni.LAYOUT.GridLength;
            Size offset100 = new Size(nGrid, nGrid);
            if (topLeft100.HasValue)
            {
                Point origin = GetTopLeft100();
                offset100 = new Size(topLeft100.Value.X - origin.X, topLeft100.Value.Y - origin.Y);
            }

            foreach (CustomizableLogicSymbolCopySource symbolSource in m_symbolList)
            {
                CustomizableLogicSymbolControl symbol = symbolSource.CreateClone();
                symbol.Location = CustomizableLogicFunc.ConvertPoint(symbolSource.OriginalLocation100 + offset100, nScale);
                canvas.AddSymbolControl(symbol, true);
                symbol.OnAfterPaste(nScale);
            }
            foreach (CustomizableLogicLineCopySource lineSource in m_lineList)
            {
                CustomizableLogicLine line = lineSource.CreateClone(canvas);
                line.Move(CustomizableLogicFunc.ConvertInt(offset100.Width, nScale), CustomizableLogicFunc.ConvertInt(offset100.Height, nScale),
                          offset100.Width, offset100.Height);
                canvas.AddLineControl(line, true);
                lineSource.Symbol1.Connect(line.Connector1);
                lineSource.Symbol2.Connect(line.Connector5);
            }
            canvas.FixAddUndoBuffer();
        }

        private CustomizableLogicSymbolCopySource FindSource(CustomizableLogicSymbolControl symbol)
        {
            if (symbol == null)
            {
                return null;
            }
            return m_symbolList.Find(source => source.OriginalSymbol == symbol);
        }

        private Point GetTopLeft100()
        {
            int nLeft = int.MaxValue;
            int nTop = int.MaxValue;
            foreach (CustomizableLogicSymbolCopySource symbolSource in m_symbolList)
            {
                nLeft = Math.Min(nLeft, symbolSource.OriginalLocation100.X);
                nTop = Math.Min(nTop, symbolSource.OriginalLocation100.Y);
            }
            return (nLeft == int.MaxValue) ? Point.Empty : new Point(nLeft, nTop);
        }
    }
}
