/*
 * Shows a modal form where the user picks an inverter through cascading drop-down lists: model,
 * region, voltage, capacity, then maximum step number. Each list is refilled from API lookups that
 * take the selected indices of the lists above it. UpdateMember rewrites m_inverterInfo from those
 * indices. m_bSelectEventLocked makes the SelectedIndexChanged handlers return early while lists
 * are filled or selected from code, so the cascade runs only on user changes. OnLoad restores the
 * stored selection, and OK closes with DialogResult.OK only when all five levels are selected.
 */
using System;
using System.Windows.Forms;
using AxGRPVGLDRLib;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// インバータの型番,仕向け,電圧,容量を選択するダイアログ
    /// </summary>
    public partial class CustomizableLogicInverterSelectDialog : Form
    {
        /// <summary>
        /// Working object that UpdateMember writes and InverterInfo returns; the constructor fills
        /// it with CopyFrom rather than keeping the argument.
        /// </summary>
        CustomizableLogicInverterInfo m_inverterInfo = new CustomizableLogicInverterInfo();

        // 選択イベントの処理を抑止するフラグ
        private bool m_bSelectEventLocked;

        public CustomizableLogicInverterSelectDialog(CustomizableLogicInverterInfo inverterInfo)
        {
            InitializeComponent();
            m_inverterInfo.CopyFrom(inverterInfo);
        }

        /// <summary>
        /// With no argument, the dialog starts from the inverter stored under
        /// CustomizableLogicIni.STARTUP.
        /// </summary>
        public CustomizableLogicInverterSelectDialog()
            : this(CustomizableLogicIni.STARTUP.Inverter)
        {

        }

        /// <summary>
        /// Returns the working object itself, so after OK it holds the chosen model, region,
        /// voltage, capacity and step values.
        /// </summary>
        public CustomizableLogicInverterInfo InverterInfo
        {
            get
            {
                return m_inverterInfo;
            }
        }

        /// <summary>
        /// 表示内容の有効、無効を更新
        /// </summary>
        private void UpdateUIMask()
        {
            var bIsModelSelected = ControlFunc.IsSelected(comboBox_Model);
            var bIsRegionSelected = ControlFunc.IsSelected(comboBox_Region);
            var bIsVoltageSelected = ControlFunc.IsSelected(comboBox_Voltage);
            var bIsCapacitySelected = ControlFunc.IsSelected(comboBox_Capacity);
            var bIsStepNumSelected = ControlFunc.IsSelected(comboBox_StepNum);

            // Each list is enabled only when the list above it has a selection, which forces
            // top-down choosing; the model list is never disabled here.
            comboBox_Region.Enabled = bIsModelSelected;
            comboBox_Voltage.Enabled = bIsRegionSelected;
            comboBox_Capacity.Enabled = bIsVoltageSelected;
            comboBox_StepNum.Enabled = bIsCapacitySelected;

            button_OK.Enabled = bIsModelSelected && bIsRegionSelected && bIsVoltageSelected && bIsCapacitySelected && bIsStepNumSelected;

        }

        private delegate string[] GetComboBoxItems();

        /// <summary>
        /// 要素を追加し、要素数が0でないものが追加された場合はtrueを返す
        /// </summary>
        private bool SetComboBoxItems(ComboBox comboBox, GetComboBoxItems func)
        {
            var bIsAddItem = false;
            try
            {
                // Lock before Clear, because clearing and selecting index 0 both raise the list's
                // SelectedIndexChanged.
                m_bSelectEventLocked = true;
                comboBox.Items.Clear();
                var list = func();
                // A null result or an empty first string counts as no items; an empty array throws
                // on list[0], the catch swallows it, and the list stays cleared with false
                // returned.
                if (list != null && !string.IsNullOrEmpty(list[0]))
                {
                    foreach (var item in list)
                    {
                        comboBox.Items.Add(item);
                    }
                    // index 0の要素を選択させておく
                    ControlFunc.SelectItemSafety(comboBox, 0);
                    bIsAddItem = true;
                }
            }
            catch
            {
            }
            finally
            {
                // Unlocks in finally so a throwing lookup cannot leave every handler disabled.
                m_bSelectEventLocked = false;
            }
            return bIsAddItem;
        }

        private bool SetInverterModelItems()
        {
            return SetComboBoxItems(comboBox_Model, API.GetModelList);
        }

        private bool SetRegionItems()
        {
            return SetComboBoxItems(comboBox_Region, GetRegionItems);
        }

        private string[] GetRegionItems()
        {
            string[] strRegionList = null;
            // With no model selected the result stays null, so SetComboBoxItems leaves the region
            // list empty.
            var nModelIndex = comboBox_Model.SelectedIndex;
            if (nModelIndex >= 0)
            {
                strRegionList = API.GetRegionList(nModelIndex);
            }
            return strRegionList;
        }

        public bool SetVoltageItems()
        {
            return SetComboBoxItems(comboBox_Voltage, GetVoltageItems);
        }

        private string[] GetVoltageItems()
        {
            string[] strVoltageList = null;
            var nModelIndex = comboBox_Model.SelectedIndex;
            var nRegionIndex = comboBox_Region.SelectedIndex;
            if ((nModelIndex >= 0) && (nRegionIndex >= 0))
            {
                // The API takes the region index before the model index.
                strVoltageList = API.GetVoltageList(nRegionIndex,nModelIndex);
            }
            return strVoltageList;
        }

        public bool SetCapacityItems()
        {
            return SetComboBoxItems(comboBox_Capacity, GetCapacityItems);
        }

        private string[] GetCapacityItems()
        {
            string[] strCapacityList = null;
            var nModelIndex = comboBox_Model.SelectedIndex;
            var nRegionIndex = comboBox_Region.SelectedIndex;
            var nVoltageIndex = comboBox_Voltage.SelectedIndex;
            if ((nModelIndex >= 0) && (nRegionIndex >= 0) && (nVoltageIndex >= 0))
            {
                // The argument order is region, model, voltage.
                strCapacityList = API.GetCapacityList(nRegionIndex, nModelIndex, nVoltageIndex);
            }
            return strCapacityList;
        }

        public bool SetStepNum()
        {
            // Looks up the step list by m_inverterInfo.Kisyu, so UpdateMember must run first;
            // every caller calls it just before SetStepNum.
            if (CustomizableLogicIni.KISYU.Ini.ContainsKey(m_inverterInfo.Kisyu))
            {
                //最大ステップ番号のComboBoxに対してListControlDataSourceを作る
                var dataSource = new ListControlDataSource<int>();
                var item = CustomizableLogicIni.KISYU.Ini[m_inverterInfo.Kisyu].StepNumList;
                foreach (var stepNum in item)
                {
                    dataSource.Add(stepNum.MaxNumStep.ToString(), stepNum.MaxNumStep);
                }

                // Each entry shows MaxNumStep as text and carries it as an int value, which lets
                // UpdateMember cast SelectedValue to int; an unknown Kisyu leaves no data source,
                // so the result is false and OK stays disabled.
                dataSource.SetDataSource(comboBox_StepNum);
            }
            else
            {
                comboBox_StepNum.DataSource = null;
            }

            return comboBox_StepNum.DataSource != null;
        }
        private void Initialize()
        {
            // Converts the stored inverter back into the list indices for each level.
            var loaderIndex = CustomizableLogicFunc.ToLoaderInternalIndex(m_inverterInfo);

            //型番
            SetInverterModelItems();
            // Each fill reads the selections of the lists above it, so each level is restored
            // before the next level is filled; the fill selects index 0 first, and the stored
            // index then replaces it.
            SelectItemSafety(comboBox_Model,loaderIndex.ModelIndex);

            //仕向地
            SetRegionItems();
            SelectItemSafety(comboBox_Region, loaderIndex.RegionIndex);

            //電圧
            SetVoltageItems();
            SelectItemSafety(comboBox_Voltage, loaderIndex.VoltageIndex);

            //容量
            SetCapacityItems();
            SelectItemSafety(comboBox_Capacity, loaderIndex.CapacityIndex);

            //最大ステップ番号
            UpdateMember();
            // On the first load the step list has no items yet, so the UpdateMember just before
            // this writes the Kisyu codes but leaves MaxNumStep untouched, and the stored value
            // can still be restored below.
            SetStepNum();
            try
            {
                // Any exception from this assignment is ignored, which leaves whatever selection
                // SetStepNum produced.
                comboBox_StepNum.SelectedValue = m_inverterInfo.MaxNumStep;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects from code with the handlers locked, so restoring a selection does not refill the
        /// lists below it.
        /// </summary>
        private void SelectItemSafety(ComboBox comboBox, int nSelectedIndex)
        {
            try
            {
                m_bSelectEventLocked = true;
                ControlFunc.SelectItemSafety(comboBox, nSelectedIndex);
            }
            finally
            {
                m_bSelectEventLocked = false;
            }
        }

        /// <summary>
        /// メンバー変数の更新
        /// </summary>
        private bool UpdateMember()
        {
            bool bUpdated = false;

            // Fields are written level by level and stop at the first unselected list; deeper
            // fields keep their earlier values, and a failed conversion is ignored.
            int nModelIndex = comboBox_Model.SelectedIndex;
            int nRegionIndex = comboBox_Region.SelectedIndex;
            int nVoltageIndex = comboBox_Voltage.SelectedIndex;
            int nCapacityIndex = comboBox_Capacity.SelectedIndex;
            if (nModelIndex >= 0)
            {
                //基種は型番から作れる
                ushort usKisyu = 0;
                // Both codes start at 0, so when the conversion throws, defined values are still
                // written below.
                ushort usKiban = 0;
                try
                {
                    API.ToFormat17Kisyu(nModelIndex, out usKisyu, out usKiban);
                }
                catch { }
                m_inverterInfo.Kisyu.KisyuCode = usKisyu;
                m_inverterInfo.Kisyu.GenerationCode = usKiban;

                if (nRegionIndex >= 0)
                {
                    try
                    {
                        m_inverterInfo.Kisyu.RegionCode = API.ToFormat17Region(nRegionIndex, nModelIndex);
                    }
                    catch { }
                    
                    if (nVoltageIndex >= 0)
                    {
                        try
                        {
                            m_inverterInfo.Kisyu.VoltageCode = API.ToFormat17Voltage(nVoltageIndex, nRegionIndex, nModelIndex);
                        }
                        catch { }
                        
                        if (nCapacityIndex >= 0)
                        {
                            try
                            {
                                m_inverterInfo.Capacity = API.ToCapacityValue(nCapacityIndex, nRegionIndex, nModelIndex, nVoltageIndex);
                            }
                            catch { }
                            if (comboBox_StepNum.SelectedIndex >= 0)
                            {
                                // The cast holds because SetStepNum binds int values; true is
                                // returned only when all five lists have a selection.
                                m_inverterInfo.MaxNumStep = (int)comboBox_StepNum.SelectedValue;
                                bUpdated = true;
                            }
                        }
                    }
                }
            }

            return bUpdated;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Fills the lists before base.OnLoad raises the Load event, and sets the enabling
            // state afterwards.
            Initialize();
            UpdateUIMask();
            base.OnLoad(e);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Returns without closing when any level is unselected.
            if (!UpdateMember())
                return;

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void comboBox_Model_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bSelectEventLocked)
                return;

            // Refills the lists in top-down order, each one starting from the index 0 chosen by
            // the fill before it; UpdateMember then records these defaults before SetStepNum reads
            // Kisyu.
            SetRegionItems();
            SetVoltageItems();
            SetCapacityItems();
            UpdateMember();
            SetStepNum();
            UpdateUIMask();
        }

        private void comboBox_Region_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bSelectEventLocked)
                return;

            // The first UpdateMember records the new region before the lower lists are rebuilt;
            // the second records the defaults the refill picked.
            UpdateMember();
            SetVoltageItems();
            SetCapacityItems();
            UpdateMember();
            SetStepNum();
            UpdateUIMask();
        }

        private void comboBox_Voltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bSelectEventLocked)
                return;

            // Same pattern as a region change, one level lower.
            UpdateMember();
            SetCapacityItems();
            UpdateMember();
            SetStepNum();
            UpdateUIMask();
        }

        private void comboBox_Capacity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bSelectEventLocked)
                return;

            // A capacity change also rebuilds the step list from the current Kisyu.
            UpdateMember();
            SetStepNum();
            UpdateUIMask();
        }

        private void comboBox_StepNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bSelectEventLocked)
                return;

            // A step change only updates the enabling state; the value is read into m_inverterInfo
            // when OK is pressed.
            UpdateUIMask();
        }
    }
}
