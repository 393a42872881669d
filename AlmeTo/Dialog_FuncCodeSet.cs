/*
 * Modal editor for one function-code value taken from the current grid row. The cell constructor
 * reads the range from columns 8 and 9, where a keyword such as OFF or Inherit at one end,
 * together with cancel_flg, marks that end as a sentinel: 32767 for the top, 0 for the bottom.
 * SetVal loads the cell text, turning accepted keywords into those sentinels; each arrow click is
 * stepped by Get_Haba's width and clamped; the OK button range-checks, turns sentinels back into
 * keywords in retVal, sets nowValue and closes. Callers read GetValue and GetFuncCodeSetData after
 * OK. The static getHaba overloads reach the step tables without showing the dialog.
 */
using System;
using System.Windows.Forms;
using ALRIRIO;

namespace AlmeTo
{
    public partial class Dialog_FuncCodeSet : Form
    {
        /// <summary>
        /// Grid cell being edited; stored only when the constructor got a non-null cell, and
        /// CheckDecimal dereferences it, so GetValue needs a dialog built with a cell.
        /// </summary>
        DataGridViewTextBoxCell tc;
        /// <summary>
        /// Accepted range for the value, read from the current row's columns 8 and 9. The spin
        /// box's own Minimum and Maximum are widened, so these fields, not the control, enforce the
        /// range in the OK check and in the arrow handler. Both stay 0 when no cell was given.
        /// </summary>
        decimal maxVal;
        decimal minVal;
        /// <summary>
        /// Text result built by the OK button: a keyword, "999", "0" or the spin box value; null
        /// until OK succeeds.
        /// </summary>
        string retVal;

        bool hex_flg;                                   //16進数表示かどうか
        /// <summary>
        /// Chooses which keywords stand for the sentinel values 32767 and 0. The constructor tests
        /// it with bitwise AND masks, while the OK handler and SetVal compare it with exact values.
        /// </summary>
        byte cancel_flg;                                //表示上、"OFF"、"Auto"、"Inherit"、"Cont."、"On/Off"等を表示させる必要がある場合の識別
        /// <summary>
        /// Numeric result set by the OK button; 32767 or 0 when a keyword was chosen.
        /// </summary>
        double nowValue;				            　　//決定されたファンクションコードの値
        /// <summary>
        /// Passed to Get_Haba as the type code; only its low byte selects the step width.
        /// </summary>
        ushort wInvZokusei;                             //インバータ属性
        /// <summary>
        /// Passed to Get_Haba; MEGA types 22 and 37 switch their step at 7200.
        /// </summary>
        double dblMaxFrequency;                         //インバータの最大周波数
        int nInitSetVal;                                //初期設定値
        double dblCapacity;                             //インバータ容量

        /// <summary>
        /// Selects Get_Haba_VG7 when true and Get_Haba_MEGA otherwise.
        /// </summary>
        bool isVG7;


        /// <summary>
        /// nowValue as set by the OK button; 0 if the dialog closed any other way.
        /// </summary>
        public double GetFuncCodeSetData
        {
            get { return nowValue; }
        }

        /// <summary>
        /// Direct pass-through to the spin box; NumericUpDown throws ArgumentOutOfRangeException
        /// for a value outside its Minimum and Maximum, which the cell constructor sets to
        /// ±4294967295.
        /// </summary>
        public decimal ValueSpinBox
        {
            get
            {
                return FuncCodeSet_SpinBox.Value;
            }
            
            set
            {
                FuncCodeSet_SpinBox.Value = value;
            }
        }

