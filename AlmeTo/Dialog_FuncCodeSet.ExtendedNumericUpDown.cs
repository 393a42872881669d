/*
 * Nested NumericUpDown subclass that lets the owning dialog take over arrow-button steps and lets
 * the edit box show a word in place of the number. UpButton and DownButton raise UpDown first and
 * fall back to NumericUpDown's own step only when no handler marked the event Handled. In decimal
 * mode the Text setter works across two calls: assigning one of the listed keywords only arms a
 * private flag, and the next assignment of any text writes that keyword instead of the text given.
 * The dialog's SetVal depends on this order, assigning the keyword to Text before it assigns
 * Value.
 */
using System;
using System.Windows.Forms;
using ALRIRIO;

namespace AlmeTo
{
    public partial class Dialog_FuncCodeSet : Form
    {
        #region UpDown

        /// <summary>
        /// This is extended NumericUpDown.  This control has this features:
        /// 1. Allow add UpDown event handler.
        /// 2. Allow user select if display hexadecimal number or not.
        /// 3. Allow user input "OFF", "Infinit", "Test", "Auto", "IntDBR", "Decel", "Meas", "Inherit", "Cont.", "On/Off".
        /// </summary>
        public class ExtendedNumericUpDown : NumericUpDown
        {
            #region PrivateField

            /// <summary>
            /// One-shot flags, each armed by assigning its keyword to Text and cleared by the next
            /// assignment, which writes the keyword into the edit box in place of the incoming
            /// text.
            /// </summary>
            private bool off;
            private bool infinit;
            private bool test;
            private bool auto;
            private bool intdbr;
            private bool decel;
            private bool meas;
            private bool inherit;
            private bool cont;
            private bool onoff;

            #endregion

            #region PublicEvent

            /// <summary>
            /// This event is raised, when UpDown happened..
            /// </summary>
            public event UpDownEventHandler UpDown;

            #endregion

            #region PublicMethod

            /// <summary>
            /// This method is called, when UpDown happened.
            /// </summary>
            public override void DownButton()
            {
                // A fresh args object per click starts with Handled false, so one handler's
                // decision never carries over to the next click.
                UpDownEventArgs e = new UpDownEventArgs(false);

                if (UpDown != null) UpDown(this, e);

                // The dialog's handler always sets Handled, so there NumericUpDown's own step by
                // Increment is skipped and the handler's computed step is used instead.
                if (!e.Handled) base.DownButton();
            }

            /// <summary>
            /// This method is called, when UpDown happened.
            /// </summary>
            public override void UpButton()
            {
                // Same flow as DownButton, with the direction flag set to true.
                UpDownEventArgs e = new UpDownEventArgs(true);

                if (UpDown != null) UpDown(this, e);

                if (!e.Handled) base.UpButton();
            }

            #endregion

            #region PublicProperty

            /// <summary>
            /// This property is used to set/get string.
            /// </summary>
            public override string Text
            {
                get
                {
                    // Returns what the edit box shows, which may be a keyword or 0x-prefixed hex
                    // text rather than the number held in Value.
                    return base.Text; 
                }

                set
                {
                    // In hexadecimal mode the incoming text must parse as a base-16 Int32; if it
                    // does not, a warning is shown and the old text stays. Otherwise it is shown
                    // with a 0x prefix, e.g. FF becomes 0xFF.
                    if (this.Hexadecimal)
                    {
                        //数値変換可能かチェック
                        try
                        {
                            System.Convert.ToInt32(value, 16);
                        }
                        catch
                        {
                            Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_OutOfRangeFuncCodeValue);
                            return;
                        }

                        base.Text = "0x" + value;
                    }
                    else 
                    {
                        // A flag armed by an earlier call wins over the incoming value: the
                        // keyword is written, the incoming text is dropped and the flag is
                        // cleared. NumericUpDown assigns Text itself when it reformats its value,
                        // so that reformat is where the keyword replaces the digits.
                        if (off)
                        {
                            base.Text = "OFF";
                            off = false;
                        }
                        else if (infinit)
                        {
                            base.Text = "Infinit";
                            infinit = false;
                        }
                        else if (test)
                        {
                            base.Text = "Test";
                            test = false;
                        }
                        else if (auto)
                        {
                            base.Text = "Auto";
                            auto = false;
                        }
                        else if (intdbr)
                        {
                            base.Text = "IntDBR";
                            intdbr = false;
                        }
                        else if (decel)
                        {
                            base.Text = "Decel";
                            decel = false;
                        }
                        else if (meas)
                        {
                            base.Text = "Meas";
                            meas = false;
                        }
                        else if (inherit)
                        {
                            base.Text = "Inherit";
                            inherit = false;
                        }
                        else if (cont)
                        {
                            base.Text = "Cont.";
                            cont = false;
                        }
                        else if (onoff)
                        {
                            base.Text = "On/Off";
                            onoff = false;
                        }
                        else if (value == "OFF")
                        {
                            // Assigning a keyword changes nothing visible yet; it only arms the
                            // matching flag for the next assignment. Per assignment only the first
                            // armed flag in the chain above is consumed.
                            off = true;
                        }
                        else if (value == "Infinit")
                        {
                            infinit = true;
                        }
                        else if (value == "Test")
                        {
                            test = true;
                        }
                        else if (value == "Auto")
                        {
                            auto = true;
                        }
                        else if (value == "IntDBR")
                        {
                            intdbr = true;
                        }
                        else if (value == "Decel")
                        {
                            decel = true;
                        }
                        else if (value == "Meas")
                        {
                            meas = true;
                        }
                        else if (value == "Inherit")
                        {
                            inherit = true;
                        }
                        else if (value == "Cont.")
                        {
                            cont = true;
                        }
                        else if (value == "On/Off")
                        {
                            onoff = true;
                        }
                        else
                        {
                            // Any other text is shown as given and resets the pending keyword
                            // flags listed here, so a stale keyword cannot replace a later number.
                            base.Text = value;
                            off = false;
                            infinit = false;
                            test = false;
                            auto = false;
                            decel = false;
                            meas= false;
                            inherit = false;
                            cont = false;
                            onoff = false;
                        }
                    }
                }
            }

            #endregion

            #region PublicDelegate

            /// <summary>
            /// This delegate defined UpDown event handler.
            /// </summary>
            public delegate void UpDownEventHandler(object sender, UpDownEventArgs e);

            #endregion

            #region PublicClass

            /// <summary>
            /// This class defines parameter passed to UpDown event handler.
            /// </summary>
            public class UpDownEventArgs : EventArgs
            {
                #region privateField

                /// <summary>
                /// False until a handler sets it; read after the event returns to decide whether
                /// the base step runs.
                /// </summary>
                private bool handled;

                private readonly bool up;

                #endregion

                #region publicInitialization

                /// <summary>
                /// Constructor.
                /// <seealso cref="UpDownEventHandler"/>
                /// </summary>
                /// <param name="up">指定された方向</param>
                internal UpDownEventArgs(bool up)
                {
                    // The direction is fixed at construction and exposed read-only through Up.
                    this.up = up;
                }

                #endregion

                #region publicProperty

                /// <summary>
                /// This property is set true, if this event was handled.
                /// Default is false.
                /// </summary>
                public bool Handled
                {
                    get
                    {
                        return handled;
                    }

                    set
                    {
                        handled = value;
                    }
                }

                /// <summary>
                /// This property indicate UpDown direction.
                /// Up:true, Down:false
                /// </summary>
                public bool Up
                {
                    get
                    {
                        return up;
                    }
                }

                #endregion
            }

            #endregion
        }

        #endregion
    }
}
