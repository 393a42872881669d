/*
 * Defines a grid column whose cell template can be switched among text, combo and check box. It
 * also defines a combo cell that draws its own background, focus frame and right-aligned text.
 * While painting, the cell takes the leading token of the matching item, compares it with the
 * value in column 7 of the same row, and writes "*" or an empty string into column 0 to mark a
 * changed value. Painting therefore both draws and changes other cells of the row, and relies on
 * the row having at least eight cells.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ALRIRIO.Class
{
 
    class CustomColumn : DataGridViewColumn
    {
        public CustomColumn()
            : base()
        {
            // Starts with the custom combo cell; SetCellTemplate can swap it later.
            CellTemplate = new DataGridViewCustomComboBoxCell();
        }


        /// <summary>
        /// セルのテンプレートにコンボボックスをセットする
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                base.CellTemplate = value;
            }
        }


        /// <summary>
        /// セルの型をセットする
        /// </summary>
        /// <param name="state">型番号(0:テキスト　1:コンボボックス　2:チェックボックス)</param>
        public void SetCellTemplate(byte state)
        {
            //今までのテンプレートを開放
            CellTemplate.Dispose();

            // The old template has already been disposed at this point. Any code other than 1 or 2
            // gets a text box cell, the same as 0.
            switch (state)
            {
                case 0:
                    CellTemplate = new DataGridViewTextBoxCell();
                    break;

                case 1:
                    CellTemplate = new DataGridViewCustomComboBoxCell();
                    break;

                case 2:
                    CellTemplate = new DataGridViewCheckBoxCell();
                    break;

                //キャスト的なもの
                default:
                    CellTemplate = new DataGridViewTextBoxCell();
                    break;
                    
            }
        }
    }

    public class DataGridViewCustomComboBoxCell : DataGridViewComboBoxCell
    {

        /// <summary>
        /// Records whether the displayed value differs from column 7 of the row. It is recomputed
        /// by each Paint that finds a matching item.
        /// </summary>
        private bool val_change;
 
        public bool Val_change
        {
            set { this.val_change = value; }
            get { return val_change; }
        }

        public DataGridViewCustomComboBoxCell()
        {
            Val_change = false;
            // The drop-down shows at most 12 items before it scrolls.
            this.MaxDropDownItems = 12;
        }

        /// <summary>
        /// 複製する
        /// </summary>
        public override object Clone()
        {
            // base.Clone creates a new cell of this type but does not copy val_change, so the flag
            // is copied by hand. The grid clones the template this way for each new row.
            DataGridViewCustomComboBoxCell cell = (DataGridViewCustomComboBoxCell)base.Clone();

            if (cell!= null )
            {
                cell.val_change = this.val_change;
            }

            return cell;
        }

        /// <summary>
        /// 描画
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            //親メソッドを呼び出す
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // A cell not attached to a grid has no row to compare against, so only the base
            // painting is done.
            if (null == this.DataGridView)
            {
                return;
            }

            // A selected cell, or any cell on the current cell's row, gets the selection color;
            // every other cell gets the default back color. The brush goes into the static
            // bgBrush, which all cells share.
            if (this.DataGridView.Rows[this.RowIndex].Cells[this.ColumnIndex].Selected)
            {
                bgBrush = new SolidBrush(this.DataGridView.DefaultCellStyle.SelectionBackColor);
            }

            //その他全て
            else
            {
                if (this.DataGridView.CurrentCell == null)
                {
                    bgBrush = new SolidBrush(this.DataGridView.DefaultCellStyle.BackColor);
                }
                else if (this.RowIndex == this.DataGridView.CurrentCell.RowIndex)
                {
                    bgBrush = new SolidBrush(this.DataGridView.DefaultCellStyle.SelectionBackColor);
                }
                else
                {
                    bgBrush = new SolidBrush(this.DataGridView.DefaultCellStyle.BackColor);
                }
            }

            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                //現在のセルであればスクロール幅を考慮して描画範囲を変更する
                if (this.DataGridView.CurrentCell == this.DataGridView.Rows[this.RowIndex].Cells[this.ColumnIndex])
                {
                    // For the current cell the fill stops 20 pixels short of the right edge, so
                    // what base.Paint drew there stays visible.
                    cellBounds.Size = new Size((cellBounds.Size.Width - 20), cellBounds.Size.Height);

                }
                graphics.FillRectangle(bgBrush, cellBounds);
            }
            bgBrush.Dispose();

            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            //フォーカスの描画
            DrawFocus(graphics, cellBounds);

            // With no value nothing more is drawn, and both val_change and column 0 keep their
            // previous state.
            if (this.Value == null)
            {
                return;
            }

            //値を文字型に変換
            string setVal = this.Value.ToString();


            //アイテムに登録されている値と現在の値を比較して
            //合致している値を表示する
            for (int i = 0; i < this.Items.Count; i++)
            {
                
                //登録されているアイテムを文字型に変換
                string strItem = this.Items[i].ToString();

                // Only an item whose text equals the value is drawn. If several items have that
                // same text, each of them draws again.
                if (setVal == strItem)
                {
                    //アイテムを分割するための文字を受け取る
                    string str = "";

                    // The shown text is the part before the first colon, trimmed, and then its
                    // first space-separated token. For example, an item "12 Hz : Run" becomes
                    // "12".
                    string[] splitStr = strItem.Split(new Char[] { ':' });
                    splitStr[0] = splitStr[0].Trim();
                    splitStr = splitStr[0].Split(new Char[]{ ' '});
                    str = splitStr[0];

                    //現在のテーブルの値とのDB初期値を比較
                    if (str == this.DataGridView.Rows[this.RowIndex].Cells[7].Value.ToString())
                    {
                        val_change = false;
                    }
                    else
                    {
                        val_change = true;
                    }
                    //フォントの選択
                    SelectFontColor(cellStyle);

                    //描画文字列の長さ
                    int size = (str.Length * 5) + int.Parse(((int)this.DataGridView.Font.Size).ToString());


                    //右詰にして表示するようにロケーションを整理
                    cellBounds.X = cellBounds.X + (this.DataGridView.Rows[this.RowIndex].Cells[this.ColumnIndex].Size.Width - size);
                    // The text width is estimated as 5 pixels per character plus the grid font
                    // size truncated to int. For "12" with a 9-point font that is 2*5+9 = 19, so
                    // the text starts 19 pixels left of the cell's right edge and 4 pixels lower.
                    // On the current cell it moves another 20 pixels left.
                    cellBounds.Y += 4;

                    //サイズを調整して表示するようにする
                    if (this.DataGridView.CurrentCell == this.DataGridView.Rows[this.RowIndex].Cells[this.ColumnIndex])
                    {
                        cellBounds.X -= 20;
                    }

                    //文字列の描画
                    TextRenderer.DrawText(graphics, str, cellStyle.Font, cellBounds, cellStyle.ForeColor, TextFormatFlags.Default);
                   
                }
            }
        }

        /// <summary>
        /// フォーカスを表示する
        /// </summary>
        private void DrawFocus(Graphics graphics, Rectangle cellBounds)
        {
            //現在のセルがなければ何もしない
            if (this.DataGridView.CurrentCell == null)
            {
                return;
            }

            //現在のセルであればフォーカスを描画する
            if (this.DataGridView.CurrentCell.RowIndex == this.RowIndex &&
                this.DataGridView.CurrentCell.ColumnIndex == this.ColumnIndex)
            {
                Rectangle fillRect = cellBounds;

                // The frame covers the bounds as passed in. For the current cell those bounds were
                // already narrowed by 20 pixels when the background was painted.
                ControlPaint.DrawFocusRectangle(graphics, fillRect, Color.White, SystemColors.Highlight);
            }
        }

        /// <summary>
        /// 選択中のセルに合わせて文字色を変化
        /// </summary>
        /// <param name="cellstyle">セルのスタイル</param>
        private void SelectFontColor(DataGridViewCellStyle cellstyle)
        {
            // The change mark in column 0 is written only when neither the column nor this cell is
            // selected. Selected cells instead get white text by changing the ForeColor of the
            // style passed to Paint.
            if (!this.DataGridView.Columns[this.ColumnIndex].Selected &&
                !this.DataGridView.Rows[this.RowIndex].Cells[this.ColumnIndex].Selected)
            {
                //現在の行と値を比較して[*]表示させるか判断
                if (!val_change)
                {
                    this.DataGridView.Rows[this.RowIndex].Cells[0].Value = "";
                }
                else
                {
                    this.DataGridView.Rows[this.RowIndex].Cells[0].Value = "*";
                }
            }
            else
            {
                cellstyle.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Shared by every cell and replaced on each Paint; it only starts out as the white system
        /// brush.
        /// </summary>
        static private Brush bgBrush = Brushes.White;     


    }
}