        /// <summary>
        /// Reformats retVal to the spin box's decimal places and stores the result back, e.g. "1.5"
        /// with two places becomes "1.50"; keyword text that does not parse as a number comes back
        /// unchanged. Before OK, retVal is null and so is the result.
        /// </summary>
        public string GetValue
        {
            get
            {
                this.retVal = this.CheckDecimal(this.retVal);

                return this.retVal;
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Dialog_FuncCodeSet()
        {
            // Builds the form without any cell data: limits stay 0, tc stays null and the UpDown
            // handler is not attached. The static getHaba uses this constructor only to reach the
            // instance Get_Haba.
            this.InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            this.hex_flg = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cell">セル</param>
        /// <param name="h_flg">16進数表示かどうか</param>
        /// <param name="ma_flg">リミットなし判定フラグ</param>
        /// <param name="tmpKeta">小数点表示桁数</param>
        /// <param name="tmpwInvZokusei">インバータ属性</param>
        /// <param name="tmpdblMaxFrequency">インバータの最大周波数</param>
        /// <param name="tmpnInitSetVal">初期値</param>
        /// <param name="tmpdblCapacity">インバータ容量</param>
        /// <param name="isVG7">VG7かどうか</param>
        public Dialog_FuncCodeSet( DataGridViewTextBoxCell cell, bool h_flg, byte ma_flg, int tmpKeta,
                                    ushort tmpwInvZokusei, double tmpdblMaxFrequency, int tmpnInitSetVal, double tmpdblCapacity, bool isVG7 )
        {
            // Must run first, since every later step touches FuncCodeSet_SpinBox, which
            // InitializeComponent creates.
            this.InitializeComponent();

            this.hex_flg = h_flg;
            this.cancel_flg = ma_flg;
            this.nowValue = 0;
            this.wInvZokusei = tmpwInvZokusei;
            this.dblMaxFrequency = tmpdblMaxFrequency;
            this.nInitSetVal = tmpnInitSetVal;
            this.dblCapacity = tmpdblCapacity;
            this.isVG7 = isVG7;

            // Added before the null-cell check, so it is registered even when no cell is given.
            this.FuncCodeSet_SpinBox.Accelerations.Add(new NumericUpDownAcceleration(5, FuncCodeSet_SpinBox.Increment * 2));

            // With no cell the dialog keeps limits of 0 and the designer's spin box settings,
            // stores no cell and leaves UpDown unsubscribed, so the arrows use NumericUpDown's own
            // stepping.
            if( cell == null )
            {
                return;
            }

            // Decimal places come from the caller here; SetVal later replaces them with the digit
            // count of the text it loads.
            this.FuncCodeSet_SpinBox.DecimalPlaces = tmpKeta;

            // The row is the grid's current cell row, not necessarily the passed cell's own row.
            // Column 8 holds the minimum, column 9 the maximum and column 1 the code shown in
            // label_Code.
            int row = cell.DataGridView.CurrentCell.RowIndex;

            // In hex mode both limits are base-16 text, e.g. "FF" gives 255; Convert.ToInt32
            // throws FormatException on text that is not hex, such as a keyword.
            if( this.hex_flg == true )
            {
                this.FuncCodeSet_SpinBox.Hexadecimal = true;
                int tmp = Convert.ToInt32( cell.DataGridView.Rows[row].Cells[8].Value.ToString(), 16 );
                this.minVal = tmp;
                tmp = Convert.ToInt32( cell.DataGridView.Rows[row].Cells[9].Value.ToString(), 16 );
                this.maxVal = tmp;
                // The control's bounds are set wide so that typing or stepping never hits them;
                // the real limits are minVal and maxVal.
                this.FuncCodeSet_SpinBox.Maximum = 4294967295;
                this.FuncCodeSet_SpinBox.Minimum = -4294967295;
            }
            else
            {
                // A keyword in the maximum column together with a matching bit in cancel_flg means
                // the top of the range is the sentinel 32767. The tests are bitwise, so masks that
                // are not single bits match several flags: cancel_flg 1 with "OFF" passes through
                // cancel_flg & 5 = 1. Example: maximum "OFF" with cancel_flg 4 gives minVal from
                // column 8 and maxVal 32767.
                if (((cell.DataGridView.Rows[row].Cells[9].Value.ToString() == "OFF") && ((cancel_flg & 4) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[9].Value.ToString() == "OFF") && ((cancel_flg & 5) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[9].Value.ToString() == "Infinit") && ((cancel_flg & 7) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[9].Value.ToString() == "Test") && ((cancel_flg & 8) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[9].Value.ToString() == "Auto") && ((cancel_flg & 16) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[9].Value.ToString() == "OFF") && ((cancel_flg & 17) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[9].Value.ToString() == "OFF") && ((cancel_flg & 18) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[9].Value.ToString() == "OFF") && ((cancel_flg & 19) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[9].Value.ToString() == "Inherit") && ((cancel_flg & 21) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[9].Value.ToString() == "Auto") && ((cancel_flg & 22) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[9].Value.ToString() == "Cont.") && ((cancel_flg & 23) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[9].Value.ToString() == "On/Off") && ((cancel_flg & 24) != 0)))
                {
                    decimal tmpMin;
                    // The minimum may itself be a keyword; TryParse then falls back to 0, so both
                    // ends can be keywords at once.
                    this.minVal = decimal.TryParse( cell.DataGridView.Rows[row].Cells[8].Value.ToString(), out tmpMin ) ? tmpMin : decimal.Parse( "0" );
                    // 32767 is the upper sentinel that the OK handler turns back into the keyword.
                    this.maxVal = decimal.Parse( "32767" );
                }
                else if (((cell.DataGridView.Rows[row].Cells[8].Value.ToString() == "OFF") && ((cancel_flg & 6) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[8].Value.ToString() == "OFF") && ((cancel_flg & 7) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[8].Value.ToString() == "OFF") && ((cancel_flg & 8) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[8].Value.ToString() == "Inherit") && ((cancel_flg & 9) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[8].Value.ToString() == "Inherit") && ((cancel_flg & 16) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[8].Value.ToString() == "Inherit") && ((cancel_flg & 17) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[8].Value.ToString() == "IntDBR") && ((cancel_flg & 18) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[8].Value.ToString() == "Decel") && ((cancel_flg & 19) != 0))
                    || ((cell.DataGridView.Rows[row].Cells[8].Value.ToString() == "Meas") && ((cancel_flg & 20) != 0)))
                {
                    // A keyword in the minimum column means the bottom of the range is the
                    // sentinel 0. Column 9 must hold a number on this path, or decimal.Parse
                    // throws FormatException.
                    this.minVal = decimal.Parse( "0" );
                    this.maxVal = decimal.Parse( cell.DataGridView.Rows[row].Cells[9].Value.ToString() );
                }
                else
                {
                    // Plain numeric limits; decimal.Parse uses the current culture, so the cell
                    // text must use its decimal separator.
                    this.minVal = decimal.Parse( cell.DataGridView.Rows[row].Cells[8].Value.ToString() );
                    this.maxVal = decimal.Parse( cell.DataGridView.Rows[row].Cells[9].Value.ToString() );
                }

                this.FuncCodeSet_SpinBox.Maximum = 4294967295;
                this.FuncCodeSet_SpinBox.Minimum = -4294967295;
            }

            // Shows the row's column 1 text as the code being edited.
            this.label_Code.Text = cell.DataGridView.Rows[row].Cells[1].Value.ToString();
            this.tc = cell;

            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // Subscribed last and only when a cell was given, so every arrow click is routed
            // through FuncCodeSet_SpinBox_UpDown, which steps by the Get_Haba width and clamps to
            // minVal and maxVal.
            this.FuncCodeSet_SpinBox.UpDown += new ExtendedNumericUpDown.UpDownEventHandler( this.FuncCodeSet_SpinBox_UpDown );
        }

        /// <summary>
        /// 「OK」ボタンクリックイベント
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">イベント</param>
        private void button_OK_Click( object sender, EventArgs e )
        {
            // Range failures are collected first and reported together, so nothing is stored when
            // either one is set.
            bool bMin = false;
            bool bMax = false;

            //判定　−　OFFの場合
            if (FuncCodeSet_SpinBox.Value == 32767 && cancel_flg != 0)
            {
                //設定値の決定
                switch (cancel_flg)
                {
                    // A value of 32767 is the upper sentinel. Each case sets retVal to its text,
                    // nowValue to 32767 and DialogResult to OK, then returns before any range
                    // check. Flags 1 and 3 return the text "999" instead of a keyword.
                    case 1:
                    case 3:
                        this.retVal = "999";
                        this.nowValue = 32767;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    // Flags 4, 5, 11, 12 and 13 show the upper sentinel as OFF; 5, 11, 12 and 13
                    // also have a lower keyword in the zero switch below.
                    case 4:
                    case 5:
                    case 11:
                    case 12:
                    case 13:
                        this.retVal = "OFF";
                        this.nowValue = 32767;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    // Flags 7 and 8 map 32767 to Infinit and Test, and 0 to OFF in the zero
                    // switch, e.g. flag 7 gives "Infinit" for 32767 and "OFF" for 0.
                    case 7:
                        this.retVal = "Infinit";
                        this.nowValue = 32767;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    case 8:
                        this.retVal = "Test";
                        this.nowValue = 32767;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    // Flag 10 maps 32767 to Auto and 0 to Inherit; flag 16 has only the Auto
                    // sentinel.
                    case 10:
                    case 16:
                        this.retVal = "Auto";
                        this.nowValue = 32767;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    case 15:
                        this.retVal = "Inherit";
                        this.nowValue = 32767;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    case 17:
                        this.retVal = "Cont.";
                        this.nowValue = 32767;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    case 18:
                        this.retVal = "On/Off";
                        this.nowValue = 32767;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    // Flags without an upper keyword fall through, so 32767 is then checked
                    // against maxVal like any other number.
                    default:
                        break;
                }
            }
            // A value of 0 is the lower sentinel; flags 2, 3 and 5 keep the text "0", the others
            // map it to a keyword. Each case returns before the range checks, so 0 is accepted
            // even when minVal is above it.
            if( FuncCodeSet_SpinBox.Value == 0 && cancel_flg != 0 )
            {
                //設定値の決定
                switch( cancel_flg )
                {
                    case 2:
                    case 3:
                    case 5:
                        this.retVal = "0";
						this.nowValue = 0;
						this.DialogResult = DialogResult.OK;
						this.Close();
                        return;
                    case 6:
                    case 7:
                    case 8:
                        this.retVal = "OFF";
						this.nowValue = 0;
						this.DialogResult = DialogResult.OK;
						this.Close();
                        return;
                    // Flags 9, 10 and 11 show the lower sentinel as Inherit.
                    case 9:
                    case 10:
                    case 11:
                        this.retVal = "Inherit";
						this.nowValue = 0;
						this.DialogResult = DialogResult.OK;
						this.Close();
                        return;
                    // Flags 12, 13 and 14 each have their own lower keyword: IntDBR, Decel and
                    // Meas.
                    case 12:
                        this.retVal = "IntDBR";
						this.nowValue = 0;
						this.DialogResult = DialogResult.OK;
						this.Close();
                        return;
                    case 13:
                        this.retVal = "Decel";
						this.nowValue = 0;
						this.DialogResult = DialogResult.OK;
						this.Close();
                        return;
                    case 14:
                        this.retVal = "Meas";
						this.nowValue = 0;
						this.DialogResult = DialogResult.OK;
						this.Close();
                        return;
                    // Other flags fall through and 0 is range-checked normally.
                    default:
                        break;
                }
            }

            //判定　−　上限値のチェック
            if ( cancel_flg != 0 )                                                	//リミットなし有り
            {
                // For flags 1 and 3 the value 999 is allowed even above maxVal, and any value
                // above 999 is rejected. Example with maxVal 500: 999 passes all three tests, 600
                // fails the first and 1000 fails the second.
                if( cancel_flg == 1 || cancel_flg == 3 )
                {
                    //最大値が設定された設定値より大きく、かつ、最大値が999より大きい場合のみワーニングを出す。
                    //但し、999が特例値のため、例外扱い
                    if ( maxVal < decimal.Parse(FuncCodeSet_SpinBox.Value.ToString()) && decimal.Parse(FuncCodeSet_SpinBox.Value.ToString()) < 999 ) // 最大値が999より小さく
                    {
                        bMax = true;
                    }
                    if ( decimal.Parse(FuncCodeSet_SpinBox.Value.ToString()) > 999 ) // 最大値が999より大きく
                    {
                        bMax = true;
                    }
                    if ( maxVal < decimal.Parse(FuncCodeSet_SpinBox.Value.ToString()) && decimal.Parse(FuncCodeSet_SpinBox.Value.ToString()) != 999 ) // 最大値が設定された設定値より大きく、且つ、設定値が999じゃない
                    {
                        bMax = true;
                    }

                }
                else
                {
                    //最大値が設定された設定値より小さい場合にワーニングを出す。
                    if ( maxVal < decimal.Parse(FuncCodeSet_SpinBox.Value.ToString()) )
                    {
                        // Every other nonzero flag uses a plain upper bound.
                        bMax = true;
                    }
                }
            }
            else
            {
                //最大値が設定された設定値より小さい場合にワーニングを出す。
                if ( maxVal < decimal.Parse(FuncCodeSet_SpinBox.Value.ToString()) )
                {
                    // With no keywords, anything above maxVal fails.
                    bMax = true;
                }
            }

            //判定　−　下限値のチェック
            if( cancel_flg != 0 && cancel_flg != 1 && cancel_flg != 4 &&
                cancel_flg != 15 && cancel_flg != 16 && cancel_flg != 17 &&
                cancel_flg != 18 )               //リミットなし有り
            {
                //最小値が0より大きいときは、最小値と設定値を比較。設定値が最小値より小さい、且つ、設定値が０以外の場合、ワーニングを出す。
                if (new decimal(0) < decimal.Parse(FuncCodeSet_SpinBox.Value.ToString()) && FuncCodeSet_SpinBox.Value < minVal)
                {
                    // This lower check applies to flags other than 0, 1, 4, 15, 16, 17 and 18. A
                    // positive value below minVal fails here.
                    bMin = true;
                }

                //設定値が0以下、且つ、設定値が最小値より小さく、且つ、設定値が0以外の場合にワーニングを出す。
                if ((FuncCodeSet_SpinBox.Value < minVal) && (FuncCodeSet_SpinBox.Value != 0))
                {
                    // Zero is exempt because it is the lower sentinel for these flags; with minVal
                    // 5, the values 3 and -1 fail while 0 passes.
                    bMin = true;
                }
            }
            else
            {
                //最小値と設定値を比較し、設定値が最小値より小さい場合にワーニングを出す。
                if( FuncCodeSet_SpinBox.Value < minVal )
                {
                    // For flag 0 and flags 1, 4, 15, 16, 17 and 18, every value below minVal
                    // fails, 0 included.
                    bMin = true;
                }
            }

            //判定　−　上下限判定
            if (bMin || bMax)
            {

                // Returns with the dialog still open and retVal and nowValue unchanged, so the
                // user can correct the value.
                Common.dispWarning( ALRIRIO.Properties.Resources.WarnMsg_OutOfRangeFuncCodeValue );

                return;
            }


            //値を求める
            if( cancel_flg != 0 )
            {
                if( cancel_flg == 1 || cancel_flg == 3 || cancel_flg == 4 || cancel_flg == 5 ||
                    cancel_flg == 7 || cancel_flg == 8 || cancel_flg == 10 || cancel_flg == 11 ||
                    cancel_flg == 12 || cancel_flg == 13 || cancel_flg == 15 || cancel_flg == 16 ||
                    cancel_flg == 17 || cancel_flg == 18 )
                {
                    //値の決定
                    if( double.Parse( FuncCodeSet_SpinBox.Value.ToString() ) == 999 )
                    {
                        // For flags that have an upper sentinel, a typed 999 is stored as 32767,
                        // while retVal below still gets "999".
                        this.nowValue = 32767;
                    }
                    else
                    {
                        // Other values are stored as the spin box decimal converted to double.
                        this.nowValue = double.Parse( FuncCodeSet_SpinBox.Value.ToString() );
                    }
                }
                else if( cancel_flg == 2 || cancel_flg == 6 || cancel_flg == 9 || cancel_flg == 14 )
                {
                    //値の決定
                    this.nowValue = double.Parse( FuncCodeSet_SpinBox.Value.ToString() );
                }
            }
            else
            {
                //小数点表示桁をカウントして、nowValueに値をセット
                switch (FuncCodeSet_SpinBox.DecimalPlaces)
                {
                    // With no keywords, nowValue is the value formatted to DecimalPlaces digits
                    // and parsed back, e.g. 12.345 with one place becomes 12.3. Formatting and
                    // parsing both use the current culture, so the separator round-trips.
                    case 0:
                        nowValue = double.Parse(FuncCodeSet_SpinBox.Value.ToString("0"));
                        break;
                    case 1:
                        nowValue = double.Parse(FuncCodeSet_SpinBox.Value.ToString("0.0"));
                        break;
                    case 2:
                        nowValue = double.Parse(FuncCodeSet_SpinBox.Value.ToString("0.00"));
                        break;
                    case 3:
                        nowValue = double.Parse(FuncCodeSet_SpinBox.Value.ToString("0.000"));
                        break;
                    // More than three decimal places leaves nowValue as it was.
                    default:
                        break;
                }
            }

            // retVal holds the full decimal text; GetValue pads or rounds it to DecimalPlaces
            // later.
            this.retVal = FuncCodeSet_SpinBox.Value.ToString();

            // Setting DialogResult before Close lets the ShowDialog caller see OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 「キャンセル」ボタンクリックイベント
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">イベント</param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves retVal and nowValue as they were.
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        /// <summary>
        /// 数値スピンボックスに値をセットする
        /// </summary>
        /// <param name="val">値</param>
        public void SetVal( string val )
        {
            // Decimal places follow the digits after the first '.', e.g. "12.50" has the point at
            // index 2 and length 5, giving 2 places; "Cont." gives 0.
            int tmp2 = val.IndexOf( '.' );
            if( tmp2 >= 0 )
            {
                int len = val.Length;
                this.FuncCodeSet_SpinBox.DecimalPlaces = len - tmp2 - 1;
            }
            else
            {
                this.FuncCodeSet_SpinBox.DecimalPlaces = 0;
            }

            // First pass: upper keywords allowed by the current flag become "32767", and the
            // keyword is assigned to Text, which only arms the control's one-shot flag. The Value
            // assignment below then lets the keyword replace the digits shown.
            if( val == "OFF" )
            {
                if( cancel_flg == 4 || cancel_flg == 5 || cancel_flg == 11 ||
                    cancel_flg == 12 || cancel_flg == 13 )
                {
                    val = "32767";
                    this.FuncCodeSet_SpinBox.Text = "OFF";
                }
            }
            else if( val == "Infinit" && cancel_flg == 7 )
            {
                val = "32767";
                this.FuncCodeSet_SpinBox.Text = "Infinit";
            }
            else if( val == "Test" && cancel_flg == 8 )
            {
                val = "32767";
                this.FuncCodeSet_SpinBox.Text = "Test";
            }
            else if( val == "Auto" )
            {
                if( cancel_flg == 10 || cancel_flg == 16 )
                {
                    val = "32767";
                    this.FuncCodeSet_SpinBox.Text = "Auto";
                }
            }
            else if( val == "Inherit" && cancel_flg == 15 )
            {
                val = "32767";
                this.FuncCodeSet_SpinBox.Text = "Inherit";
            }
            else if( val == "Cont." && cancel_flg == 17 )
            {
                val = "32767";
                this.FuncCodeSet_SpinBox.Text = "Cont.";
            }
            else if( val == "On/Off" && cancel_flg == 18 )
            {
                val = "32767";
                this.FuncCodeSet_SpinBox.Text = "On/Off";
            }

            // Second pass: lower keywords allowed by the flag become "0"; a keyword already turned
            // into "32767" above no longer matches here. A keyword accepted by neither pass for
            // the current flag stays text and makes decimal.Parse below throw FormatException.
            if( val == "OFF" )
            {
                if( cancel_flg == 6 || cancel_flg == 7 || cancel_flg == 8 )
                {
                    val = "0";
                    this.FuncCodeSet_SpinBox.Text = "OFF";
                }
            }
            else if( val == "Inherit" )
            {
                if( cancel_flg == 9 || cancel_flg == 10 || cancel_flg == 11 )
                {
                    val = "0";
                    this.FuncCodeSet_SpinBox.Text = "Inherit";
                }
            }
            else if( val == "IntDBR" && cancel_flg == 12 )
            {
                val = "0";
                this.FuncCodeSet_SpinBox.Text = "IntDBR";
            }
            else if( val == "Decel" && cancel_flg == 13 )
            {
                val = "0";
                this.FuncCodeSet_SpinBox.Text = "Decel";
            }
            else if( val == "Meas" && cancel_flg == 14 )
            {
                val = "0";
                this.FuncCodeSet_SpinBox.Text = "Meas";
            }

            if( this.hex_flg == true )
            {
                // Hex text is read as base 16, e.g. "1A" sets 26.
                int tmp = Convert.ToInt32( val, 16 );
                this.FuncCodeSet_SpinBox.Value = tmp;
            }
            else
            {
                // Comes after the keyword assignment above, so NumericUpDown's text refresh for a
                // changed value can consume the pending keyword flag.
                this.FuncCodeSet_SpinBox.Value = decimal.Parse( val );
            }

            // For lower keywords, and also for a plain "0" with a flag that has a lower keyword,
            // Text is assigned the keyword again after Value, arming the flag once more so the
            // next text refresh shows the word instead of 0.
            if( val == "0" && ( cancel_flg == 6 || cancel_flg == 7 || cancel_flg == 8 ) )
            {
                this.FuncCodeSet_SpinBox.Text = "OFF";
            }
            else if( val == "0" && ( cancel_flg == 9 || cancel_flg == 10 || cancel_flg == 11 ) )
            {
                this.FuncCodeSet_SpinBox.Text = "Inherit";
            }
            else if( val == "0" && cancel_flg == 12 )
            {
                this.FuncCodeSet_SpinBox.Text = "IntDBR";
            }
            else if( val == "0" && cancel_flg == 13 )
            {
                this.FuncCodeSet_SpinBox.Text = "Decel";
            }
            else if( val == "0" && cancel_flg == 14 )
            {
                this.FuncCodeSet_SpinBox.Text = "Meas";
            }
        }

        /// <summary>
        /// 小数点表示桁数に合わせて値を整形する
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>整形後の値</returns>
        public string CheckDecimal( string value )
        {
            // Dereferences tc, so this needs the dialog built with a non-null cell.
            int row = this.tc.DataGridView.CurrentCell.RowIndex;

            //文字列を数値に変換
            double values;
            // Text that is not a number under NumberStyles.Any, such as a keyword, is returned
            // unchanged.
            if( double.TryParse( value, System.Globalization.NumberStyles.Any, null, out values ) )
            {
                string strValues = "0";
                // The pattern is "0" followed, when there are decimal places, by a point and that
                // many zeros, e.g. 2 places give "0.00".
                byte tmpKeta = byte.Parse( this.FuncCodeSet_SpinBox.DecimalPlaces.ToString() );

                if( tmpKeta != 0 )
                {
                    strValues = strValues + ".";

                    for( int i = 0; i < tmpKeta; i++ )
                    {
                        strValues = strValues + "0";
                    }
                }

                double tmpdbl = double.Parse( value );
                // Rounds or pads to the pattern, e.g. "3.14159" with 2 places becomes "3.14" and
                // "1.5" becomes "1.50".
                value = tmpdbl.ToString( strValues );
            }

            return value;
        }

        /// <summary>
        /// 幅を取得する（ゲインと移動指令の減速パターン）
        /// </summary>
        /// <param name="nData_Syu">FuncArrayデータ</param>
        /// <param name="drMoto_Data2">移動指令FuncBのデータ</param>
        /// <param name="bHaba">移動指令判定フラグ</param>
        /// <param name="dblMaxFrequency">最大周波数</param>
        /// <param name="nFactorySValue">初期設定値</param>
        /// <param name="dblCapacity">インバータ容量</param>
        /// <param name="pnSyousu">戻り値：小数点の桁数</param>
        /// <returns>幅の値</returns>
        public static double getHaba( ushort nData_Syu, double drMoto_Data2, bool bHaba,
            double dblMaxFrequency, int nFactorySValue, double dblCapacity, ref int pnSyousu, bool bVg7 )
        {
            // Locals for the outputs this overload discards; nMoto_Data1 is passed as 0. Because
            // every pointer passed on is non-null, the drMoto_Data2 range tests run and decide the
            // step for the types that have them.
            double pdrSaki_Data1 = 0;
            ushort pnSaki_Data2 = 0;
            ushort pwZokusei = 0;
            char pszOutVal = ' ';
            return getHaba( nData_Syu, 0, ref pdrSaki_Data1, drMoto_Data2, ref pnSaki_Data2, ref pwZokusei, bHaba, ref pszOutVal,
                            dblMaxFrequency, nFactorySValue, dblCapacity, ref pnSyousu, bVg7 );
        }

        /// <summary>
        /// 幅を取得する（ゲインと移動指令の減速パターン）（超過分ハンドシェイクありの実行用）
        /// </summary>
        /// <param name="nData_Syu">FuncArrayデータ</param>
        /// <param name="nMoto_Data1">ハンドシェークFuncAのデータ</param>
        /// <param name="pdrSaki_Data1">戻り値：一台前のファンクションコードのデータ</param>
        /// <param name="drMoto_Data2">移動指令FuncBのデータ</param>
        /// <param name="pnSaki_Data2">戻り値：ファンクションコードのデータ</param>
        /// <param name="pwZokusei">戻り値：ファンクションコードの属性</param>
        /// <param name="bHaba">移動指令判定フラグ</param>
        /// <param name="pszOutVal">戻り値：対象のファンクションコードの値</param>
        /// <param name="dblMaxFrequency">最大周波数</param>
        /// <param name="nFactorySValue">初期設定値</param>
        /// <param name="dblCapacity">インバータ容量</param>
        /// <param name="pnSyousu">戻り値：小数点の桁数</param>
        /// <returns>幅の値</returns>
        public unsafe static double getHaba( ushort nData_Syu, ushort nMoto_Data1,
                                              ref double pdrSaki_Data1, double drMoto_Data2, ref ushort pnSaki_Data2, ref ushort pwZokusei, bool bHaba,
                                              ref char pszOutVal, double dblMaxFrequency, int nFactorySValue, double dblCapacity, ref int pnSyousu,
                                              bool bVg7 )
        {
            //初期化
            double returnVal = 1;

            // Ref parameters cannot have their address taken without fixed, so the values are
            // copied to locals whose addresses are passed to Get_Haba and copied back afterward.
            double _pdrSaki_Data1 = pdrSaki_Data1;
            ushort _pnSaki_Data2 = pnSaki_Data2;
            ushort _pwZokusei = pwZokusei;
            char _pszOutVal = pszOutVal;
            int _pnSyousu = pnSyousu;

            // A dialog instance is built only to carry isVG7 into the instance method; it is not
            // shown.
            Dialog_FuncCodeSet d = new Dialog_FuncCodeSet() { isVG7 = bVg7 };

            returnVal = d.Get_Haba( nData_Syu, nMoto_Data1, &_pdrSaki_Data1, drMoto_Data2, &_pnSaki_Data2, &_pwZokusei, bHaba, &_pszOutVal,
                                    dblMaxFrequency, nFactorySValue, dblCapacity, &_pnSyousu );

            //更新結果を戻す
            pdrSaki_Data1 = _pdrSaki_Data1;
            pnSaki_Data2 = _pnSaki_Data2;
            pwZokusei = _pwZokusei;
            pszOutVal = _pszOutVal;
            pnSyousu = _pnSyousu;

            return returnVal;
        }

        /// <summary>
        /// 幅を取得する
        /// </summary>
        private unsafe double Get_Haba( ushort nData_Syu, ushort nMoto_Data1,
                                         double* pdrSaki_Data1, double drMoto_Data2, ushort* pnSaki_Data2, ushort* pwZokusei, bool bHaba, char* pszOutVal, double dblMaxFrequency, int nFactorySValue, double dblCapacity,
                                         int* nSyousu )
        {
            // VG7 and MEGA use different tables from type code to step.
            if( !isVG7 )
                return Get_Haba_MEGA( nData_Syu, nMoto_Data1, pdrSaki_Data1, drMoto_Data2, pnSaki_Data2, pwZokusei, bHaba, pszOutVal, dblMaxFrequency, nFactorySValue, dblCapacity, nSyousu );
            else
                return Get_Haba_VG7( nData_Syu, nMoto_Data1, pdrSaki_Data1, drMoto_Data2, pnSaki_Data2, pwZokusei, bHaba, pszOutVal, dblMaxFrequency, nFactorySValue, dblCapacity, nSyousu );
        }

        /// <summary>
        /// 幅を取得する(VG7SP)
        /// </summary>
        private unsafe double Get_Haba_VG7( ushort nData_Syu, ushort nMoto_Data1,
                                         double* pdrSaki_Data1, double drMoto_Data2, ushort* pnSaki_Data2, ushort* pwZokusei, bool bHaba, char* pszOutVal, double dblMaxFrequency, int nFactorySValue, double dblCapacity,
                                         int* nSyousu )
        {
            double returnVal = 0;
            // Seeded with the caller's value, though each case below assigns it.
            int outSyousu = *nSyousu;
            // Only the low byte is the type code, e.g. 0x0203 gives 3.
            int nSyu = nData_Syu & 0xff;               //下位バイトのみを取る

            // Each case sets the step width returned and the decimal places written to nSyousu.
            switch( nSyu )
            {
                case 2:
                case 6:
                case 25:
                    returnVal = 0.1;
                    outSyousu = 1;
                    break;

                case 3:
                case 7:
                case 85:
                    returnVal = 0.01;
                    outSyousu = 2;
                    break;

                case 4:
                case 8:
                    returnVal = 0.001;
                    outSyousu = 3;
                    break;

                // Type 1 steps by 2 with no decimals.
                case 1:
                    returnVal = 2;
                    outSyousu = 0;
                    break;

                case 12:

                    // Type 12 chooses the step from the magnitude of the current value
                    // drMoto_Data2; for a negative value an exact boundary with bHaba true (moving
                    // up, toward zero) takes the finer step. Example: -10 moving up gives 0.01,
                    // moving down gives 0.1.
                    if( drMoto_Data2 < 0 )
                    {
                        returnVal = 0.01;
                        outSyousu = 0;

                        if( Math.Abs(drMoto_Data2) < (double)10 || (Math.Abs(drMoto_Data2) == (double)10 && bHaba != false) )
                        {
                            returnVal = 0.01;
                            outSyousu = 2;
                        }
                        else if( Math.Abs(drMoto_Data2) < (double)100 || (Math.Abs(drMoto_Data2) == (double)100 && bHaba != false) )
                        {
                            returnVal = 0.1;
                            outSyousu = 1;
                        }
                        else if( Math.Abs(drMoto_Data2) < (double)1000 || (Math.Abs(drMoto_Data2) == (double)1000 && bHaba != false) )
                        {
                            returnVal = 1;
                            outSyousu = 0;
                        }
                        else
                        {
                            returnVal = 10;
                            outSyousu = 0;
                        }
                    }
                    else
                    {
                        // For a non-negative value an exact boundary takes the finer step only
                        // when bHaba is false (moving down), so 10 steps up by 0.1 to 10.1 and
                        // down by 0.01 to 9.99. At 1000 and above the step is 10.
                        returnVal = 0.01;
                        outSyousu = 0;

                        if( drMoto_Data2 < (double)10 || ( drMoto_Data2 == (double)10 && !bHaba ) )
                        {
                            returnVal = 0.01;
                            outSyousu = 2;
                        }
                        else if( drMoto_Data2 < (double)100 || (drMoto_Data2 == (double)100 && !bHaba ) )
                        {
                            returnVal = 0.1;
                            outSyousu = 1;
                        }
                        else if( drMoto_Data2 < (double)1000 || (drMoto_Data2 == (double)1000 && !bHaba ) )
                        {
                            returnVal = 1;
                            outSyousu = 0;
                        }
                        else
                        {
                            returnVal = 10;
                            outSyousu = 0;
                        }
                    }
                    break;

                case 13:
                    returnVal = 0.01;
                    outSyousu = 0;

                    // Type 13 uses thresholds 100, 1000 and 10000; with a null pnSaki_Data2 it
                    // keeps step 0.01 with 0 places.
                    if( pnSaki_Data2 != null )
                    {
                        if( drMoto_Data2 < (double)100 || (drMoto_Data2 == (double)100 && !bHaba ) )
                        {
                            returnVal = 0.01;
                            outSyousu = 2;
                        }
                        else if( drMoto_Data2 < (double)1000 || (drMoto_Data2 == (double)1000 && !bHaba ) )
                        {
                            returnVal = 0.1;
                            outSyousu = 1;
                        }
                        else if( drMoto_Data2 < (double)10000 || (drMoto_Data2 == (double)10000 && !bHaba ) )
                        {
                            returnVal = 1;
                            outSyousu = 0;
                        }
                        else
                        {
                            returnVal = 10;
                            outSyousu = 0;
                        }
                    }
                    break;

                case 31:
                    returnVal = 0.1;
                    outSyousu = 1;
                    break;

                // Type 101 first decodes nMoto_Data1 into pdrSaki_Data1: the low 14 bits are the
                // digits and the top two bits pick the scale. Example: 0x4064 has top bits 1 and
                // digits 100, giving 1.0 with step 0.01.
                case 101:

                    returnVal = 0.001;
                    outSyousu = 0;

                    if( pdrSaki_Data1 != null )
                    {
                        //nMoto_Data1の下位14bitでpdrSaki_Data1の値を決める
                        *pdrSaki_Data1 = nMoto_Data1 & 0x3FFF;

                        switch( (nMoto_Data1 & 0xC000) >> 14 )
                        {
                            case 0:     //*1
                                *pdrSaki_Data1 = *pdrSaki_Data1 * 0.001;
                                outSyousu = 3;
                                returnVal = 0.001;
                                break;

                            case 1:     //*10
                                *pdrSaki_Data1 = *pdrSaki_Data1 * 0.01;
                                outSyousu = 2;
                                returnVal = 0.01;
                                break;

                            case 2:     //*100
                                *pdrSaki_Data1 = *pdrSaki_Data1 * 0.1;
                                outSyousu = 1;
                                returnVal = 0.1;
                                break;

                            case 3:     //*1000
                                *pdrSaki_Data1 = *pdrSaki_Data1 * 1;
                                outSyousu = 0;
                                returnVal = 1;
                                break;

                            // Two bits give only 0 to 3, so every value has a case above.
                            default :
                                break;
                        }
                    }

                    // When pnSaki_Data2 is given, this range test on drMoto_Data2 runs after the
                    // decode and overrides its step and places.
                    if( pnSaki_Data2 != null )
                    {
                        if( drMoto_Data2 < (double)10 || ( drMoto_Data2 == (double)10 && !bHaba ) )
                        {
                            returnVal = 0.001;
                            outSyousu = 3;
                        }
                        else if( drMoto_Data2 < (double)100 || ( drMoto_Data2 == (double)100 && !bHaba ) )
                        {
                            returnVal = 0.01;
                            outSyousu = 2;
                        }
                        else if( drMoto_Data2 < (double)1000 || ( drMoto_Data2 == (double)1000 && !bHaba ) )
                        {
                            returnVal = 0.1;
                            outSyousu = 1;
                        }
                        else
                        {
                            returnVal = 1;
                            outSyousu = 0;
                        }
                    }
                    break;

                // Unknown types step by 1 with no decimals.
                default:
                    returnVal = 1;
                    outSyousu = 0;
                    break;
            }

            *nSyousu = outSyousu;
            return returnVal;
        }

        /// <summary>
        /// 幅を取得する(MEGA-S)
        /// </summary>
        private unsafe double Get_Haba_MEGA( ushort nData_Syu, ushort nMoto_Data1,
                                         double* pdrSaki_Data1, double drMoto_Data2, ushort* pnSaki_Data2, ushort* pwZokusei, bool bHaba, char* pszOutVal, double dblMaxFrequency, int nFactorySValue, double dblCapacity,
                                         int* nSyousu )
        {
            double returnVal = 0;
            int outSyousu = *nSyousu;
            // Same low-byte type code as in the VG7 table, but the MEGA numbering maps codes to
            // different steps.
            int nSyu = nData_Syu & 0xff;               //下位バイトのみを取る

            switch (nSyu)
            {
                case 1:
                case 20:
                case 28:
                case 33:
                case 35:
                    returnVal = 1;
                    outSyousu = 0;
                    break;

                case 3:
                    returnVal = 0.1;
                    outSyousu = 1;
                    break;

                case 5:
                    returnVal = 0.01;
                    outSyousu = 2;
                    break;

                case 7:
                    returnVal = 0.001;
                    outSyousu = 3;
                    break;

                case 9:
                    returnVal = 2;
                    outSyousu = 0;
                    break;

                // Type 22 depends on the maximum frequency: up to 7200 it steps by 0.01, above it
                // by 0.1.
                case 22:
                    if (dblMaxFrequency <= 7200)
                    {
                        returnVal = 0.01;
                        outSyousu = 2;
                    }
                    else
                    {
                        returnVal = 0.1;
                        outSyousu = 1;
                    }
                    break;

                case 2:
                case 29:
                    returnVal = 1;
                    outSyousu = 0;
                    break;

                case 4:
                    returnVal = 0.1;
                    outSyousu = 1;
                    break;

                case 6:
                    returnVal = 0.01;
                    outSyousu = 2;
                    break;

                case 8:
                    returnVal = 0.001;
                    outSyousu = 3;
                    break;

                case 10:
                    returnVal = 1;
                    outSyousu = 0;
                    break;

                case 11:
                    outSyousu = 2;
                    returnVal = 0.01;
                    break;

                case 12:       //09-33,09-34 Modbus,Profibusのデータ受信タイムオーバー値を設定する。
                    returnVal = 0.01;
                    outSyousu = 0;

                    // Division by 1 leaves the value as it is. Non-negative values are tested
                    // first: below 10 steps by 0.01, below 100 by 0.1, below 1000 by 1, an exact
                    // boundary taking the finer step only when moving down. Negative values mirror
                    // this, with the finer step at an exact boundary when moving up. Examples: 150
                    // gives 1, -50 gives 0.1, 2000 or -2000 gives 10.
                    if( ( drMoto_Data2 / 1 >= (double)0 && drMoto_Data2 / 1 < (double)10 ) || ( drMoto_Data2 / 1 == (double)10 && !bHaba ) )
                    {
                        returnVal = 0.01;
                        outSyousu = 2;
                    }
                    else if( ( drMoto_Data2 / 1 >= (double)0 && drMoto_Data2 / 1 < (double)100 ) || ( drMoto_Data2 / 1 == (double)100 && !bHaba ) )
                    {
                        returnVal = 0.1;
                        outSyousu = 1;
                    }
                    else if( ( drMoto_Data2 / 1 >= (double)0 && drMoto_Data2 / 1 < (double)1000 ) || ( drMoto_Data2 / 1 == (double)1000 && !bHaba ) )
                    {
                        returnVal = 1;
                        outSyousu = 0;
                    }
                    else if( ( drMoto_Data2 / 1 < (double)0 && drMoto_Data2 / 1 > -(double)10 ) || ( drMoto_Data2 == -(double)10 && bHaba != false ) )
                    {
                        returnVal = 0.01;
                        outSyousu = 2;
                    }
                    else if( ( drMoto_Data2 / 1 < (double)0 && drMoto_Data2 / 1 > -(double)100 ) || ( drMoto_Data2 == -(double)100 && bHaba != false ) )
                    {
                        returnVal = 0.1;
                        outSyousu = 1;
                    }
                    else if( ( drMoto_Data2 / 1 < (double)0 && drMoto_Data2 / 1 > -(double)1000 ) || ( drMoto_Data2 == -(double)1000 && bHaba != false ) )
                    {
                        returnVal = 1;
                        outSyousu = 0;
                    }
                    else
                    {
                        returnVal = 10;
                        outSyousu = 0;
                    }
                    break;

                case 13:
                    returnVal = 1;
                    outSyousu = 0;
                    break;

                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                    returnVal = 1;
                    outSyousu = 0;
                    break;

                case 19:
                    returnVal = 0.01;
                    outSyousu = 0;
                    break;

                case 21:
                    returnVal = 1;
                    outSyousu = 0;
                    break;

                case 23:
                    returnVal = 0.01;
                    outSyousu = 2;
                    break;

                case 24:
                    returnVal = 0.01;
                    outSyousu = 0;

                    // Type 24 matches VG7 type 13: thresholds 100, 1000 and 10000, used only when
                    // pnSaki_Data2 is given.
                    if( pnSaki_Data2 != null )
                    {
                        if( drMoto_Data2 < (double)100 || ( drMoto_Data2 == (double)100 && !bHaba ) )
                        {
                            returnVal = 0.01;
                            outSyousu = 2;
                        }
                        else if( drMoto_Data2 < (double)1000 || ( drMoto_Data2 == (double)1000 && !bHaba ) )
                        {
                            returnVal = 0.1;
                            outSyousu = 1;
                        }
                        else if( drMoto_Data2 < (double)10000 || ( drMoto_Data2 == (double)10000 && !bHaba ) )
                        {
                            returnVal = 1;
                            outSyousu = 0;
                        }
                        else
                        {
                            returnVal = 10;
                            outSyousu = 0;
                        }
                    }
                    break;

                // Type 25 returns a step of 0, so the arrow handler leaves the value unchanged.
                case 25:
                    returnVal = 0;
                    outSyousu = 0;
                    break;

                case 26:
                case 27:
                    returnVal = 1;
                    outSyousu = 0;
                    break;

                case 37:
                    returnVal = 0.01;
                    outSyousu = 0;

                    if( pdrSaki_Data1 != null )
                    {
                        //nMoto_Data1の下位14bitでpdrSaki_Data1の値を決める
                        *pdrSaki_Data1 = nMoto_Data1 & 0x3FFF;

                        // Type 37 decodes nMoto_Data1 like VG7 type 101, with scales shifted by
                        // the frequency: above 7200 the top bits map to 0.1, 1, 10 or 100,
                        // otherwise to 0.01, 0.1, 1 or 10. Scales that set no places keep the 0
                        // set above.
                        if( dblMaxFrequency > 7200 )
                        {
                            switch( (nMoto_Data1 & 0xC000) >> 14 )
                            {
                                case 0:
                                    *pdrSaki_Data1 = *pdrSaki_Data1 * 0.1;
                                    outSyousu = 1;
                                    returnVal = 0.1;
                                    break;

                                case 1:
                                    *pdrSaki_Data1 = *pdrSaki_Data1 * 1;
                                    returnVal = 1;
                                    break;

                                case 2:
                                    *pdrSaki_Data1 = *pdrSaki_Data1 * 10;
                                    returnVal = 10;
                                    break;

                                case 3:
                                    *pdrSaki_Data1 = *pdrSaki_Data1 * 100;
                                    returnVal = 100;
                                    break;

                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch( (nMoto_Data1 & 0xC000) >> 14 )
                            {
                                case 0:
                                    *pdrSaki_Data1 = *pdrSaki_Data1 * 0.01;
                                    outSyousu = 2;
                                    returnVal = 0.01;
                                    break;

                                case 1:
                                    *pdrSaki_Data1 = *pdrSaki_Data1 * 0.1;
                                    outSyousu = 1;
                                    returnVal = 0.1;
                                    break;

                                case 2:
                                    *pdrSaki_Data1 = *pdrSaki_Data1 * 1;
                                    returnVal = 1;
                                    break;

                                case 3:
                                    *pdrSaki_Data1 = *pdrSaki_Data1 * 10;
                                    returnVal = 10;
                                    break;

                                default:
                                    break;
                            }
                        }
                    }

                    if( pnSaki_Data2 != null )
                    {
                        // The range test also shifts with frequency: above 7200 the thresholds are
                        // 1000, 10000 and 100000 with steps from 0.1 to 100; otherwise 100, 1000
                        // and 10000 with steps from 0.01 to 10.
                        if( dblMaxFrequency > 7200 )
                        {
                            if(drMoto_Data2 < (double)1000 || ( drMoto_Data2 == (double)1000 && !bHaba ) )
                            {
                                returnVal = 0.1;
                                outSyousu = 1;
                            }
                            else if(drMoto_Data2 < (double)10000 || ( drMoto_Data2 == (double)10000 && !bHaba ) )
                            {
                                returnVal = 1;
                                outSyousu = 0;
                            }
                            else if( drMoto_Data2 < (double)100000 || ( drMoto_Data2 == (double)100000 && !bHaba ) )
                            {
                                returnVal = 10;
                                outSyousu = 0;
                            }
                            else
                            {
                                returnVal = 100;
                                outSyousu = 0;
                            }
                        }
                        else
                        {
                            if( drMoto_Data2 < (double)100 || ( drMoto_Data2 == (double)100 && !bHaba ) )
                            {
                                returnVal = 0.01;
                                outSyousu = 2;
                            }
                            else if( drMoto_Data2 < (double)1000 || ( drMoto_Data2 == (double)1000 && !bHaba ) )
                            {
                                returnVal = 0.1;
                                outSyousu = 1;
                            }
                            else if( drMoto_Data2 < (double)10000 || ( drMoto_Data2 == (double)10000 && !bHaba ) )
                            {
                                returnVal = 1;
                                outSyousu = 0;
                            }
                            else
                            {
                                returnVal = 10;
                                outSyousu = 0;
                            }
                        }
                    }
                    break;

                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 60:
                case 61:
                case 62:
                case 63:
                case 64:
                case 95:
                    returnVal = 1;
                    outSyousu = 0;
                    break;

                case 45:

                    returnVal = 0.001;
                    outSyousu = 0;

                    // Type 45 decodes and range-tests the same way as VG7 type 101.
                    if( pdrSaki_Data1 != null )
                    {
                        //nMoto_Data1の下位14bitでpdrSaki_Data1の値を決める
                        *pdrSaki_Data1 = nMoto_Data1 & 0x3FFF;

                        switch( (nMoto_Data1 & 0xC000) >> 14 )
                        {
                            case 0:
                                *pdrSaki_Data1 = *pdrSaki_Data1 * 0.001;
                                outSyousu = 3;
                                returnVal = 0.001;
                                break;

                            case 1:
                                *pdrSaki_Data1 = *pdrSaki_Data1 * 0.01;
                                outSyousu = 2;
                                returnVal = 0.01;
                                break;

                            case 2:
                                *pdrSaki_Data1 = *pdrSaki_Data1 * 0.1;
                                outSyousu = 1;
                                returnVal = 0.1;
                                break;

                            case 3:
                                *pdrSaki_Data1 = *pdrSaki_Data1 * 1;
                                outSyousu = 0;
                                returnVal = 1;
                                break;

                            default:
                                break;
                        }
                    }

                    if( pnSaki_Data2 != null )
                    {
                        if( drMoto_Data2 < (double)10 || ( drMoto_Data2 == (double)10 && !bHaba ) )
                        {
                            returnVal = 0.001;
                            outSyousu = 3;
                        }
                        else if( drMoto_Data2 < (double)100 || ( drMoto_Data2 == (double)100 && !bHaba ) )
                        {
                            returnVal = 0.01;
                            outSyousu = 2;
                        }
                        else if( drMoto_Data2 < (double)1000 || ( drMoto_Data2 == (double)1000 && !bHaba ) )
                        {
                            returnVal = 0.1;
                            outSyousu = 1;
                        }
                        else
                        {
                            returnVal = 1;
                            outSyousu = 0;
                        }
                    }
                    break;

                case 93:
                    returnVal = 0.1;
                    outSyousu = 0;

                    // Type 93 scales the decoded digits by 0.1, 1, 10 or 100, and its range test
                    // uses thresholds 1000, 10000 and 100000.
                    if( pdrSaki_Data1 != null )
                    {
                        //nMoto_Data1の下位14bitでpdrSaki_Data1の値を決める
                        *pdrSaki_Data1 = nMoto_Data1 & 0x3FFF;

                        switch( (nMoto_Data1 & 0xC000) >> 14 )
                        {
                            case 0:
                                *pdrSaki_Data1 = *pdrSaki_Data1 * 0.1;
                                outSyousu = 1;
                                returnVal = 0.1;
                                break;

                            case 1:
                                *pdrSaki_Data1 = *pdrSaki_Data1 * 1;
                                outSyousu = 0;
                                returnVal = 1;
                                break;

                            case 2:
                                *pdrSaki_Data1 = *pdrSaki_Data1 * 10;
                                outSyousu = 0;
                                returnVal = 10;
                                break;

                            case 3:
                                *pdrSaki_Data1 = *pdrSaki_Data1 * 100;
                                outSyousu = 0;
                                returnVal = 100;
                                break;

                            default:
                                break;
                        }
                    }

                    if( pnSaki_Data2 != null )
                    {
                        if( drMoto_Data2 < (double)1000 || ( drMoto_Data2 == (double)1000 && !bHaba ) )
                        {
                            returnVal = 0.1;
                            outSyousu = 1;
                        }
                        else if( drMoto_Data2 < (double)10000 || ( drMoto_Data2 == (double)10000 && !bHaba ) )
                        {
                            returnVal = 1;
                            outSyousu = 0;
                        }
                        else if( drMoto_Data2 < (double)100000 || ( drMoto_Data2 == (double)100000 && !bHaba ) )
                        {
                            returnVal = 10;
                            outSyousu = 0;
                        }
                        else
                        {
                            returnVal = 100;
                            outSyousu = 0;
                        }
                    }
                    break;

                case 125:
                case 126:
                case 127:
                    returnVal = 1;
                    outSyousu = 0;
                    break;

                // Unknown MEGA types step by 1 with no decimals.
                default:
                    returnVal = 1;
                    outSyousu = 0;
                    break;
            }

            *nSyousu = outSyousu;
            return returnVal;
        }

        /// <summary>
        /// スピンボックス　上下ボタンイベント（データフォーマットの幅で増減し、範囲内に収める）
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント</param>
        private unsafe void FuncCodeSet_SpinBox_UpDown( object sender, ExtendedNumericUpDown.UpDownEventArgs e )
        {
            double sakiData1 = 0;
            ushort sakiData2 = 0;
            // Locals whose addresses Get_Haba needs; the non-null address of sakiData2 makes the
            // tables run their range tests on the current value.
            ushort zokusei = this.wInvZokusei;
            char outVal = '\0';
            // Seeded with the current places; Get_Haba writes into this local, not into the spin
            // box.
            int syousu = this.FuncCodeSet_SpinBox.DecimalPlaces;

            // Hex values step by 1; otherwise the step comes from the type code in wInvZokusei,
            // the current value and the direction. Example on the MEGA table with type 12 and
            // value 10: up gives 0.1, down gives 0.01.
            double haba = this.hex_flg ? 1 : Get_Haba( this.wInvZokusei, 0, &sakiData1, (double)this.FuncCodeSet_SpinBox.Value, &sakiData2, &zokusei,
                                                       e.Up, &outVal, this.dblMaxFrequency, this.nInitSetVal, this.dblCapacity, &syousu );

            // The step is added in decimal, e.g. 10 + 0.1 = 10.1.
            decimal next = this.FuncCodeSet_SpinBox.Value + ( e.Up ? (decimal)haba : -(decimal)haba );
            // Clamped to maxVal first and then to minVal, so minVal wins if the two cross.
            // Example: maximum 100, value 99.95, step 0.1 gives 100.05, clamped to 100.
            if( next > this.maxVal )
            {
                next = this.maxVal;
            }
            if( next < this.minVal )
            {
                next = this.minVal;
            }
            this.FuncCodeSet_SpinBox.Value = next;
            // Marks the click handled so ExtendedNumericUpDown skips NumericUpDown's own step by
            // Increment.
            e.Handled = true;
        }

        /// <summary>
        /// スピンボックス　Key入力イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント</param>
        private void FuncCodeSet_SpinBox_KeyDown( object sender, KeyEventArgs e )
        {
            // Enter runs the same validation and close path as the OK button; other keys are left
            // to the control.
            switch( e.KeyCode )
            {
                case Keys.Enter:            //Enterキー
                    button_OK_Click( sender, e );
                    break;
            }
        }
    }
}
