/*
 * A check box that shows and applies one trial-run instruction bit. Its Enabled property hides the
 * base one: the value set from outside is kept separately and combined with the instruction's mask
 * pattern, so a NotUse instruction ends up disabled. Colours and a bold font follow the Enabled
 * and Checked state whenever either changes. Pair controls form an exclusive group: checking one
 * unchecks the others, and masking a value through one also applies the pairs' masks. The nested
 * name classes hold member names as strings for callers that invoke them by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ALRIRIO
{
	/// <summary>
	/// Base of TrialRun Control
	/// </summary>
    public class TrialRunDriveCheckBox : CheckBox
    {
        /// <summary>
        /// Key used to find this control's mask info in TrialRunDriveItems and its value in the
        /// monitor dictionary.
        /// </summary>
        private string m_strInstructionName = string.Empty;

		/// <summary>
		/// 初期時の前景色(初期化時の Control.ForeColor を格納、バックアップ)
		/// </summary>
        private Color m_crNormalForeColor = Color.Empty;

		/// <summary>
		/// 初期時の背景色(初期化時の Control.BackColor を格納、バックアップ)
		/// </summary>
        private Color m_crNormalBackColor = Color.Empty;

		/// <summary>
		/// Checked = trueの時の前景色
		/// </summary>
        private Color m_crCheckedForeColor = Color.Empty;

		/// <summary>
		/// Checked = trueの時の背景色
		/// </summary>
        private Color m_crCheckedBackColor = Color.Empty;

		/// <summary>
		/// Enabled = false 時の背景色
		/// </summary>
        private Color m_crDisabledBackColor = Color.Empty;

		/// <summary>
		/// Enabled = false かつ Checked = true 時の背景色
		/// </summary>
        private Color m_crDisabledCheckedBackColor = Color.Empty;

		/// <summary>
		/// 内部的に Enabled プロパティを無効にしている場合に false
		/// </summary>
        private bool m_bInternalEnabled = false;

        /// <summary>
        /// The other boxes in the same exclusive group; null means no group.
        /// </summary>
        private TrialRunDriveCheckBox[] m_aoPairControl = null;

        /// <summary>
        /// The bits this instruction sets or clears. The pattern that says how stays NotUse until
        /// setInstructionMaskInfo finds an entry for InstructionName.
        /// </summary>
        private ushort m_usMaskValue = 0x0000;
        private TrialRunDef.MaskPattern m_eMaskPattern = TrialRunDef.MaskPattern.NotUse;

        /// <summary>
        /// Backs CheckedBoldFont. It is read only when the style is updated, so a change shows at
        /// the next Enabled or Checked change.
        /// </summary>
        public bool m_bCheckedBoldFont = false;

        /// <summary>
        /// The font this control created last, kept so it can be disposed when the next one
        /// replaces it.
        /// </summary>
        private Font m_oCreatedFont = null;

        /// <summary>
		/// 本プロパティで取得できる値は上位から「AND (トライアルランを有効にした場合)」の結果
        /// 本プロパティを使ってコントロールの色を設定しない様に注意！
		/// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                // The requested value is kept even while the instruction is NotUse, so it takes
                // effect once a mask is found.
                m_bInternalEnabled = value;
                updateEnabled();
            }
        }
        public bool IsNotUse
        {
            get { return m_eMaskPattern == TrialRunDef.MaskPattern.NotUse; }
        }
        public string InstructionName
        {
            get { return m_strInstructionName; }
            set { m_strInstructionName = value; }
        }
        public Color NormalForeColor
        {
            get { return m_crNormalForeColor; }
            set { m_crNormalForeColor = value; }
        }
        public Color NormalBackColor
        {
            get { return m_crNormalBackColor; }
            set { m_crNormalBackColor = value; }
        }
        public Color CheckedForeColor
        {
            get { return m_crCheckedForeColor; }
            set { m_crCheckedForeColor = value; }
        }
        public Color CheckedBackColor
        {
            get { return m_crCheckedBackColor; }
            set { m_crCheckedBackColor = value; }
        }
        public Color DisabledBackColor
        {
            get { return m_crDisabledBackColor; }
            set { m_crDisabledBackColor = value; }
        }
        public Color DisabledCheckedBackColor
        {
            get { return m_crDisabledCheckedBackColor; }
            set { m_crDisabledCheckedBackColor = value; }
        }
        public bool CheckedBoldFont
        {
            get { return m_bCheckedBoldFont; }
            set { m_bCheckedBoldFont = value; }
        }
        public ushort MaskValue
        {
            get { return m_usMaskValue; }
        }


		/// <summary>
		/// Constructor
		/// </summary>
        public TrialRunDriveCheckBox()
        {
            // Captures the colours the control has at construction as its enabled, unchecked
            // colours.
            m_crNormalForeColor = this.ForeColor;
            m_crNormalBackColor = this.BackColor;
        }

        public void maskInstructionValue(ref ushort usValue)
        {
            // The public overload always masks the pair controls too.
            maskInstructionValue(ref usValue, true);
        }

        /// <summary>
		/// Method of Pair Control
        /// </summary>
        /// <param name="aoPairControl"></param>
        public virtual void setPairControl(TrialRunDriveCheckBox[] aoPairControl)
        {
            m_aoPairControl = aoPairControl;
        }

        /// <summary>
		/// Method of Instruction Mask info
        /// </summary>
        /// <param name="oDriveItems"></param>
        public void setInstructionMaskInfo(TrialRunDriveItems oDriveItems)
        {
            // 引数からマスク情報を取得
            m_eMaskPattern = TrialRunDef.MaskPattern.NotUse;
            // The pattern is reset to NotUse first, so a name not found in oDriveItems disables
            // the control. The previous mask value is left as it was.
            TrialRunDriveItem oItem = null;
            if (oDriveItems.TryGetValue(this.InstructionName, out oItem))
            {
                m_usMaskValue = oItem.InstructionMask;
                m_eMaskPattern = oItem.InstructionMaskPattern;
            }

            updateEnabled();
        }

		/// <summary>
		/// Method of update Checked
		/// </summary>
        /// <param name="oMonitorValue"></param>
        public void updateChecked(Dictionary<string, bool> oMonitorValue)
        {
            // 無効な論理命令は描画を行わない
            if (this.IsNotUse)
            {
                return;
            }

            bool bChecked = false;
            // A name absent from oMonitorValue leaves Checked unchanged.
            if (oMonitorValue.TryGetValue(this.InstructionName, out bChecked))
            {
                // Enabled プロパティを True にしていないと、Check の値を変更しても色が変わらない
                bool bEnabled = this.Enabled;
                if (!this.Enabled)
                {
                    this.Enabled = true;
                }

                this.Checked = bChecked;

                // 元に戻す
                if (this.Enabled != bEnabled)
                {
                    // Setting this.Enabled also overwrites the requested flag, so restoring it
                    // here puts that flag back to the earlier state.
                    this.Enabled = bEnabled;
                }
            }
        }

		/// <summary>
		/// Method of update Control style(ForeColor, BackColor)
		/// </summary>
        protected virtual void updateControlStyle()
        {
            // 関連する値をローカル変数へバックアップ
            Font orgFont = this.Font;

            // ForeColor stays unset while disabled, so a disabled box keeps whatever fore colour
            // it had last.
            Color crForeColor = Color.Empty;
            Color crBackColor = Color.Empty;

            if (this.Enabled)
            {
                crForeColor = this.Checked ? m_crCheckedForeColor : m_crNormalForeColor;
                crBackColor = this.Checked ? m_crCheckedBackColor : m_crNormalBackColor;
            }
            else
            {
                crBackColor = this.Checked ? m_crDisabledCheckedBackColor : m_crDisabledBackColor;
            }

            // 値を反映
            if (crForeColor != Color.Empty)
            {
                this.ForeColor = crForeColor;
            }
            // Empty colours are skipped, so a colour property left unset keeps the control's
            // current colour for that state.
            if (crBackColor != Color.Empty)
            {
                this.BackColor = crBackColor;
            }
            Font oldCreatedFont = m_oCreatedFont;
            // The new font is built from the current one before the previously created font is
            // disposed. Only fonts this method created are disposed here, never the starting font.
            this.Font = new Font(orgFont, this.m_bCheckedBoldFont && this.Checked ? FontStyle.Bold : FontStyle.Regular);
            m_oCreatedFont = this.Font;
            if (oldCreatedFont != null && oldCreatedFont != m_oCreatedFont)
            {
                oldCreatedFont.Dispose();
            }
        }

        private void updateEnabled()
        {
            // 論理命令が無効、または上位(Form) で Enabled が False に
            // 設定された場合は false へ
            base.Enabled = (!this.IsNotUse) && m_bInternalEnabled;
        }

        private void maskInstructionValue(ref ushort usValue, bool bMaskPairControl)
        {
            // 無効の時はマスクしない
            if (!Enabled)
            {
                // When disabled, neither this box nor its pairs change the value.
                return;
            }

            bool bOn = false;
            bool bOff = false;
            // Example with mask 0x0004: under OnOrOff, checked turns 0x0001 into 0x0005 and
            // unchecked turns 0x0005 into 0x0001. Under ForceOff, checked clears the bit and
            // unchecked leaves it. Any other pattern leaves the value alone.
            switch (m_eMaskPattern)
            {
                case TrialRunDef.MaskPattern.OnOrOff:
                    bOn = this.Checked;
                    bOff = !this.Checked;
                    break;
                case TrialRunDef.MaskPattern.ForceOff:
                    bOff = this.Checked;
                    break;
            }

            if (bOn)
            {
                usValue = (ushort)(usValue | m_usMaskValue);
            }

            if (bOff)
            {
                usValue = (ushort)(usValue & ~m_usMaskValue);
            }

            if (m_aoPairControl != null)
            {
                if (bMaskPairControl)
                {
                    foreach (TrialRunDriveCheckBox oControl in m_aoPairControl)
                    {
                        // Pairs are called with false, so they apply only their own mask and do
                        // not call back into this box. Each pair still skips itself when disabled.
                        oControl.maskInstructionValue(ref usValue, false);
                    }
                }
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Colours follow the new Enabled state before handlers see the event.
            updateControlStyle();

            base.OnEnabledChanged(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            updateControlStyle();

            if (m_aoPairControl != null)
            {
                // Only checking a box unchecks its pairs, so the pairs' own CheckedChanged does
                // not cascade further. Base raises the event afterwards, so handlers see the group
                // already updated.
                if (this.Checked)
                {
                    // 外部へは届いていないが、Uncheck してみる
                    foreach (CheckBox oControl in m_aoPairControl)
                    {
                        oControl.Checked = false;
                    }
                }
            }

            base.OnCheckedChanged(e);
        }

		/// <summary>
		/// パブリックメソッド呼び出しを制御する為に必要
		/// </summary>
        public static class InvokeMethodName
        {
            /// <summary>
            /// These strings equal the public member names, so renaming a member means changing its
            /// constant here too.
            /// </summary>
            public const string setInstructionMaskInfo = "setInstructionMaskInfo";
            public const string updateChecked = "updateChecked";
            public const string maskInstructionValue = "maskInstructionValue";
        }

		/// <summary>
		/// プロパティセット呼び出しを制御する為に必要
		/// </summary>
        public static class InvokePropertyName
        {
            public const string Enabled = "Enabled";
        }
    }
}
