/*
 * A combo box that lists grid line intervals as whole multiples of the layout's base grid length,
 * each entry labelled with its pixel count. SelectedInterval returns the pixel count of the chosen
 * entry.
 */
using System;
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    class CustomizableLogicGridLineIntervalComboBox : ComboBox
    {
        #region Property
        /// <summary>
        /// 選択したグリッド間のピクセル数を取得
        /// </summary>
        public int SelectedInterval
        {
            get
            {
                // Falls back to the base grid length when nothing is selected, for example before
                // SetItem has bound any items.
                return (this.SelectedValue == null) ? CustomizableLogicIni.LAYOUT.GridLength
                    : (int)this.SelectedValue;
            }
        }
        #endregion

        #region Method

        public void SetItem(int nMaxScale)
        {
            ListControlDataSource<int> objDataSource = new ListControlDataSource<int>();

            int nInterval = 0;
            // At least one entry is always added. With a base length of 10 and nMaxScale 3, the
            // entries are 10, 20 and 30, and nMaxScale 0 or less gives only 10.
            for (int nScale = 1; nScale <= Math.Max(nMaxScale, 1); nScale++)
            {
                nInterval = CustomizableLogicIni.LAYOUT.GridLength * nScale;
                objDataSource.Add(string.Format(CustomizableLogicResources.GridLineInterval_Pixel, nInterval), nInterval);
            }
            // Binding replaces the control's items with the newly built list each time SetItem
            // runs.
            objDataSource.SetDataSource(this);
        }
        #endregion
    }
}
