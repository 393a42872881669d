using System;
using System.Windows.Forms;

namespace AlmeTo
{
    /// <summary>
    /// Progress dialog while writing (works like the reading one)
    /// </summary>
    public class InfoDialog_CommWrite : InfoDialog_CommRead
    {
        public unsafe InfoDialog_CommWrite(byte flg, int* tmpAcc, int* tmpEnd, WrapFuncCodeCollection funcCollection, int TPFlg)
            : base(flg, tmpAcc, tmpEnd, funcCollection, TPFlg)
        {
            Label1.Text = TPFlg == 0 ? ALRIRIO.Properties.Resources.Str_WritingDrive : ALRIRIO.Properties.Resources.Str_WritingTouchPanel;
        }
    }
}
