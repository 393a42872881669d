/*
 * Holds the controls being monitored or traced, up to a set maximum count. The constructor's
 * target decides which item flag, Monitor or Trace, this list's Add sets and its Remove clears,
 * and both mark the list modified. Because Add, Remove and Clear hide rather than override the
 * List members, calls made through a List<CustomizableLogicMonitorControl> reference reach the
 * base methods and skip the cap, the flag and the modified mark. The collect methods forward to
 * each item and stop at the first failure.
 */
using System;
using System.Collections.Generic;
using CHAR = System.Char;
using INT = System.Int32;
using UCHAR = System.Byte;
using BOOLEAN = System.Byte;
using UINT = System.UInt32;

namespace ALRIRIO
{
    /// <summary>
    /// (モニタした)モニタコントロールリスト
    /// (ストック設定)モニタコントールリストではない
    /// </summary>
    public class CustomizableLogicMonitorControlList : List<CustomizableLogicMonitorControl>
    {
        private bool m_bModify;
        /// <summary>
        /// The default cap of 1 holds until SetMaxMontorNum changes it.
        /// </summary>
        private int m_nMaxMonitorNum = 1;
        private Targets m_eTarget;

        public enum Targets
        {
            Monitor,
            Trace,
        }

        public CustomizableLogicMonitorControlList(Targets eTarget)
        {
            m_eTarget = eTarget;
        }

        public bool IsModify 
        {
            get
            {
                return m_bModify;
            }
        }

        /// <summary>
        /// While this is true, Add ignores new items.
        /// </summary>
        public bool IsMaxMonitorNum
        {
            get { return Count >= m_nMaxMonitorNum; }
        }

        public void ResetModify()
        {
            m_bModify = false;
        }

        /// <summary>
        /// Clears first, so every item's flag is reset; for example, 3 items with a new cap of 4
        /// leave an empty list, three items with the flag set to false, and IsModify true.
        /// </summary>
        public void SetMaxMontorNum(int nMaxMonitorNum)
        {
            Clear();
            m_nMaxMonitorNum = nMaxMonitorNum;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            // The list is marked modified even when it was already empty.
            m_bModify = true;
            while (Count > 0)
            {
                // Removes items one at a time through this class's RemoveAt, so each item's target
                // flag gets cleared.
                RemoveAt(0);
            }
        }

        public void RemoveAt(int nIndex)
        {
            Remove(this[nIndex]);
        }

        public new void Remove(CustomizableLogicMonitorControl item)
        {
            SetTargetFlag(item, false);
            m_bModify = true;
            base.Remove(item);       
        }

        public new void Add(CustomizableLogicMonitorControl item)
        {
            // An item refused at the cap gets no flag and does not mark the list modified.
            if (IsMaxMonitorNum)
                return;
             
            SetTargetFlag(item, true);
            m_bModify = true;
            base.Add(item);
        }

        /// <summary>
        /// 信号の監視ファンクションコードを作る
        /// </summary>
        /// <returns></returns>
        public bool CollectMonitorFunctionCode(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng)
        {
            foreach (var item in this)
            {
                // Returns false at the first item that fails, and the items after it are not
                // visited.
                if (!item.CollectMonitorFunctionCode(monitorFuncCodeMng))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 信号のトレースファンクションコードを作る
        /// </summary>
        /// <returns></returns>
        public bool CollectTraceFunctionCode(CstmzRtmWaveInfo rtmWaveInfo)
        {
            foreach (var item in this)
            {
                if (!item.CollectTraceFunctionCode(rtmWaveInfo))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 結線、信号の線の文字列の更新
        /// </summary>
        public void UpdateConnectorImage()
        {
            foreach (var item in this)
            {
                item.UpdateConnectorImage();
            }
        }

        /// <summary>
        /// 監視対象か否かを示すフラグをセットする
        /// </summary>
        /// <param name="item"></param>
        /// <param name="bFlag"></param>
        private void SetTargetFlag(CustomizableLogicMonitorControl item, bool bFlag)
        {
            // Only the flag for this list's target is touched, so one control can sit in both a
            // monitor list and a trace list.
            switch (m_eTarget)
            {
                case Targets.Monitor:
                    item.Monitor = bFlag;
                    break;
                case Targets.Trace:
                    item.Trace = bFlag;
                    break;
                default:
                    break;
            }
        }

    }
}
