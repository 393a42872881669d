/*
 * Holds four UInt16 codes: KisyuCode, GenerationCode, RegionCode and VoltageCode. They can be read
 * from or written as XML child elements, or packed into a single Format17 word at 4 bits each.
 * Equality and hashing use KisyuCode alone, so instances that differ only in the other three codes
 * count as equal and share a hash key. Names, the loader code and Ini are looked up from these
 * codes through PrdAdaptor and CustomizableLogicIni. The ReadXml override reads the children
 * without calling OnReadXmlFinished.
 */
using System;
using System.Collections.Generic;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイザブルロジック設定情報の中のインバータ機種情報を表すクラス
    /// （プロジェクトファイル、書込ファイル、カスタマイザブルロジックXML）
    /// </summary>
    public class CustomizableLogicKisyuInfo : CustomizableLogicSettingItem
        , System.Collections.Generic.IEqualityComparer<CustomizableLogicKisyuInfo>
        , System.IEquatable<CustomizableLogicKisyuInfo>
    {
        #region XMLタグ
        /// <summary>
        /// WriteXmlElement and ReadXmlElement both use these tag names, so renaming one changes
        /// reading and writing together.
        /// </summary>
        private const string XML_TAG_KISYU_CODE = "KisyuCode";            // インバータ機種コード
        private const string XML_TAG_GENERATION_CODE = "GenerationCode";         // 世代コード
        private const string XML_TAG_REGION_CODE = "RegionCode";            // 地域コード
        private const string XML_TAG_VOLTAGE_CODE = "VoltageCode";           // 電圧コード
        #endregion ////////////////////////////////////////////////////////////////////
                        // XMLタグ


        #region プロパティ
        /// <summary>
        /// インバータ機種コード
        /// </summary>
        public UInt16 KisyuCode
        {
            get;
            set;
        }

        /// <summary>
        /// 世代コード
        /// </summary>
        public UInt16 GenerationCode
        {
            get;
            set;
        }

        /// <summary>
        /// 地域コード
        /// </summary>
        public UInt16 RegionCode
        {
            get;
            set;
        }

        /// <summary>
        /// 電圧コード
        /// </summary>
        public UInt16 VoltageCode
        {
            get;
            set;
        }

        /// <summary>
        /// インバータ機種情報から得られる定数定義情報
        /// </summary>
        public CustomizableLogicKisyuIni Ini
        {
            get
            {
                // This is looked up again on every access rather than stored, so it follows any
                // later change to the codes.
                return CustomizableLogicIni.KISYU.GetIni(this);
            }
        }
        #endregion ////////////////////////////////////////////////////////////////////
                    // プロパティ


        #region 公開メソッド
        /// <summary>
        /// 設定コピー
        /// </summary>
        /// <param name="source">コピー元インバータ機種情報</param>
        public void CopyFrom(CustomizableLogicKisyuInfo source)
        {
            // All four codes are copied, so the copy also matches the source in GetFormat17Value
            // and ToString, not just in Equals.
            KisyuCode = source.KisyuCode;
            GenerationCode = source.GenerationCode;
            RegionCode = source.RegionCode;
            VoltageCode = source.VoltageCode;
        }

        /// <summary>
        ///     Format17値を設定
        /// </summary>
        /// <param name="usValue">Format17値</param>
        public void SetFormat17Value(UInt16 usValue)
        {
            // Splits the word into four nibbles from high to low. For example, 0x1234 gives
            // KisyuCode 1, GenerationCode 2, RegionCode 3 and VoltageCode 4, and each result is
            // between 0 and 15.
            KisyuCode = (UInt16)((usValue & 0xF000) >> 12);
            GenerationCode = (UInt16)((usValue & 0x0F00) >> 8);
            RegionCode = (UInt16)((usValue & 0x00F0) >> 4);
            VoltageCode = (UInt16)(usValue & 0x000F);
        }

        public UInt16 GetFormat17Value()
        {
            UInt16 usValue = 0;

            // This reverses SetFormat17Value. Each code is masked to its low 4 bits, so a code
            // above 15 loses its upper bits; for example, KisyuCode 0x12 packs as 2, giving
            // 0x2000.
            usValue |= (UInt16)((KisyuCode & 0x000F) << 12);
            usValue |= (UInt16)((GenerationCode & 0x000F) << 8);
            usValue |= (UInt16)((RegionCode & 0x000F) << 4);
            usValue |= (UInt16)(VoltageCode & 0x000F);

            return usValue;
        }

        /// <summary>
        ///     ローダ用の機種コードを取得
        /// </summary>
        public UInt16 GetLoaderKisyuCode()
        {
            // The result depends on both KisyuCode and GenerationCode, and PrdAdaptor does the
            // conversion.
            return PrdAdaptor.ConvertInverterKisyuCodeToApply(KisyuCode, GenerationCode);
        }

        /// <summary>
        ///     製品機種名を取得
        /// </summary>
        public string GetKisyuName()
        {
            return PrdAdaptor.GetKisyuName(KisyuCode, GenerationCode);
        }

        /// <summary>
        ///     表示用の機種名を取得（必要に応じて機種コードを付加）
        /// </summary>
        /// <returns></returns>
        public string GetDisplayKisyuName()
        {
            // まずは対象機種の名称と機種コードを取得
            string strKisyuName = string.Empty;
            string strKisyu = GetKisyuName();

            // 名称を取得できない場合には、製品機種コードのみ
            if (string.IsNullOrEmpty(strKisyu))
            {
                // If PrdAdaptor returns a null or empty name, only KisyuCode is formatted. The
                // other three codes never appear in the display name.
                strKisyuName = string.Format(CustomizableLogicResources.KisyuCode_Format, KisyuCode);
            }
            // 名称と機種コードを取得できた場合には、［機種名（機種コード）］という形式にして返す
            else
            {
                strKisyuName = string.Format(CustomizableLogicResources.KisyuNameAndCode_Format, strKisyu, KisyuCode);
            }

            return strKisyuName;
        }
        #endregion ////////////////////////////////////////////////////////////////////
                    // 公開メソッド


        #region 実装: カスタマイザブルロジック設定情報（XML）の各項目を表すクラス

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // 子要素を順に読み込む
            XmlLoopReader.ReadXmlElement(xmlReader, this.ReadXmlElementNoReturn);
        }

        #endregion ////////////////////////////////////////////////////////////////////
                        // 実装: カスタマイザブルロジック設定情報（XML）の各項目を表すクラス


        #region 非公開メソッド

        public void WriteXmlElement(System.Xml.XmlWriter xmlWriter)
        {
            // Each code is written as a plain decimal element, with the same tags that
            // ReadXmlElement recognizes.
            xmlWriter.WriteElementString(XML_TAG_KISYU_CODE, KisyuCode.ToString());
            xmlWriter.WriteElementString(XML_TAG_GENERATION_CODE, GenerationCode.ToString());
            xmlWriter.WriteElementString(XML_TAG_REGION_CODE, RegionCode.ToString());
            xmlWriter.WriteElementString(XML_TAG_VOLTAGE_CODE, VoltageCode.ToString());
        }

        /// <summary>
        /// XML項目を読み込む
        /// </summary>
        /// <param name="xmlReader">読み込み元</param>
        /// <returns>未処理の場合はtrue</returns>
        public bool ReadXmlElement(System.Xml.XmlReader xmlReader)
        {
            // The result is true when the element was one of the four tags and was consumed, and
            // false for any other name, which is left unread.
            bool bNeedLoop = true;

            switch (xmlReader.Name)
            {
                case XML_TAG_KISYU_CODE:
                    // ReadElementString consumes the whole element, including its end tag, and
                    // leaves the reader on the following node.
                    KisyuCode = ConversionFunc.parse<UInt16>(xmlReader.ReadElementString());
                    break;

                case XML_TAG_GENERATION_CODE:
                    GenerationCode = ConversionFunc.parse<UInt16>(xmlReader.ReadElementString());
                    break;

                case XML_TAG_REGION_CODE:
                    RegionCode = ConversionFunc.parse<UInt16>(xmlReader.ReadElementString());
                    break;

                case XML_TAG_VOLTAGE_CODE:
                    VoltageCode = ConversionFunc.parse<UInt16>(xmlReader.ReadElementString());
                    break;

                default:
                    // An unknown element is not consumed here; the caller's loop decides what to
                    // do with it.
                    bNeedLoop = false;
                    break;
            }

            return bNeedLoop;
        }


        #region XmlLoopReader.XmlReadMethod デリゲートとして指定できるメソッド

        /// <summary>
        /// XML項目を読み込む
        /// </summary>
        /// <remarks>XmlLoopReader.XmlReadMethod デリゲートとして指定できるメソッド。</remarks>
        /// <param name="xmlReader">読み込み元</param>
        public void ReadXmlElementNoReturn(System.Xml.XmlReader xmlReader)
        {
            // Drops the bool so the method fits the delegate that ReadXml passes to XmlLoopReader,
            // which loses the difference between known and unknown elements on that path.
            this.ReadXmlElement(xmlReader);
        }
        #endregion ////////////////////////////////////////////////////////////////////
                    // XmlLoopReader.XmlReadMethod デリゲートとして指定できるメソッド

        #endregion ////////////////////////////////////////////////////////////////////
                    // 非公開メソッド

        #region メソッドオーバーライド

        /// <summary>
        /// 絶対等価性を判定
        /// </summary>
        /// <param name="other">判定対象オブジェクト</param>
        /// <returns>絶対等価性</returns>
        public bool Equals(CustomizableLogicKisyuInfo other)
        {
            // Compares KisyuCode only. other must not be null, since reading its KisyuCode would
            // throw NullReferenceException.
            return this.KisyuCode == other.KisyuCode;
        }

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns>文字列化結果</returns>
        public override string ToString()
        {
            // Unlike Equals, this formats all four codes, so two equal instances can still print
            // differently.
            return string.Format(
                CustomizableLogicResources.InverterInfo_Format,
                this.KisyuCode,
                this.GenerationCode,
                this.RegionCode,
                this.VoltageCode);
        }

        public override int GetHashCode()
        {
            // The hash comes from KisyuCode alone, matching Equals, so equal instances always hash
            // the same.
            Int32 obj = 0;
            obj += this.KisyuCode.GetHashCode();

            return obj;
        }

        bool IEquatable<CustomizableLogicKisyuInfo>.Equals(CustomizableLogicKisyuInfo other)
        {
            return this.Equals(other);
        }

        bool IEqualityComparer<CustomizableLogicKisyuInfo>.Equals(CustomizableLogicKisyuInfo x, CustomizableLogicKisyuInfo y)
        {
            // This calls x's Equals, so a null x throws, and a null y also throws inside it.
            return x.Equals(y);
        }

        int IEqualityComparer<CustomizableLogicKisyuInfo>.GetHashCode(CustomizableLogicKisyuInfo obj)
        {
             // Uses the argument's own hash rather than this instance's, so any instance can serve
             // as the comparer.
             return obj.GetHashCode();
        }
        #endregion ////////////////////////////////////////////////////////////////////
                    // メソッドオーバーライド
    }
}
