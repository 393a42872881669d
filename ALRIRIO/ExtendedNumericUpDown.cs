/*
 * Extends NumericUpDown so that the arrow buttons step Value themselves and then raise UpDown with
 * the direction. Once the box loses focus, every Text assignment is replaced by the text it held
 * at that moment.
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO
{
    class ExtendedNumericUpDown : NumericUpDown
    {
        // アップダウンボタン押下時、発生するイベント
        public event UpDownEventHandler UpDown;

        // アップダウンボタン押下通知イベントハンドラ
        public delegate void UpDownEventHandler(object sender, UpDownEventArgs e);

        // アップダウンボタン押下通知イベント引数定義
        public class UpDownEventArgs : EventArgs
        {
            private readonly bool up;

            internal UpDownEventArgs(bool up)
            {
                this.up = up;
            }

            public bool Up
            {
                get { return up; }
            }
        }

        // アップボタン押下判定オーバーライド
        public override void UpButton()
        {
            // アップダウンイベントの引数を生成
            UpDownEventArgs e = new UpDownEventArgs(true); // アップボタン

            // With no UpDown subscriber this does nothing, because base.UpButton is never called,
            // so the arrow has no effect.
            if (UpDown != null)
            {
                // Cleared so that Text assignments made during the step pass through instead of
                // being replaced by the snapshot.
                _DirectInput = false;
                // NumericUpDown's Value setter throws when the result falls outside
                // Minimum..Maximum; the catch leaves Value unchanged, and UpDown is still raised.
                try
                {
                    this.Value += this.Increment;
                }
                catch
                {
                }
                UpDown(this, e); // イベントを伝達する
            }

        }

        // ダウンボタン押下判定オーバーライド
        public override void DownButton()
        {
            // アップダウンイベントの引数を生成
            UpDownEventArgs e = new UpDownEventArgs(false); // ダウンボタン

            if (UpDown != null)
            {
                _DirectInput = false;
                try
                {
                    this.Value -= this.Increment;
                }
                catch
                {
                }
                UpDown(this, e); // イベントを伝達する
            }
        }

        private bool _DirectInput;
        private string _DummyText = "";
        private bool _LostFocus;

        // テキストプロパティオーバーライド
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // After a focus loss, every assignment writes back the text captured in
                // OnLostFocus, whatever its value, until an arrow press clears the flag.
                if (_DirectInput == true)
                {
                    base.Text = _DummyText;
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            _LostFocus = false;
            base.OnEnter(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            _DirectInput = true;
            _DummyText = base.Text;
            _LostFocus = true;
            base.OnLostFocus(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Restores the snapshot only if OnLostFocus has run since the last OnEnter.
            if (_LostFocus == true)
            {
                base.Text = _DummyText;
                _LostFocus = false;
            }
            base.OnLeave(e);
        }

    }
}
