/*
 * Holds everything the logic editor records about one placed symbol: its kind, the tab pages,
 * canvas and controls it belongs to, three step numbers, a display priority, two assignment flags,
 * optional detail types for logic and in/out symbols, an in/out number and a control used while
 * moving. The constructor stores every argument unchanged, and each property is a plain get and
 * set over its field with no checks, events or copying. Instances therefore stay fully mutable and
 * hold references to controls without owning or disposing them.
 */
namespace ALRIRIO {
    using System;


    /// <summary>
    /// CustomizableLogicTabSymbolItem クラス パブリックメソッド・変数定義
    /// </summary>
    public class CustomizableLogicTabSymbolItem
    {
        /// <summary>
        /// シーケンスエディタシンボルタイプ列挙体
        /// </summary>
        public enum Types
        {
            /// <summary>
            /// First member, value 0, so default(Types) is Non.
            /// </summary>
            Non,            //  何もなし(初期状態)
            ProgramTab,     //  プログラムタブ
            ProgramTabReturn,   //プログラムタブ戻り
            FBTab,          //  機能ブロックタブ
            FBTabReturn,    //  機能ブロックタブ戻り
            FB,             //  機能ブロック
            Step,           //  ステップ
            Branch,         //  分岐
            InOut,          //  入出力
        }

        /// <summary>
        /// No range check: any int, negative included, is stored and returned as given. The same
        /// holds for every int property below.
        /// </summary>
        public int Index
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }

        public Types ObjectType
        {
            get
            {
                return m_objectType;
            }
            set
            {
                m_objectType = value;
            }
        }

        /// <summary>
        /// Replaces only the reference; the previous page is neither detached nor disposed here.
        /// </summary>
        public CustomizableLogicTabPage TabPage
        {
            get
            {
                return m_tabPage;
            }
            set
            {
                m_tabPage = value;
            }
        }

        /// <summary>
        /// Separate from TabPage; setting one never changes the other.
        /// </summary>
        public CustomizableLogicTabPage FBTabPage
        {
            get
            {
                return m_fbtabPage;
            }
            set
            {
                m_fbtabPage = value;
            }
        }

        /// <summary>
        /// Holds a reference only; this item neither creates nor releases the canvas.
        /// </summary>
        public CustomizableLogicCanvasControl Canvas
        {
            get
            {
                return m_canvasControl;
            }
            set
            {
                m_canvasControl = value;
            }
        }

        public CustomizableLogicSymbolControl SymbolControl
        {
            get
            {
                return m_symbolControl;
            }
            set
            {
                m_symbolControl = value;
            }
        }


        /// <summary>
        /// StepNoDefault, StepNoAuto and StepNoUser are independent fields, and setting one never
        /// updates the others. Any rule linking them, as described at the fields, has to be kept by
        /// the code that sets them.
        /// </summary>
        public int StepNoDefault
        {
            get
            {
                return m_stepNoDefault;
            }
            set
            {
                m_stepNoDefault = value;
            }
        }

        public int StepNoAuto
        {
            get
            {
                return m_stepNoAuto;
            }
            set
            {
                m_stepNoAuto = value;
            }
        }

        /// <summary>
        /// Stored separately from Index; neither property reorders anything when set.
        /// </summary>
        public int Priority
        {
            get
            {
                return m_priority;
            }
            set
            {
                m_priority = value;
            }
        }

        public int StepNoUser
        {
            get
            {
                return m_stepNoUser;
            }
            set
            {
                m_stepNoUser = value;
            }
        }

        /// <summary>
        /// Fix and AutoAssginPassFlg are independent; nothing here stops both being true.
        /// </summary>
        public bool Fix
        {
            get
            {
                return m_fix;
            }
            set
            {
                m_fix = value;
            }
        }

        /// <summary>
        /// Backed by m_autoAssginPass; the property name adds Flg but reads and writes the same
        /// value.
        /// </summary>
        public bool AutoAssginPassFlg
        {
            get
            {
                return m_autoAssginPass;
            }
            set
            {
                m_autoAssginPass = value;
            }
        }

        /// <summary>
        /// May return null. Callers need HasValue before reading Value, which otherwise throws
        /// InvalidOperationException.
        /// </summary>
        public CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes? LogicCustomPropertyType
        {
            get
            {
                return m_logicCustomPropertyType;
            }
            set
            {
                m_logicCustomPropertyType = value;
            }
        }

        /// <summary>
        /// Also nullable and unrelated to LogicCustomPropertyType; neither is cleared when
        /// ObjectType changes.
        /// </summary>
        public CustomizableLogicInOutControl.SymbolDetailTypes? InOutDetailTypes
        {
            get
            {
                return m_inoutDetailTypes;
            }
            set
            {
                m_inoutDetailTypes = value;
            }
        }

