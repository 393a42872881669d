/*
 * Collection of analog channels, serialized as an "Analogs" element holding "Analog" children,
 * that can renumber channel indexes per step.
 */
using System;
using System.Reflection;


    // ユーザーモニタ波形設定アナログリストの定義
    // T : 対象アイテム（ここでは CstmzRtmWaveAnalog で固定）
    [DefaultMemberAttribute("Item")]
    public class CstmzRtmWaveAnalogList : CstmzRtmWaveItemList<CstmzRtmWaveAnalog>
    {
        // XMLタグ文字列(親クラス毎にOverride)
        public const string XML_TAG_ANALOGS = "Analogs";
        // XMLタグ文字列
        protected override string XmlTag { get { return XML_TAG_ANALOGS; } }
        // 子クラスのXMLタグ文字列(見つけられなかったので直接記入)
        protected override string ChildXmlTag { get { return "Analog"; } }

        //////////////////////////////////////////////////
        // コンストラクタ
        //////////////////////////////////////////////////
        public CstmzRtmWaveAnalogList()
        {
        }

        //////////////////////////////////////////////////
        // メンバ関数(子クラスで必要に応じて Override)
        //////////////////////////////////////////////////
        // Indexをステップ毎に振りなおす
        public void RenumberIndex()
        {
            // Walks the list in its current order and restarts at 0 whenever the step number
            // changes, so steps 1,1,2,2,2 get indexes 0,1,0,1,2. Each step's items must be
            // contiguous, as after sorting with CompareTo; steps 1,2,1 would give 0,0,0. Because
            // prev starts at 0, a leading step 0 simply counts from 0.
            int nNewIndex = 0;
            int nPrevStepNo = 0;

            // StepNoの出現毎に振り直し
            foreach (CstmzRtmWaveAnalog analog in this)
            {
                if (nPrevStepNo != analog.StepNo)
                {
                    nPrevStepNo = analog.StepNo;
                    nNewIndex = 0;
                }
                analog.Index = nNewIndex;
                ++nNewIndex;
            }
        }
    }
