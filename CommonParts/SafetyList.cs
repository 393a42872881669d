/*
 * Wraps List<T> so that reading by index never throws for a bad index. The hiding indexer and the
 * instance tryGetListItem both hand off to the static helpers, which check the range and return
 * default(T) when the index is outside it. The helpers accept any IList<T>, so they also work on
 * lists that are not SafetyList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CommonParts
{
    /// <summary>
    /// 安全にListを参照出来るようにしたもの[安全性を確保する為の[Item](添え字参照]プロパティを制限した]以下の初期化子は、追加で、好きな追加処理を記述できます。
    /// </summary>
    /// <typeparam name="T">型引数</typeparam>
    public class SafetyList<T> : List<T>
    {

        /// <summary>
        /// 既定の初期化子
        /// 空のリストが作成され、初期の容量に既定の初期値が使用される。
        /// </summary>
        public SafetyList()
            : base()
        {
        }

        /// <summary>
        /// 指定した初期の容量の空のリストを作成します。
        /// </summary>
        /// <param name="nCapacity">リストが保持できる要素数を指定する</param>
        /// <remarks>
        /// このリストは、指定した初期容量の空のリストに初期化されます。
        /// 初期の容量が0未満の場合は、 [ArgumentOutOfRangeException 例外] がスローされます。
        /// </remarks>
        public SafetyList(int nCapacity)
            : base(nCapacity)
        {
        }

        /// <summary>
        /// 指定したコレクションのコピーを含むリストを作成します。
        /// </summary>
        /// <param name="collection">
        /// 新しいリストの要素として格納するコレクションを指定する。
        /// </param>
        public SafetyList(IEnumerable<T> collection)
            : base(collection)
        {
        }

        #region 拡張的な追加をしたい処理をこの下に記述


        /// <summary>
        /// 安全性を考慮して添え字参照を行う
        /// </summary>
        /// <param name="nIndex">添え字（インデックス）</param>
        public T this[int nIndex]
        {
            // Read-only, so writes must go through Add, Insert or the base indexer. This indexer
            // hides the one on List<T>, so it only applies when the variable's static type is
            // SafetyList<T>. Through a List<T> or IList<T> reference the base indexer runs and
            // throws on a bad index.
            get
            {
                // On a three-item list, index 3 or -1 yields default(T): null for reference types
                // and 0 for int. A miss therefore looks the same as a stored default value.
                return getListItemSafety(this, nIndex);
            }
        }

        /// <summary>
        /// 指定箇所[添え字]の要素を取得する処理(安全)
        /// </summary>
        /// <param name="nIndex">指定箇所[添え字]</param>
        /// <param name="value">指定箇所[添え字]の要素(存在した場合[</param>
        public bool tryGetListItem(int nIndex, out T value)
        {
            return tryGetListItem(this, nIndex, out value);
        }


        /// <summary>
        /// 指定リストの指定箇所[添え字]の要素を取得する処理(安全)
        /// </summary>
        /// <param name="nIndex">指定箇所[添え字]</param>
        /// <param name="value">指定箇所[添え字]の要素(存在した場合[</param>
        public static bool tryGetListItem(IList<T> oList, int nIndex, out T value)
        {
            // value is set to default(T) before the range check so the out parameter is assigned
            // on every path. The bool is the only way to tell a miss from a stored default.
            bool bRet = false;
            value = default(T);
            if (nIndex >= 0 && nIndex < oList.Count)
            {
                value = oList[nIndex];
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// 指定リストの指定箇所[添え字]の要素を取得する処理(安全)を改めて、staticメソッドとして定義
        /// </summary>
        /// <param name="oList">指定リスト</param>
        /// <param name="nIndex">指定箇所[添え字]</param>
        public static T getListItemSafety(IList<T> oList, int nIndex)
        {
            T Temp = default(T);
            tryGetListItem(oList, nIndex, out Temp);
            return Temp;
        }

        #endregion
    }
}