        /// <summary>
        /// Stored without relation to InOutDetailTypes, so a number is kept even when the detail
        /// type is null.
        /// </summary>
        public int InOutNo
        {
            get
            {
                return m_inoutNo;
            }
            set
            {
                m_inoutNo = value;
            }
        }

        /// <summary>
        /// Can be the same control as SymbolControl or a different one; nothing here ties the two.
        /// </summary>
        public CustomizableLogicSymbolControl InOutMoveSymbolControl
        {
            get
            {
                return m_inoutMoveSymbolControl;
            }
            set
            {
                m_inoutMoveSymbolControl = value;
            }
        }

        // コンストラクタ ---------------------------------------
        public CustomizableLogicTabSymbolItem(int index, Types objectType, CustomizableLogicTabPage tabPage,CustomizableLogicTabPage fBtabPage ,
                                                CustomizableLogicCanvasControl CanvasControl, CustomizableLogicSymbolControl symbolControl,
                                                      int stepNoDefault, int stepNoAuto, int priority, int stepNoUser, bool fix, bool autoAssginPass, 
                                                        CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes? logicCustomPropertyType,
                                                          CustomizableLogicInOutControl.SymbolDetailTypes? inoutDetailTypes, int inoutNo, 
                                                            CustomizableLogicSymbolControl inoutMoveSymbolControl)
        {
            // Arguments are stored one to one in parameter order. Several neighbouring parameters
            // share a type, such as the four ints from stepNoDefault to stepNoUser, the two bools
            // and the two tab pages. Swapping them compiles without warning and silently mixes up
            // fields.
            m_index = index;
            m_objectType = objectType;
            m_tabPage = tabPage;
            m_fbtabPage = fBtabPage;
            m_canvasControl = CanvasControl;
            m_symbolControl = symbolControl;
            m_stepNoDefault = stepNoDefault;
            m_stepNoAuto = stepNoAuto;
            m_priority = priority;
            m_stepNoUser = stepNoUser;
            m_fix = fix;
            m_autoAssginPass = autoAssginPass;
            m_logicCustomPropertyType = logicCustomPropertyType;
            m_inoutDetailTypes = inoutDetailTypes;
            m_inoutNo = inoutNo;
            m_inoutMoveSymbolControl = inoutMoveSymbolControl;
        }

        // パラメータ --------------------------------------------
        // インデックス(表示順)
        private int m_index;
        // シーケンスエディタ表示オブジェクト(シンボル)種別
        private Types m_objectType;
        // タブページオブジェクト
        private CustomizableLogicTabPage m_tabPage;
        // 機能ブロックタブページオブジェクト
        private CustomizableLogicTabPage m_fbtabPage;
        // キャンバスオブジェクト
        private CustomizableLogicCanvasControl m_canvasControl;
        // シーケンスエディタ表示オブジェクト(シンボル描画領域)
        private CustomizableLogicSymbolControl m_symbolControl;
        
        // ステップNo
        // ボタン入出力 回路出力の場合は、８（比較一致）か９（軌跡サーチ終了準備完了）が入る。
        // ジャンプ回路、O回路出力の場合は、自身のステップNoが入る。
        // タイマ回路、ファンクションスイッチの場合バックアップしておく必要あり
        private int m_stepNoDefault;
        // 自動割付時ステップNo
        // ジャンプターゲットはIF回路自動割付回路・分岐自動割付回路がセットした値が入る。
        private int m_stepNoAuto;
        // シーケンスエディタ表示順優先度
        // 画面上配置順
        private int m_priority;
        // ユーザー選択割付ステップNo
        // ユーザー入力で指定する値が入る（選択中以外はm_stepNodefaultの値が正式値となる）。
        // ファイル入出力時も、こちらの値を正式値として扱う。
        private int m_stepNoUser;
        // 割付固定（true=固定、false=自動割付対象）
        // 自動割付を実施すると、O回路出力・ジャンプ回路の固定値が、ずれる可能性がある。
        private bool m_fix;
        // 自動割付を行わない。すなわち『おまかせステップ割付』に影響を受けない。
        // タイマー回路と、ファンクションスイッチがこの値でON。
        // ジャンプの制御対象一致は遅延タイマ回路が対象。
        private bool m_autoAssginPass;

        //ロジック回路詳細
        //FB回路、四則演算、IF回路、論理演算回路が対象
        private CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes? m_logicCustomPropertyType;

        //入出力の詳細タイプを保持（入力、出力、回路出力、ジャンプ、Ｏ出力、高精度モニタ出力）
        private CustomizableLogicInOutControl.SymbolDetailTypes? m_inoutDetailTypes;
        //NOを保持
        private int m_inoutNo;

        //AfterSelectedイベント内で設置しているキャンバスオブジェクトを半透明で移動表示するときのコントロールを保持（ここでは、Z座標の領域変更は行わない）
        private CustomizableLogicSymbolControl m_inoutMoveSymbolControl;
    }
}
