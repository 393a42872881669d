
namespace ALRIRIO
{
    /// <summary>
    /// カスタマイザブルロジックオンライン用Workerクラス
    /// </summary>
    public abstract class CustomizableLogicOnlineWorker : CustomizableLogicWorker
    {
        /// <summary>
        /// 局番
        /// </summary>
        protected short m_sKyoku;

        /// <summary>
        /// 複数アクセスにしたかどうか
        /// </summary>
        protected bool m_bPluralityAccess;

        /// <summary>
        /// (通信で指定する)複数アクセス機能コードの数
        /// </summary>
        protected int m_nPluralityFuncCodeNum = 10;

        /// <summary>
        /// (通信で指定する)シリアルアクセス機能コードの数
        /// </summary>
        protected int m_nSerialFuncCodeNum = 40;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logger">ログ出力用</param>
        protected CustomizableLogicOnlineWorker(ICustomizableLogicLogger logger)
            : base(logger)
        {
        }

        /// <summary>
        /// 局番
        /// </summary>
        public short Kyoku
        {
            get { return m_sKyoku; }
            set { m_sKyoku = value; }
        }

        /// <summary>
        /// 複数アクセスにしたかどうか
        /// </summary>
        public bool PluralityAccess
        {
            get { return m_bPluralityAccess; }
            set { m_bPluralityAccess = value; }
        }
    }
}
