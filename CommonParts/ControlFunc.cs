/*
 * Static Windows Forms helpers shared by the dialogs: pausing and resuming redraw, checking
 * modifier keys and mouse buttons, searching parents, children and open forms, reading Tag through
 * reflection, moving focus and selecting text, and checking or swapping control contents. The
 * tree-node searches each pair a public entry point with a private recursive worker that starts
 * counting depth at 1. A depth limit of 0 or less searches the whole tree, and a limit of 1 covers
 * only direct children, or only the immediate parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using CommonParts;

namespace CommonParts
{
    /// <summary>
    /// コントロール操作関数群です。
    /// </summary>
    public static class ControlFunc
    {
        #region Public method

        /// <summary>
        /// 描画を抑止します。
        /// </summary>
        public static void BeginUpdate(Control control)
        {
            // WM_SETREDRAW with 0 stops the control from repainting; every call must be matched by
            // EndUpdate, or the control stays frozen. Reading Handle creates the window handle if
            // it does not exist yet.
            Win32Api.SendMessage(control.Handle, (int)WindowsMessage.WM_SETREDRAW, 0, 0);
        }

        /// <summary>
        /// 描画の抑止を止めます。
        /// </summary>
        public static void EndUpdate(Control control)
        {
            // Turning redraw back on does not repaint by itself, so Refresh follows to redraw
            // everything changed while drawing was paused.
            Win32Api.SendMessage(control.Handle, (int)WindowsMessage.WM_SETREDRAW, 1, 0);
            control.Refresh();
        }

        /// <summary>
        /// 指定したキーが押下されているかを判定します。
        /// </summary>
        public static bool IsModifierKeyDown(Keys eKey)
        {
            // Every bit in eKey must be down, so Keys.Control | Keys.Shift is true only when both
            // keys are held.
            return ((Control.ModifierKeys & eKey) == eKey);
        }

        /// <summary>
        /// 指定したマウスボタンが押下されているかを判定します。
        /// </summary>
        public static bool IsMouseButtonDown(MouseButtons eMouseButton)
        {
            // As with the keys, a combined mask needs every listed button to be held down.
            return ((Control.MouseButtons & eMouseButton) == eMouseButton);
        }

        /// <summary>
        /// <paramref name="control"/> の親コントロールから
        /// <paramref name="TControl"/> 型のコントロールを検索します。
        /// </summary>
        public static TControl FindParentControl<TControl>(Control control) where TControl : Control
        {
            TControl tControl = default(TControl);
            // Returns the nearest ancestor of the type, or null when the chain ends without one;
            // the control itself is never checked.
            if (control.Parent != null)
            {
                if (control.Parent is TControl)
                {
                    tControl = control.Parent as TControl;
                }
                else
                {
                    tControl = ControlFunc.FindParentControl<TControl>(control.Parent);
                }
            }

            return tControl;
        }

        /// <summary>
        /// アクティブコントロールを再帰的に検索する
        /// </summary>
        /// <param name="container">親コンテナ</param>
        /// <param name="target">検索から外すコンテナ</param>
        /// <returns>アクティブコントロール。targetしかなかった場合は、null</returns>
        public static Control FindActiveControl(ContainerControl container, Control target)
        {
            // A043 S コントロールが連続して選択された時のエラー対応
            Control activeControl = null;

            // When nothing in the container is active, this returns null even if target was
            // passed.
            if (container.ActiveControl != null)
            {
                activeControl = container.ActiveControl;

                // コンテナかつ対象コンテナでなければ再起呼出
                if (!Object.ReferenceEquals(activeControl, target) && activeControl is ContainerControl)
                {
                    // Descends only through containers other than target, so target itself can be
                    // returned but nothing inside it is searched.
                    Control temp = ControlFunc.FindActiveControl(activeControl as ContainerControl, target);

                    // 子がアクティブだった場合は子を返す
                    if (temp != null)
                    {
                        activeControl = temp;
                    }
                }
            }

            return activeControl;

            // A043 E コントロールが連続して選択された時のエラー対応
        }

        /// <summary>
        /// 指定したコントロール直下から指定した条件で、あるコントロールを検索します。
        /// </summary>
        /// <remarks>
        /// <typeparamref name="TControl"/> 型の <paramref name="parent" /> の直下コントロールを対象に、
        /// 条件に該当するコントロールをすべて検索します。<br />
        /// 該当するコントロールが見つからなければ空のリストを返します。<br />
        /// より詳しい情報は <see cref="Control.Find()"/> を参照してください。<br />
        /// </remarks>
        public static List<TControl> FindControlList<TControl>(
            Control parent, string strName, bool bFindChildren) where TControl : Control
        {
            List<TControl> controlList = new List<TControl>();
            // Find compares key with each control's Name; bFindChildren true searches all
            // descendants, not only direct children.
            Control[] controls = parent.Controls.Find(strName, bFindChildren);
            if (controls != null)
            {
                foreach (Control control in controls)
                {
                    if (control is TControl)
                    {
                        // Controls with the matching name but another type are skipped, so the
                        // list can be shorter than the Find result.
                        controlList.Add(control as TControl);
                    }
                }
            }

            return controlList;
        }

        /// <summary>
        /// 指定したコントロール直下から指定した条件で、あるコントロールを検索します。
        /// </summary>
        /// <remarks>
        /// <typeparamref name="TControl"/> 型の <paramref name="parent" /> の直下コントロールを対象に、
        /// 条件に該当する最初のコントロールを返します。<br />
        /// 該当するコントロールが見つからなければ null を返します。<br />
        /// より詳しい情報は <see cref="Control.Find()"/> を参照してください。<br />
        /// </remarks>
        public static TControl FindControl<TControl>(
            Control parent, string strName, bool bFindChildren) where TControl : Control
        {
            TControl findControl = default(TControl);
            List<TControl> findControlList = ControlFunc.FindControlList<TControl>(parent, strName, bFindChildren);
            // The first match in Find's order is returned; more controls with the same name and
            // type are ignored.
            if (findControlList != null && findControlList.Count >= 1)
            {
                findControl = findControlList[0];
            }

            return findControl;
        }

        /// <summary>
        /// 表示中のウィンドウを取得します。
        /// </summary>
        public static List<TForm> GetOpenFormList<TForm>() where TForm : Form
        {
            List<TForm> formList = new List<TForm>();
            // Application.OpenForms holds the application's open forms, and subclasses of TForm
            // are included.
            foreach (Form form in Application.OpenForms)
            {
                if (form is TForm)
                {
                    formList.Add(form as TForm);
                }
            }

            return formList;
        }

        /// <summary>
        /// Tag プロパティを取得します。
        /// </summary>
        /// <remarks>
        /// Tag プロパティを持たないオブジェクトの場合、<paramref name="tdefault"/> を返します。<br />
        /// </remarks>
        public static TTag GetTag<TTag>(object objTarget, TTag tdefault)
        {
            TTag tTag = tdefault;
            try
            {
                // The property is looked up by name on the runtime type, so any object with a
                // public Tag property works, not only controls.
                object objTag = objTarget.GetType().InvokeMember(
                    "Tag", BindingFlags.GetProperty, null, objTarget, new object[] { });
                // A Tag of another type, or a null Tag, leaves the default in place.
                if (objTag is TTag)
                {
                    tTag = (TTag)objTag;
                }
            }
            catch (Exception /* e */)
            {
            }

            // A missing Tag property or a failing getter throws inside the try, so the caller gets
            // tdefault instead of an exception.
            return tTag;
        }

        /// <summary>
        /// Tag プロパティを取得します。
        /// </summary>
        /// <remarks>
        /// Tag プロパティを持たないオブジェクトの場合、default を返します。<br />
        /// </remarks>
        public static TTag GetTag<TTag>(object control)
        {
            // For reference types the default is null, and for int it is 0, so a stored 0 cannot
            // be told apart from a missing Tag.
            return ControlFunc.GetTag<TTag>(control, default(TTag));
        }

        public static Rectangle GetRectangle(Control control)
        {
            // Location is relative to the parent's client area, so the rectangle is in parent
            // coordinates and not screen coordinates.
            return new Rectangle(control.Location, control.Size);
        }

        public static void Focus(params Control[] controls)
        {
            foreach (Control control in controls)
            {
                // Only the first visible and enabled control in array order gets focus; if none
                // qualifies, focus does not move.
                if (control.Visible && control.Enabled)
                {
                    control.Focus();
                    break;
                }
            }
        }
        /// <summary>
        /// フォーカス移動（全選択）
        /// </summary>
        /// <param name="textBox"></param>
        public static void SetFocus(TextBoxBase textBox)
        {
            textBox.Focus();
            // Selecting all text after focusing lets the user overwrite a rejected value at once.
            textBox.SelectAll();
        }

        /// <summary>
        /// フォーカス移動（全選択）
        /// </summary>
        /// <param name="textBox"></param>
        public static void SetFocus(NumericUpDown numericUpDown)
        {
            numericUpDown.Focus();
            // NumericUpDown has no SelectAll, so the whole displayed text is selected by length.
            numericUpDown.Select(0, numericUpDown.Text.Length);
        }

        /// <summary>
        /// <paramref name="tvnParent"/> 配下の <typeparamref name="TTreeNode"/> 型のノードから、
        /// テキストが <paramref name="strText"/> に一致する最初のノードを再帰的に検索します。<br />
        /// </summary>
        /// <param name="tvnParent">検索の起点のノード</param>
        /// <param name="strText">検索するテキスト</param>
        /// <param name="nFindDepth">
        /// 子ノードの探索を打ち切る深さ。<br />
        /// 1 以下を指定した場合、全ての子ノードが探索対象になります。
        /// </param>
        /// <param name="bypass">
        /// 探索対象から除外したい <see cref="TreeNode"/> (サブクラス含む) のオブジェクト
        /// </param>
        /// <returns>
        /// テキストが <paramref name="strText"/> に一致する最初のノード。<br />
        /// そのようなノードが見つからなかった場合 null
        /// </returns>
        public static TTreeNode FindNodeByText<TTreeNode>(
            TreeNode tvnParent, string strText, int nFindDepth, TTreeNode bypass) where TTreeNode : TreeNode
        {
            // Starts the recursion at depth 1, which is the parent's direct children.
            return ControlFunc.FindNodeByText<TTreeNode>(tvnParent, strText, nFindDepth, bypass, 1);
        }

        /// <summary>
        /// <paramref name="tvnThis"/> 配下の <see cref="TreeNode"/> (継承クラスを含みます)
        /// から、<typeparamref name="TTreeNode"/> 型のノードを再帰的に検索します。<br />
        /// </summary>
        /// <param name="tvnThis">検索の起点のノード</param>
        /// <param name="nFindDepth">
        /// 子ノードの探索を打ち切る深さ。<br />
        /// 1 以下を指定した場合、全ての子ノードが探索対象になります。
        /// </param>
        /// <returns>
        /// <paramref name="tvnThis"/> の配下のノードから検索した、
        /// <typeparamref name="TTreeNode"/> 型のノードのリスト。<br />
        /// 配下にそのようなノードが存在しなければ空のリストを返します。
        /// </returns>
        public static List<TTreeNode> GetChildNodeList<TTreeNode>(TreeNode tvnThis, int nFindDepth) where TTreeNode : TreeNode
        {
            List<TTreeNode> nodeList = new List<TTreeNode>();
            // The list is shared by reference through the recursion, and each level appends to it
            // in pre-order.
            ControlFunc.GetChildNodeList<TTreeNode>(ref nodeList, tvnThis, nFindDepth, 1);

            return nodeList;
        }

        /// <summary>
        /// <paramref name="tvnThis"/> の親の <see cref="TreeNode"/> (継承クラスを含みます)
        /// から、<typeparamref name="TTreeNode"/> 型のノードを再帰的に検索します。<br />
        /// </summary>
        /// <param name="tvnThis">検索の起点のノード</param>
        /// <param name="nFindDepth">
        /// 親ノードの探索を打ち切る深さ。<br />
        /// 1 以下を指定した場合、全ての親ノードが探索対象になります。
        /// </param>
        /// <returns>
        /// <paramref name="tvnThis"/> の親のノードから検索した、
        /// <typeparamref name="TTreeNode"/> 型のノードのリスト。<br />
        /// 親にそのようなノードが存在しなければ空のリストを返します。
        /// </returns>
        public static List<TTreeNode> GetParentNodeList<TTreeNode>(TreeNode tvnThis, int nFindDepth) where TTreeNode : TreeNode
        {
            List<TTreeNode> nodeList = new List<TTreeNode>();
            // Results run from the nearest parent outward; for example, with depth 2 at most the
            // parent and grandparent are collected.
            ControlFunc.GetParentNodeList<TTreeNode>(ref nodeList, tvnThis, nFindDepth, 1);

            return nodeList;
        }

        /// <summary>
        /// 指定した <see cref="ListControl"/> に、１つ以上の項目が選択されているか判定します。
        /// </summary>
        public static bool IsSelected(ListControl listControl)
        {
            // SelectedIndex is -1 when nothing is selected, so this is true exactly when an item
            // is selected.
            return (listControl.SelectedIndex >= 0);
        }

        /// <summary>
        /// 指定した <paramref name="comboBox"/> の <see cref="ComboBox.SelectedIndex"/> プロパティに、
        /// アイテムコレクションの範囲内であれば <paramref name="nSelectedIndex"/> を設定する。
        /// </summary>
        /// <param name="comboBox">選択するコンボボックス</param>
        /// <param name="nSelectedIndex">選択するインデックス</param>
        /// <returns>選択に成功した場合 true, それ以外の場合 false</returns>
        public static bool SelectItemSafety(ComboBox comboBox, int nSelectedIndex)
        {
            // An index at or beyond Items.Count is not applied, so the current selection stays as
            // it is.
            if (nSelectedIndex < comboBox.Items.Count)
            {
                comboBox.SelectedIndex = nSelectedIndex;
            }

            // C505 テスト仕様書記載修正のため処理修正 S
            return (comboBox.SelectedIndex >= nSelectedIndex);
            // C505 テスト仕様書記載修正のため処理修正 E
        }

        /// <summary>
        /// <see cref="Control.Text"/> プロパティの文字列長を判定します。
        /// </summary>
        public static bool IsInnerLength(TextBoxBase textBox)
        {
            // The limit is the text box's own MaxLength, so this check and the length message use
            // the same number.
            return CommonFunc.IsInnerLength(textBox.Text, textBox.MaxLength);
        }

        public static bool SwapImage(PictureBox pictureBox, Image newImage)
        {
            bool bResult = false;

            try
            {
                // The old image is saved first so that it can be released only after the
                // PictureBox stops using it.
                Image oldImage = pictureBox.Image;
                pictureBox.Image = newImage;

                if (oldImage != null)
                {
                    // Dispose releases the old image's GDI resources; callers must not keep using
                    // the previous image after a swap.
                    oldImage.Dispose();
                    oldImage = null;
                }

                bResult = true;
            }
            catch (Exception /* e */)
            {
            }

            return bResult;
        }

        #endregion

        #region Private method

        /// <summary>
        /// <paramref name="tvnParent"/> 配下の <typeparamref name="TTreeNode"/> 型のノードから、
        /// テキストが <paramref name="strText"/> に一致する最初のノードを再帰的に検索します。<br />
        /// </summary>
        /// <param name="tvnParent">検索の起点のノード</param>
        /// <param name="strText">検索するテキスト</param>
        /// <param name="nFindDepth">
        /// 子ノードの探索を打ち切る深さ。<br />
        /// 1 以下を指定した場合、全ての子ノードが探索対象になります。
        /// </param>
        /// <param name="bypass">
        /// 探索対象から除外したい <see cref="TreeNode"/> (サブクラス含む) のオブジェクト
        /// </param>
        /// <param name="nNowDepth">
        /// 探索している現在の深さ
        /// </param>
        /// <returns>
        /// テキストが <paramref name="strText"/> に一致する最初のノード。<br />
        /// そのようなノードが見つからなかった場合 null
        /// </returns>
        private static TTreeNode FindNodeByText<TTreeNode>(
            TreeNode tvnParent, string strText, int nFindDepth, TTreeNode bypass, int nNowDepth) where TTreeNode : TreeNode
        {
            TTreeNode findNode = default(TTreeNode);
            // With nFindDepth 2, the parent's children are depth 1 and their children depth 2,
            // while the depth-3 call returns null at once.
            if (nFindDepth <= 0 || nNowDepth <= nFindDepth)
            {
                foreach (TreeNode childNode in tvnParent.Nodes)
                {
                    // A match is returned without searching its children, so the first match in
                    // depth-first pre-order wins.
                    if (childNode is TTreeNode && childNode != bypass && childNode.Text == strText)
                    {
                        findNode = childNode as TTreeNode;
                    }
                    else
                    {
                        // A bypassed node is skipped as a result, but its children are still
                        // searched.
                        findNode = ControlFunc.FindNodeByText<TTreeNode>(
                            childNode, strText, nFindDepth, bypass, nNowDepth + 1);
                    }

                    // Stops at the first hit, so later siblings are never looked at.
                    if (findNode != null)
                    {
                        break;
                    }
                }
            }

            return findNode;
        }

        /// <summary>
        /// <paramref name="tvnThis"/> 配下の <see cref="TreeNode"/> (継承クラスを含みます)
        /// から、<typeparamref name="TTreeNode"/> 型のノードを再帰的に検索します。<br />
        /// </summary>
        /// <param name="nodeList">
        /// 検索の結果得られたノードを追加するリスト
        /// </param>
        /// <param name="tvnThis">検索の起点のノード</param>
        /// <param name="nFindDepth">
        /// 子ノードの探索を打ち切る深さ。<br />
        /// 1 以下を指定した場合、全ての子ノードが探索対象になります。
        /// </param>
        /// <param name="nNowDepth">
        /// 探索している現在の深さ
        /// </param>
        private static void GetChildNodeList<TTreeNode>(
            ref List<TTreeNode> nodeList, TreeNode tvnThis, int nFindDepth, int nNowDepth) where TTreeNode : TreeNode
        {
            // Nodes that are not TTreeNode are not added but are still descended into, so matches
            // below them are found.
            if (nFindDepth <= 0 || nNowDepth <= nFindDepth)
            {
                foreach (TreeNode childNode in tvnThis.Nodes)
                {
                    if (childNode is TTreeNode)
                    {
                        nodeList.Add(childNode as TTreeNode);
                    }
                    // Recursion happens right after each child is added, so the list is in
                    // depth-first pre-order.
                    ControlFunc.GetChildNodeList(ref nodeList, childNode, nFindDepth, nNowDepth + 1);
                }
            }
        }

        /// <summary>
        /// <paramref name="tvnThis"/> の親の <see cref="TreeNode"/> (継承クラスを含みます)
        /// から、<typeparamref name="TTreeNode"/> 型のノードを再帰的に検索します。<br />
        /// </summary>
        /// <param name="nodeList">
        /// 検索の結果得られたノードを追加するリスト
        /// </param>
        /// <param name="tvnThis">検索の起点のノード</param>
        /// <param name="nFindDepth">
        /// 親ノードの探索を打ち切る深さ。<br />
        /// 1 以下を指定した場合、全ての親ノードが探索対象になります。
        /// </param>
        /// <param name="nNowDepth">
        /// 探索している現在の深さ
        /// </param>
        private static void GetParentNodeList<TTreeNode>(
            ref List<TTreeNode> nodeList, TreeNode tvnThis, int nFindDepth, int nNowDepth) where TTreeNode : TreeNode
        {
            // A limit of 1 collects only the immediate parent, and 0 or less climbs to the root.
            if (nFindDepth <= 0 || nNowDepth <= nFindDepth)
            {
                if (tvnThis.Parent != null)
                {
                    if (tvnThis.Parent is TTreeNode)
                    {
                        nodeList.Add(tvnThis.Parent as TTreeNode);
                    }
                    // Parents of other types are skipped but still climbed through, so higher
                    // matching ancestors are found.
                    ControlFunc.GetParentNodeList(ref nodeList, tvnThis.Parent, nFindDepth, nNowDepth + 1);
                }
            }
        }

        #endregion
    }
}
