/*
 * Reads the loader's station connection table from FLoader.dll into one unmanaged block and builds
 * per-station records from it. ConnectDoc creates a ConnectInfo and fills it at once.
 * readConnectInfo zeroes the block, copies 32 loader rows into 79-byte slots and queries each
 * station with a nonzero ID for its model and generation. getConnectInfo re-reads the block before
 * looking up an ID, while GetCheckedInvList and readStateFromAmp use the block as it stands, so
 * they need an earlier read and must not run after Dispose frees it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;


//---------------------------------------------------------------------------
//	接続設定情報クラス
//---------------------------------------------------------------------------
	public class CONNECTINF		// 接続情報
	{
		/// <summary>
		/// One-based station number, the slot position plus one; it stays 0 when getConnectInfo
		/// falls back to the first slot.
		/// </summary>
		public Int32	index;					// ｲﾝﾃﾞｯｸｽ
		public string	szName;					// ｱﾝﾌﾟ名称
		public Byte		byKisyuCode;			// ｱﾝﾌﾟ機種
		public Int32	nID;					// ｱﾝﾌﾟID
		public Byte		byGenerationCode;		// ｱﾝﾌﾟ世代
		public Int32	bCheck;					// ﾁｪｯｸ状態
		public Int32	nState;					// ｱﾝﾌﾟ状態(0:未接続,1:入切状態,2:入切入切状態)
	}



	//	接続情報（ローダの接続設定）：先頭16バイト（接続数、通信対象INV、予備）の後に32局分
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct stConnectedSetData
	{
		/// <summary>
		/// Bytes per station slot are 4+4+4+1+1+65 = 79, so with no padding under Pack = 1 the
		/// whole struct is 16 + 32*79 = 2544 bytes.
		/// </summary>
		public const int INV_SIZE = 79;		//	(+0:ﾁｪｯｸ状態, +4:ID, +8:状態, +12:機種, +13:世代, +14:名称[65])

		public Int32	nConnectionNum;			// 接続数
		public Int32	nConnectionNo;			// 通信対象INV(ﾁｪｯｸされた局の中の番号)
		public fixed Int32	nReserve[2];
		/// <summary>
		/// Raw slot storage addressed by hand with byte offsets; each slot's name runs from +14 to
		/// +78.
		/// </summary>
		public fixed byte	stInv[32 * INV_SIZE];
	}


	//	接続情報
	public partial class ConnectInfo : IDisposable
	{
		//	ﾛｰﾀﾞの接続設定：接続数の後に32局分(+0:No, +4:ﾁｪｯｸ状態, +8:状態, +12:名称[65], +77:ID)
		private const int LOADER_TABLE_SIZE = 4 + 32 * 81;
		/// <summary>
		/// Rows follow the 4-byte count, so row n starts at 4 + n*81; row 2, for example, starts at
		/// 166.
		/// </summary>
		private const int LOADER_ROW_SIZE = 81;
		/// <summary>
		/// Buffer size passed to Loader_Com_SettingGet; getConnectType reads only its first Int32.
		/// </summary>
		private const int LOADER_SETTING_SIZE = 558;	// SPrdSupData_View

		private static class NativeMethods
		{
			[DllImport("FLoader.dll")]
			public static extern int Loader_Com_ConectSetGet(byte[] param);
			[DllImport("FLoader.dll")]
			public static extern unsafe int Loader_Func_ConnectionNo_Get(int* nAmp);
			[DllImport("FLoader.dll")]
			public static extern unsafe int Loader_Com_TypeGet(int* type);
			[DllImport("FLoader.dll")]
			public static extern int Loader_Com_SettingGet(int type, byte[] param);
		}

		//	ﾛｰﾀﾞの接続設定を読み込む（局番のあるINVは機種、世代をINVから読む）
		public unsafe void readConnectInfo()
		{
			// The block is allocated once and reused on later reads until fin frees it.
			if (m_stData == null)
			{
				m_stData = (stConnectedSetData*)Marshal.AllocHGlobal(sizeof(stConnectedSetData));
			}
			byte* pData = (byte*)m_stData;
			// Zeroing first means a failed loader read leaves a count of 0 and empty slots, and
			// every copied name keeps a terminating zero.
			for (int i = 0; i < sizeof(stConnectedSetData); i++)
			{
				pData[i] = 0;
			}

			byte[] table = new byte[LOADER_TABLE_SIZE];
			// On failure the method returns with the block still zeroed, so later lookups see no
			// stations.
			if (NativeMethods.Loader_Com_ConectSetGet(table) != 0)
			{
				return;
			}
			int nAmp = 0;
			NativeMethods.Loader_Func_ConnectionNo_Get(&nAmp);
			m_stData->nConnectionNum = BitConverter.ToInt32(table, 0);
			m_stData->nConnectionNo = nAmp;

			for (int nIndex = 0; nIndex < 32; nIndex++)
			{
				// Row fields map to slot fields as follows: row +4 (check) to slot +0, row +77
				// (ID) to slot +4, and row +8 (state) to slot +8. For station 0 the row starts at
				// table byte 4 and the slot at block byte 16.
				int nRow = 4 + nIndex * LOADER_ROW_SIZE;
				byte* pInv = (byte*)m_stData + 16 + nIndex * stConnectedSetData.INV_SIZE;
				*(Int32*)(pInv + 0) = BitConverter.ToInt32(table, nRow + 4);
				*(Int32*)(pInv + 4) = BitConverter.ToInt32(table, nRow + 77);
				*(Int32*)(pInv + 8) = BitConverter.ToInt32(table, nRow + 8);
				// Copies at most 64 name bytes and stops at the first zero, so slot byte +78 stays
				// 0 from the zeroing and the name string always ends inside its slot.
				for (int i = 0; i < 64 && table[nRow + 12 + i] != 0; i++)
				{
					*(pInv + 14 + i) = table[nRow + 12 + i];
				}

				// Only stations with a nonzero ID are queried; the others keep model and
				// generation 0.
				if (*(Int32*)(pInv + 4) != 0)
				{
					try
					{
						// The top nibble of the status becomes the model and the next nibble the
						// generation: status 0x3200 gives model 3 and generation 2. An exception
						// is swallowed, leaving both at 0 while the loop continues.
						UInt16 ampStatus = PrdAdaptor.ReadFuncCode((short)(*(Int32*)(pInv + 4)), 0x17, 0x08);
						*(pInv + 12) = (byte)((ampStatus & 0xF000) >> 12);
						*(pInv + 13) = (byte)((ampStatus & 0x0F00) >> 8);
					}
					catch (Exception)
					{
					}
				}
			}
		}

		//	通信対象の接続種別（0:RS485, 1:USB）
		public unsafe int getConnectType()
		{
			int type = 0;
			byte[] setting = new byte[LOADER_SETTING_SIZE];
			// Fetches the type first, then the settings for that type. If either call returns
			// nonzero the result is -1; otherwise it is the first Int32 of the settings.
			if (NativeMethods.Loader_Com_TypeGet(&type) != 0 || NativeMethods.Loader_Com_SettingGet(type, setting) != 0)
			{
				return -1;
			}
			return BitConverter.ToInt32(setting, 0);
		}

		//	INV情報は先頭から16バイト目以降に79バイト毎に並ぶ
		//	(+0:ﾁｪｯｸ状態, +4:ID, +8:状態, +12:機種, +13:世代, +14:名称)
		private unsafe stConnectedSetData* m_stData;

		//	デストラクタ
		private unsafe void fin()
		{
			// Nulling the pointer makes a second Dispose do nothing and lets readConnectInfo
			// allocate again.
			if (m_stData != null)
			{
				Marshal.FreeHGlobal((IntPtr)m_stData);
				m_stData = null;
			}
		}


		//	接続Type設定の項目に応じた数値を算出する。
		public int getConnectTypeBySetUp(int isSx, int modeConnectType, int targetUSB)
		{
			int nType;

			//	α、下記以外の組み合わせは未サポートの為、不正値にする
			if (isSx == 0 && modeConnectType == 0) {
				nType = 0;

			} else if (isSx == 0 && modeConnectType == 1 && targetUSB == 0) {
				nType = 1;

			} else if (isSx == 0 && modeConnectType == 1 && targetUSB == 1) {
				nType = 2;

			} else if (isSx == 0 && modeConnectType == 1 && targetUSB == 2) {
				nType = 6;

			} else if (isSx == 1 && modeConnectType == 0) {
				nType = 3;

			} else if (isSx == 1 && modeConnectType == 1) {
				nType = 4;

			} else if (isSx == 1 && modeConnectType == 2) {
				nType = 5;

			} else {
				nType = -1;
			}

			return nType;

		}

		public unsafe CONNECTINF getConnectInfo(int nID)
		{
			CONNECTINF info = null;
			int        nIndex;
			bool ret = false;
			byte* pInv;
			byte* pAmp;

			// Re-reads the whole table on every call, discarding anything readStateFromAmp wrote
			// into the block.
			readConnectInfo();

			info = new CONNECTINF();

			for (nIndex = 0; nIndex < 32; nIndex++)
			{		
				pInv = (byte*)m_stData + 16 + nIndex * 79;

				//指定したIDがあった場合、そのIDの情報を入れる
				if (nID == *(Int32*)(pInv + 4) && nID != 0)
				{
					info.index = nIndex + 1;
					info.bCheck = *(Int32*)(pInv + 0);
					info.byKisyuCode = *(pInv + 12);
					info.byGenerationCode = *(pInv + 13);
					info.nState = *(Int32*)(pInv + 8);
					info.nID = *(Int32*)(pInv + 4);
					info.szName = new string((sbyte*)(pInv + 14));
					ret = true;
					break;
				}
			}

			//指定したIDがなかった場合、接続IDの情報を入れる
			if (ret == false)
			{
				// The fallback copies the first slot (block offsets 16 to 30 are its +0 to +14)
				// but leaves index 0, and nID may differ from the one requested.
				pAmp = (byte*)m_stData;
				info.bCheck = *(Int32*)(pAmp + 16);
				info.byKisyuCode = *(pAmp + 28);
				info.byGenerationCode = *(pAmp + 29);
				info.nState = *(Int32*)(pAmp + 24);
				info.nID = *(Int32*)(pAmp + 20);
				info.szName = new string((sbyte*)(pAmp + 30));
			}

			return info;
		}
		

		//	チェックされているINV情報のリストを返す
		public unsafe CONNECTINF[] GetCheckedInvList()
		{
			List<CONNECTINF> inflist = null;
			CONNECTINF info = null;
			int nIndex;
			byte* pInv;

			inflist = new List<CONNECTINF>();

			for (nIndex = 0; nIndex < 32; nIndex++)
			{
				pInv = (byte*)m_stData + 16 + nIndex * 79;

				// Only the exact value 1 counts as checked; no loader read happens here, so the
				// list reflects the last readConnectInfo.
				if (*(Int32*)(pInv + 0) == 1)
				{
					info = new CONNECTINF();
					info.index = nIndex + 1;
					info.bCheck = *(Int32*)(pInv + 0);
					info.byKisyuCode = *(pInv + 12);
					info.byGenerationCode = *(pInv + 13);
					info.nState = *(Int32*)(pInv + 8);
					info.nID = *(Int32*)(pInv + 4);
					info.szName = new string((sbyte*)(pInv + 14));
					inflist.Add(info);
				}
			}

			return inflist.ToArray();
		}

        // 接続装置状態取得
        public unsafe CONNECTINF readStateFromAmp(Int32 invNo)
        {
            // invNo is one-based like CONNECTINF.index, so 1 addresses the slot at byte 16.
            Int32 index = invNo - 1;
            CONNECTINF info = null;
            UInt16 ampStatus = 0;
            byte* pInv = (byte*)m_stData + 16 + index * 79;

            //接続デバイスのID（0x0000の場合は未接続）
            Int32 connectNo = *(Int32*)(pInv + 4);

            // State, model and generation are rewritten in the shared block, so GetCheckedInvList
            // sees them until the next readConnectInfo.
            switch (connectNo)
            {
                //未接続
                case 0:
                    *(Int32*)(pInv + 8) = 1;
                    break;
                //α－ｘ
                case 0x100:
                    *(Int32*)(pInv + 8) = 2;
                    *(pInv + 12) = 3;
                    *(pInv + 13) = 3;
                    break;
                // State is set to 1 before the query and 2 after it. An exception from
                // ReadFuncCode is not caught here, so it propagates with the slot at state 1 and
                // model and generation 0.
                default:
                    *(Int32*)(pInv + 8) = 1;
                    *(pInv + 12) = 0;
                    *(pInv + 13) = 0;
                    //アンプの状態取得
					ampStatus = PrdAdaptor.ReadFuncCode((short)(*(Int32*)(pInv + 4)), 0x17, 0x08);    //0x17:RRF2 0x08:RRF2_NUMBER2n
                    *(Int32*)(pInv + 8) = 2;
                    *(pInv + 12) = (byte)((ampStatus & 0xF000) >> 12);
                    *(pInv + 13) = (byte)((ampStatus & 0x0F00) >> 8);
                    break;
            } 


            info = new CONNECTINF();
            //情報設定
            info.index = index + 1;
            info.bCheck = *(Int32*)(pInv + 0);
            info.byKisyuCode = *(pInv + 12);
            info.byGenerationCode = *(pInv + 13);
            info.nState = *(Int32*)(pInv + 8);
            info.nID = *(Int32*)(pInv + 4);
            info.szName = new string((sbyte*)(pInv + 14));

            return info;
        }


		//	SJISの2バイト文字の先頭バイトかどうか
		private bool isSJISHead(sbyte _in)
		{
			// The cast makes values above 0x7F compare as unsigned, so sbyte -127 is 0x81 and
			// counts as a lead byte.
			byte byteIn = (byte)_in;
			if ((0x81 <= byteIn && byteIn <= 0x9f) || (0xe0 <= byteIn && byteIn <= 0xfc))
				return true;
			else
				return false;
		}


		#region IDisposable Member

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				//デストラクタ実行
				this.fin();
			}

			return;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			
			return;
		}

		#endregion
	}



	//	接続情報ドキュメント
	public class ConnectDoc : IDisposable
	{
		private ConnectInfo m_info;


		//	コンストラクタ
		public ConnectDoc()
		{
			// Reads the loader table at construction, so GetCheckedInvList on the returned
			// ConnectInfo has data without a separate read.
			m_info = new ConnectInfo();
			m_info.readConnectInfo();
		}


		//	デストラクタ
		private void fin()
		{
			// After a first Dispose m_info is null, so the cast yields null and the check skips
			// it; a repeated Dispose does nothing more.
			IDisposable tmp = (IDisposable)(m_info);
			if (tmp != null)
				tmp.Dispose();

			m_info = null;
		}


		//	接続情報取得
		public ConnectInfo getConnectInfo()
		{
			return m_info;
		}



		#region IDisposable Member

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				//デストラクタ実行
				this.fin();
			}

			return;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);

			return;
		}

		#endregion
	}


//---------------------------------------------------------------------------
