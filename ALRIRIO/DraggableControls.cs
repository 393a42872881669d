/*
 * Keeps a table of DraggableControl helpers, one for each registered Windows Forms control and one
 * for each registered Line, plus a list of the objects in a multiple selection. Registering a
 * control subscribes to its helper's DragMove and re-raises it from this object, so a form can
 * listen in one place; lines get a helper but no such relay. Suspend and Resume reach every helper
 * in both tables, while the Object overloads reach only one. Adding to the selection marks an item
 * as selected, and MultiUnregister undoes those marks before it empties the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Data;

using DV_Dary;
using COMMON_DEFINE;


namespace ALRIRIO
{
// ドラッカブル・コントロール-----------------------------------------------//
    public class DraggableControls
    {
        /// <summary>
        /// Keyed by the control itself, so registering the same control again replaces its helper
        /// with a new one instead of adding a second entry.
        /// </summary>
        private Dictionary<Control,DraggableControl> m_oCtrlList = new Dictionary<Control,DraggableControl>();

        // ドラッグ時、発生するイベント
        public event MouseEventHandler DragMove;

        private Dictionary<Line, DraggableControl> m_oLineList = new Dictionary<Line, DraggableControl>();

        // マルチ選択情報リスト
        private List<Object> m_MultiCtrlList = new List<object>();


        /// <summary>
        /// Set only by the parameterless Suspend and cleared only by the parameterless Resume; the
        /// per-object overloads leave it alone.
        /// </summary>
        private bool _isSuspend = false;
        // 個別ポジション管理を停止しているかどうか
        public bool IsSuspend
        {
            get { return _isSuspend; }
        }

        // -- Public ----------------------------//
        public void Regist(Control oCtrl)
        {
            // コントロールをリストに登録し、側にDraggableControlを起き、自身のイベントをバインドする
            m_oCtrlList[oCtrl] = new DraggableControl(oCtrl, this);
            // Routes the helper's drag notifications to DraggableControls_DragMove, which forwards
            // them with whatever sender the helper supplied.
            m_oCtrlList[oCtrl].DragMove += new MouseEventHandler(DraggableControls_DragMove);
        }
        // 引き伸ばし線登録
        public void LineRegister(Line oLine)
        {
            m_oLineList[oLine] = new DraggableControl(oLine, this);
        }


        private void DraggableControls_DragMove(object sender, MouseEventArgs e)
        {
            // 子から発生したドラッグムーブをそのまま外部へ再発行
            if (DragMove != null)
            {
                DragMove(sender, e);
            }
        }

        // 途中でポジション計算をやめるためのもの
        public void Suspend()
        {            
            // With this guard, repeated Suspend calls do nothing until Resume runs, so no helper
            // is suspended twice.
            if (_isSuspend == false)
            {
                _isSuspend = true;
                foreach (KeyValuePair<Control, DraggableControl> item in m_oCtrlList)
                {
                    item.Value.Control_MoveSuspend();
                }
                foreach (KeyValuePair<Line, DraggableControl> item in m_oLineList)
                {
                    item.Value.Line_MoveSuspend();
                }
            }
        }

        public void Resume()
        {
            if (_isSuspend == true)
            {
                _isSuspend = false;
                foreach (KeyValuePair<Control, DraggableControl> item in m_oCtrlList)
                {
                    item.Value.Control_MoveResume();
                }
                foreach (KeyValuePair<Line, DraggableControl> item in m_oLineList)
                {
                    item.Value.Line_MoveResume();
                }
            }
        }

        public void Suspend(Object oCtrl)
        {
            // Line is tested before Control, so a Line goes to the line table. An object in
            // neither table makes the dictionary indexer throw KeyNotFoundException, and any other
            // type is ignored.
            if (oCtrl is Line)
            {
                m_oLineList[(oCtrl as Line)].Line_MoveSuspend();
            }
            else if (oCtrl is Control)
            {
                m_oCtrlList[(oCtrl as Control)].Control_MoveSuspend();
            }
        }

        public void Resume(Object oCtrl)
        {
            if (oCtrl is Line)
            {
                m_oLineList[(oCtrl as Line)].Line_MoveResume();
            }
            else if (oCtrl is Control)
            {
                m_oCtrlList[(oCtrl as Control)].Control_MoveResume();
            }
        }

        public void Regist(Control.ControlCollection oCtrls)
        {
            // Only direct children are registered; nested children are not walked.
            foreach (Control oCtrl in oCtrls)
            {
                Regist(oCtrl);
            }
        }

        #region Multi 多重選択処理

        public void MultiRegister(Object oCtrl)
        {
            // This check keeps each object in the selection once, so a second registration neither
            // duplicates it nor repaints it.
            if (m_MultiCtrlList.Contains(oCtrl) == false)
            {
                if (oCtrl is CustomizedLogicStep)
                {
                    (oCtrl as CustomizedLogicStep).IsSelect = true;
                }
                else if (oCtrl is CustomizedLogicOutput)
                {
                    (oCtrl as CustomizedLogicOutput).IsSelect = true;
                }
                else if (oCtrl is Line)
                {
                    // Uses bytes 2, 1 and 0 of the value's BitConverter byte form as red, green
                    // and blue, with alpha fixed at 255.
                    byte[] temp = BitConverter.GetBytes(CustomizableLogicForm.m_LineClickRGB);
                    (oCtrl as Line).ChangeColor = Color.FromArgb(255, temp[2], temp[1], temp[0]);
                }
                m_MultiCtrlList.Add(oCtrl);
            }
        }

        public List<Object> getMultiRegisiter()
        {
            // Returns the live list, not a copy, so callers that add or remove items change the
            // selection held here.
            return m_MultiCtrlList;
        }

        public void Unregister(Object oCtrl)
        {
            // Removes the object without clearing its IsSelect flag or restoring its line colour,
            // unlike MultiUnregister.
            m_MultiCtrlList.Remove(oCtrl);
        }

        public void MultiUnregister()
        {
            foreach (Object oCtrl in m_MultiCtrlList)
            {
                if (oCtrl is CustomizedLogicStep)
                {
                    (oCtrl as CustomizedLogicStep).IsSelect = false;
                }
                else if (oCtrl is CustomizedLogicOutput)
                {
                    (oCtrl as CustomizedLogicOutput).IsSelect = false;
                }
                else if (oCtrl is Line)
                {
                    byte[] temp = BitConverter.GetBytes(CustomizableLogicForm.m_LineRGB);
                    (oCtrl as Line).ChangeColor = Color.FromArgb(255, temp[2], temp[1], temp[0]);
                }

            }
            m_MultiCtrlList.Clear();
        }

        #endregion

    }
}
