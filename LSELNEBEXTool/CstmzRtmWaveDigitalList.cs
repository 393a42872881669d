using System.Reflection;


    // ユーザーモニタ波形設定デジタルリストの定義
    // T : 対象アイテム（ここでは CstmzRtmWaveDigital で固定）
    [DefaultMemberAttribute("Item")]
    public class CstmzRtmWaveDigitalList : CstmzRtmWaveItemList<CstmzRtmWaveDigital>
    {
        // XMLタグ文字列(親クラス毎にOverride)
        public const string XML_TAG_DIGITALS = "Digitals";
        // XMLタグ文字列
        protected override string XmlTag { get { return XML_TAG_DIGITALS; } }
        // 子クラスのXMLタグ文字列(見つけられなかったので直接記入)
        protected override string ChildXmlTag { get { return "Digital"; } }

        //////////////////////////////////////////////////
        // コンストラクタ
        //////////////////////////////////////////////////
        public CstmzRtmWaveDigitalList()
        {
        }
    }
