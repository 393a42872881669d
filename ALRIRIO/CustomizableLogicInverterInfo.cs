/*
 * Holds the inverter's model information, capacity, maximum step count and ROM version, copies
 * them field by field, and saves and loads them as XML elements. Writing emits the model's
 * elements first, then Capacity and MaxNumStep; RomVersion is copied but is neither written nor
 * read here. Reading handles one element at a time: ReadXmlElement either consumes Capacity or
 * MaxNumStep or hands the element to the model info, and reports whether it was taken.
 */
using System.Xml;

namespace ALRIRIO
{
    public class CustomizableLogicInverterInfo
    {
        private const string XML_TAG_CAPACITY       = "Capacity";
        private const string XML_TAG_MAX_NUM_STEP   = "MaxNumStep";

        /// <summary>
        /// インバータ機種情報
        /// </summary>
        public CustomizableLogicKisyuInfo Kisyu { get; private set; }

        /// <summary>
        /// インバータの容量
        /// </summary>
        public double Capacity { get; set; }

        /// <summary>
        /// ステップ最大数
        /// </summary>
        public int MaxNumStep { get; set; }

        /// <summary>
        /// インバータROMバージョン
        /// </summary>
        public ushort RomVersion { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicInverterInfo()
        {
            // Kisyu is created once and its setter is private, so CopyFrom copies into this object
            // rather than sharing the source's object.
            Kisyu   = new CustomizableLogicKisyuInfo();
        }

        /// <summary>
        /// クラスのデータを複製
        /// </summary>
        /// <param name="source">複製元</param>
        public void CopyFrom(CustomizableLogicInverterInfo source)
        {
            Kisyu.CopyFrom(source.Kisyu);
            Capacity    = source.Capacity;
            MaxNumStep  = source.MaxNumStep;
            RomVersion  = source.RomVersion;
        }

        #region XML

        /// <summary>
        /// XML要素の書き込み
        /// </summary>
        /// <param name="xmlWriter">書き込み対象</param>
        public void WriteXmlElement(XmlWriter xmlWriter)
        {
            // クラスの格納
            Kisyu.WriteXmlElement(xmlWriter);

            // クラスの内容
            xmlWriter.WriteElementString(XML_TAG_CAPACITY,      Capacity.ToString());
            xmlWriter.WriteElementString(XML_TAG_MAX_NUM_STEP,  MaxNumStep.ToString());
        }

        /// <summary>
        /// XML要素の読み込み
        /// </summary>
        /// <param name="xmlReader">読み込み対象</param>
        /// <returns>読み込めたかどうか</returns>
        public bool ReadXmlElement(XmlReader xmlReader)
        {
            // クラスの内容
            switch (xmlReader.Name)
            {
                case XML_TAG_CAPACITY:      // 容量
                    // Text that does not parse falls back to 0.0 for capacity and to 0 for the
                    // step count.
                    Capacity    = ConversionFunc.toDouble(xmlReader.ReadElementString(), 0.0);
                    return true;

                case XML_TAG_MAX_NUM_STEP:  // ステップ最大数
                    MaxNumStep  = ConversionFunc.toInt(xmlReader.ReadElementString(), 0);
                    return true;
            }

            // クラスの格納
            return Kisyu.ReadXmlElement(xmlReader);
        }

        /// <summary>
        /// XML要素の読み込み（返値を使用しない）
        /// </summary>
        /// <param name="xmlReader">読み込み対象</param>
        public void ReadXmlElementNoReturn(XmlReader xmlReader)
        {
            // For callers that do not need to know whether the element was recognized.
            ReadXmlElement(xmlReader);
        }

        #endregion
    }
}
