/*
 * Keeps one process-wide object whose plain fields hold circuit-editing flags, shared by the code
 * that sets and reads them; nothing here synchronises access.
 */
namespace ALRIRIO.Class
{
	public sealed class Singleton
	{
		/// <summary>
		/// Created once by the static initializer and never replaced.
		/// </summary>
		private static readonly Singleton instance = new Singleton();
		
		/// <summary>
		/// Private, so no other instance can exist; nCancelFlg keeps the int default of 0.
		/// </summary>
		private Singleton()
		{
			flg = 0;			//回路編集状態保持用
			startFlg = false;	//回路編集状態保持用
		}

		public static Singleton Instance
		{
			get
			{
				return instance;
			}
		}

		private int nCancelFlg;			//回路チェックボタンを色付けするタイミングを広げるため

		/// <summary>回路データ開始フラグ回路チェックボタンを色付けするタイミングを広げるため</summary>
		/// <param name="nCancelFlg">0:回路データ保存開始；1:回路データ保存終了</param>
		public int NCancelFlg
		{
			get { return nCancelFlg; }
			set { nCancelFlg = value; }
		}

		private bool startFlg;		//回路編集状態保持用

		/// <summary>編集フラグ</summary>
		/// <param name="startFlg">false:開始中でない場合;true:開始した場合</param>
		public bool StartFlg
		{
			get { return startFlg; }
			set { startFlg = value; }
		}

		private int flg;			//回路編集状態保持用

		public int Flg
		{
			get { return flg; }
			set { flg = value; }
		}
	}
}
