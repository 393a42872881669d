namespace ALRIRIO
{
	/// <summary>
	/// インバータ情報定義
	/// </summary>
	public class InverterInfo
	{
		public short kyoku;			// 局
		public int page;			// ページ
		public int stepno;			// ステップ番号
		public int type;			// タイプ
		public int invno;			// インバータ番号
	}
}
