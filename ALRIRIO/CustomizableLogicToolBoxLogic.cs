/*
 * Toolbox entry for one logic block, described by a CustomizableLogicStepFunctionChildBlock. The
 * constructor passes the block's tooltip text to the base, keeps the block and shows its image
 * stretched. One target-model test, IsTargetKisyu, decides both whether the item is shown and
 * whether it may be dropped on a canvas. CreateLayoutControl builds the placed control from that
 * same block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// ロジック部品ツールボックスアイテムクラスです。
    /// </summary>
    public class CustomizableLogicToolBoxLogic : CustomizableLogicToolBoxItem
    {
        /// <summary>
        /// ロジック部品情報
        /// </summary>
        private CustomizableLogicStepFunctionChildBlock m_setting;

        /// <summary>
        /// ロジック部品ツールボックスアイテムクラスコンストラクタです。
        /// </summary>
        /// <param name="setting">CustomizableLogicStepFunctionChildBlock</param>
        public CustomizableLogicToolBoxLogic(
            CustomizableLogicStepFunctionChildBlock setting)
            : base( setting.ToolTipText )
        {
            // A null setting already fails on setting.ToolTipText in the base call, so once
            // construction finishes m_setting is never null.
            m_setting = setting;
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            // Any LoadImage call made before m_setting is assigned finds null and does nothing;
            // this call loads the image now that the block is known.
            LoadImage();
        }

        /// <summary>
        /// 可視の切り替えを行います。
        /// </summary>
        /// <param name="kisyuInfo">CustomizableLogicKisyuInfo</param>
        public void SwitchVisible(CustomizableLogicKisyuInfo kisyuInfo)
        {
            // The item is hidden when there is no block or the given model is not one of the
            // block's targets.
            Visible = ( m_setting != null && m_setting.IsTargetKisyu(kisyuInfo) );
        }

        /// <summary>
        /// ドロップ可能かを判定（オーバーライド）します。
        /// </summary>
        /// <param name="canvasControl">CustomizableLogicCanvasControl</param>
        /// <returns></returns>
        public override Boolean CanDrop(
            CustomizableLogicCanvasControl canvasControl)
        {
            // The model check runs only when the base allows the drop; if the base refuses, that
            // refusal is returned as is.
            Boolean bResult = base.CanDrop(canvasControl);

            // ドロップ可能である場合はさらに対象機種の一致の判定
            if ( bResult == true )
            {
                // デフォルトはドロップ不可
                bResult = false;

                // ドロップ可能条件
                // ・部品情報が存在する
                // ・インバータ情報が存在する
                // ・対象機種である
                if ( ( m_setting != null ) &&
                    ( canvasControl.CustomizableLogicForm != null ) &&
                    ( canvasControl.CustomizableLogicForm.InverterInfo != null ) )
                {
                    // A canvas with no form, or a form with no inverter info, yields false.
                    bResult =
                        m_setting.IsTargetKisyu(
                            canvasControl.CustomizableLogicForm.InverterInfo.Kisyu );
                }
            }

            return bResult;
        }

        /// <summary>
        /// レイアウトに設置するコントロールを生成（オーバーライド）します。
        /// </summary>
        /// <param name="canvasControl">CustomizableLogicCanvasControl</param>
        /// <returns></returns>
        public override CustomizableLogicSymbolControl CreateLayoutControl(
            CustomizableLogicCanvasControl canvasControl)
        {
            // 未設定ではありえないのでnullチェックはなし
            CustomizableLogicLogicControl ctrl = 
                new CustomizableLogicLogicControl(m_setting);
            // Each call makes a new control bound to the same block object.
            return ctrl;
        }

        /// <summary>
        /// 画像を読み込み（オーバーライド）ます。
        /// </summary>
        protected override void LoadImage()
        {
            if ( m_setting != null )
            {
                this.Image = m_setting.Image;
            }
        }
    }
}
