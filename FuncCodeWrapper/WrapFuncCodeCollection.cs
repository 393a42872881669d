/*
 * Owns one native PRD parameter structure obtained from WrapCSharpAPI, plus an ArrayList of
 * WrapFuncCode wrappers that point straight into that structure's allFuncData records. The loading
 * paths (init, changeDefineFile and readFromFile) fill the structure in native code and then call
 * afterLoad. afterLoad rebuilds the data-format facade, marks the collection initialized and
 * regenerates the wrappers through setFuncCodes. Inverter reads, writes, verification and
 * initialization all pass the same structure to native calls. The device index recorded by
 * readInverter or checkDifferenceVoltCapa is reused by later user-definition writes and model
 * checks. Wrappers and the pointer from getStruct refer to memory that Dispose frees, so they must
 * not outlive this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ファンクションコードの集合
/// ＰＲＤパラメータ構造体を保持し、ファンクションコードを生成して渡す
/// </summary>
public class WrapFuncCodeCollection : IDisposable
{
    # region メンバ変数
    /// <summary>
    /// 初期化済みか
    /// </summary>
    private bool _isInit;
    /// <summary>
    /// ファンクションコードの集合
    /// </summary>
    private ArrayList _funcCodes;
    /// <summary>
    /// PRDのアドレス
    /// </summary>
    private unsafe SPrdPara_Data* _data;
    /// <summary>
    /// データ整形ファサードのアドレス
    /// </summary>
    private unsafe CDataFormatFacade* _dataFormat;
    /// <summary>
    /// 機種確認の対象機器のインデックス
    /// </summary>
    private int _targetAmp;
    # endregion

    /// <summary>
    /// 既定のユーザー定義名称
    /// </summary>
    private const string DEFAULT_USER_DEFINE_NAMES = "User1,User2,User3,User4,User5";

    /// <summary>
    /// コンストラクタ（機器には接続しない）
    /// </summary>
    public WrapFuncCodeCollection()
    {
        unsafe
        {
            // Until a load succeeds, _isInit stays false and no facade exists. During that time
            // setFuncCodes builds nothing, and writeToFile and writeToInverter return 1 without
            // calling native code.
            _funcCodes = new ArrayList();
            _data = WrapCSharpAPI.newPrdData();
            _dataFormat = null;
            _isInit = false;
            // Seeds the five default user-definition names. 640 is the buffer capacity passed to
            // setString for this field, the same value setUserDefineNames uses.
            WrapCSharpAPI.setString( _data->sz_userDefineNames, 640, DEFAULT_USER_DEFINE_NAMES );
        }
    }

    /// <summary>
    /// コピーコンストラクタ
    /// </summary>
    /// <param name="src">複写元</param>
    public WrapFuncCodeCollection( WrapFuncCodeCollection src )
    {
        unsafe
        {
            _funcCodes = new ArrayList();
            // Takes its own structure from copyPrdData and builds a separate facade over that
            // structure's define table. Dispose on either object then deletes only the pointers
            // that object holds.
            _data = WrapCSharpAPI.copyPrdData( src._data );
            _dataFormat = WrapCSharpAPI.NewFormatFacade( _data->int_defineTable );
            // The init flag is copied before setFuncCodes, so wrappers are built only when the
            // source collection was initialized; an uninitialized source yields an empty list.
            _isInit = src._isInit;
            setFuncCodes();
        }
    }

    /// <summary>
    /// 定義ファイルを基に初期化する
    /// </summary>
    /// <param name="pathDefineFile">定義ファイルのパス</param>
    /// <param name="nKisyuIndex">機種インデックス</param>
    /// <param name="nRegion">仕向け</param>
    /// <param name="nVolt">電圧インデックス</param>
    /// <param name="nCapa">容量インデックス</param>
    /// <returns>0:正常 その他:異常</returns>
    public int init( string pathDefineFile, int nKisyuIndex, int nRegion, int nVolt, int nCapa )
    {
        unsafe
        {
            // The path is converted through cstr before any native use, and GetFileName below
            // works on that converted string.
            pathDefineFile = WrapCSharpAPI.cstr( pathDefineFile );
            int ret = WrapCSharpAPI.initPrdData( pathDefineFile, nKisyuIndex, nRegion, nVolt, nCapa, _data );
            // On a nonzero result the method returns before the string fields are reset and before
            // afterLoad runs, so _isInit and the wrapper list keep their earlier state.
            if ( ret != 0 )
            {
                return ret;
            }
            // A fresh load stores only the file-name part of the define path and clears the save
            // path, date and comment. 260, 32 and 1024 are the capacities handed to setString for
            // those fields.
            WrapCSharpAPI.setString( _data->sz_filePath, 260, System.IO.Path.GetFileName( pathDefineFile ) );
            WrapCSharpAPI.setString( _data->sz_saveFilePath, 260, "" );
            WrapCSharpAPI.setString( _data->sz_date, 32, "" );
            WrapCSharpAPI.setString( _data->sz_comment, 1024, "" );
            afterLoad();
            return 0;
        }
    }

    /// <summary>
    /// 定義ファイルを切り替える（両方にあるコードの値は引き継ぐ）
    /// </summary>
    /// <returns>0:正常 その他:異常</returns>
    public int changeDefineFile( string pathDefineFile, int nKisyuIndex, int nRegion, int nVolt, int nCapa )
    {
        unsafe
        {
            pathDefineFile = WrapCSharpAPI.cstr( pathDefineFile );
            // Snapshot of the current values, taken before initPrdData overwrites _data. It is
            // deleted after the if block, so it is freed on both the success and the failure path.
            SPrdPara_Data* old = WrapCSharpAPI.copyPrdData( _data );
            int ret = WrapCSharpAPI.initPrdData( pathDefineFile, nKisyuIndex, nRegion, nVolt, nCapa, _data );
            if ( ret == 0 )
            {
                // Walks every record of the old set, takes its code text from the old definition
                // table and looks that code up in the new set. Codes that exist only in the old
                // file are dropped. A code present in both files carries its old record across.
                for ( int i = 0; i < old->size_AllFuncCode; i++ )
                {
                    SPrdFuncData* src = &old->allFuncData[i];
                    SPrdFuncData* dst = WrapCSharpAPI.find( _data, WrapCSharpAPI.getDefine( old, src ).Code );
                    if ( dst != null )
                    {
                        // The whole record is overwritten by the old one, but defIndex is saved
                        // and restored. The record therefore keeps the position the new definition
                        // lookup gave it rather than the old table's index.
                        int defIndex = dst->defIndex;
                        *dst = *src;
                        dst->defIndex = defIndex;
                    }
                }
                // Applies the requested model, region, voltage and capacity indices after the
                // value transfer and records the new file name. Unlike init, this path leaves the
                // comment, date and save path as they were.
                WrapCSharpAPI.applyModelIndices( _data, nKisyuIndex, nRegion, nVolt, nCapa );
                WrapCSharpAPI.setString( _data->sz_filePath, 260, System.IO.Path.GetFileName( pathDefineFile ) );
                afterLoad();
            }
            WrapCSharpAPI.delete( old );
            return ret;
        }
    }

    /// <summary>
    /// 読込み後にファサードとインスタンスを作り直す
    /// </summary>
    private void afterLoad()
    {
        unsafe
        {
            // Deletes any previous facade before creating one over the current define table, so
            // repeated loads leave one facade held in _dataFormat.
            if ( _dataFormat != null )
            {
                WrapCSharpAPI.DeleteFormatFacade( _dataFormat, 1u );
            }
            _dataFormat = WrapCSharpAPI.NewFormatFacade( _data->int_defineTable );
            // The flag must be set before setFuncCodes, which returns without building wrappers
            // while _isInit is false.
            _isInit = true;
            setFuncCodes();
        }
    }

    /// <summary>
    /// ファイルから読み込む
    /// </summary>
    /// <param name="path">ファイルのパス</param>
    /// <param name="nAmpIndex">対象機器のインデックス</param>
    /// <returns>0:正常 1:形式違い 3:開けない</returns>
    public int readFromFile( string path, int nAmpIndex )
    {
        unsafe
        {
            // Only a 0 result triggers afterLoad. For the error codes listed in the summary, the
            // facade and wrapper list are not rebuilt.
            int ret = WrapCSharpAPI.readFuncCodeFile( path, nAmpIndex, _data );
            if ( ret == 0 )
            {
                afterLoad();
            }
            return ret;
        }
    }

    /// <summary>
    /// ファイルに書き込む（拡張子.CSVなら表示列のCSV）
    /// </summary>
    /// <returns>0:正常 その他:異常</returns>
    public int writeToFile( string path )
    {
        unsafe
        {
            // With nothing loaded, the method returns 1 without touching the file.
            if ( !_isInit )
            {
                return 1;
            }
            return WrapCSharpAPI.writeFuncCodeFile( path, _data );
        }
    }

    /// <summary>
    /// ファイルと比較する
    /// </summary>
    /// <returns>0:正常 1:形式違い 3:開けない</returns>
    public int compareToFile( string path, int nAmpIndex )
    {
        unsafe
        {
            return WrapCSharpAPI.compareFuncCodeFile( path, _data );
        }
    }

    /// <summary>
    /// 定義ファイルをエクスポートする
    /// </summary>
    public void exportFile( string path )
    {
        unsafe
        {
            WrapCSharpAPI.exportDefineFile( path, _data );
        }
    }

    /// <summary>
    /// 機器から読み込む
    /// </summary>
    /// <returns>0:正常 その他:エラーコード</returns>
    public int readFromInverter( string pathDefineFile, int nKisyuIndex, int nAmpIndex )
    {
        return readInverter( pathDefineFile, nKisyuIndex, nAmpIndex, false );
    }

    /// <summary>
    /// 機器から現存するコードだけを読み込む
    /// </summary>
    public int readExistFromInverter( string pathDefineFile, int nKisyuIndex, int nAmpIndex )
    {
        return readInverter( pathDefineFile, nKisyuIndex, nAmpIndex, true );
    }

    /// <summary>
    /// 機器からトレースバック時のコードを読み込む（模擬機器では現在値）
    /// </summary>
    public int readTraceBackFromInverter( string pathDefineFile, int nKisyuIndex, int nAmpIndex )
    {
        // Runs exactly the same full read as readFromFromInverter, with onlyExist false. No
        // separate trace-back request is made here.
        return readInverter( pathDefineFile, nKisyuIndex, nAmpIndex, false );
    }

    /// <summary>
    /// 機器から読み込む（未初期化なら機器の機種の定義ファイルで初期化する）
    /// </summary>
    private int readInverter( string pathDefineFile, int nKisyuIndex, int nAmpIndex, bool onlyExist )
    {
        unsafe
        {
            // Stores the device index for later use by writeUserDefToInverter and
            // IsSameModelAsInverter.
            _targetAmp = nAmpIndex;
            if ( !_isInit )
            {
                // When nothing is loaded yet, a null or empty path falls back to the define file
                // FuncCodeDefineTable maps from the structure's current model code. The stored
                // region is reused, and the voltage and capacity indices are passed as 0.
                string path = string.IsNullOrEmpty( pathDefineFile )
                    ? FuncCodeDefineTable.FileForModel( _data->int_model ) : pathDefineFile;
                int region = _data->int_region;
                int ret = init( path, nKisyuIndex, region, 0, 0 );
                if ( ret != 0 )
                {
                    return ret;
                }
            }
            // onlyExist is the only thing that distinguishes readExistFromInverter from the other
            // two read entry points.
            int result = WrapCSharpAPI.readFuncCodesFromInverter( nAmpIndex, _data, onlyExist );
            if ( result == 0 )
            {
                // The timestamp is written only on success. It uses a fixed yyyy/MM/dd HH:mm:ss
                // layout under InvariantCulture, independent of the UI culture, and getDate
                // returns it.
                WrapCSharpAPI.setString( _data->sz_date, 32,
                    DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture ) );
            }
            return result;
        }
    }

    /// <summary>
    /// ユーザー定義のコードを機器に書き込む
    /// </summary>
    /// <param name="codes">コードのリスト</param>
    /// <returns>true:全て書込み成功</returns>
    public bool writeUserDefToInverter( ArrayList codes )
    {
        unsafe
        {
            // The station number is derived from _targetAmp. That field is 0 unless readInverter
            // or checkDifferenceVoltCapa has set it.
            short station = WrapCSharpAPI.stationOf( _targetAmp );
            bool ok = true;
            // Every element of codes must be a string; foreach casts each element and throws
            // InvalidCastException for any other type.
            foreach ( string code in codes )
            {
                SPrdFuncData* fc = WrapCSharpAPI.find( _data, code );
                if ( fc == null )
                {
                    // A code missing from the structure makes the overall result false, but the
                    // loop continues so the remaining codes are still written.
                    ok = false;
                    continue;
                }
                FuncCodeDefine row = WrapCSharpAPI.getDefine( _data, fc );
                // Rows with Comm equal to 1 or a nonzero ReadOnly are skipped without affecting
                // the result. For example, a list made only of such codes returns true with no
                // writes.
                if ( row.Comm == 1 || row.ReadOnly != 0 )
                {
                    continue;
                }
                // &= lets every remaining write still run after one fails. The stored value is
                // converted to raw form using its definition row before being sent.
                ok &= SimDrive.Write( station, row.Code, WrapCSharpAPI.toRaw( row, fc->value ) );
            }
            return ok;
        }
    }

    /// <summary>
    /// 機器と同じ機種か（機器から読めないときは例外）
    /// </summary>
    public bool IsSameModelAsInverter()
    {
        unsafe
        {
            // A temporary structure receives the device's model so that _data is not changed.
            // finally deletes it on both the normal return and the exception path.
            SPrdPara_Data* inv = WrapCSharpAPI.newPrdData();
            try
            {
                if ( WrapCSharpAPI.setModelFromInverter( _targetAmp, inv ) != 0 )
                {
                    throw new InvalidOperationException();
                }
                return inv->int_model == _data->int_model;
            }
            finally
            {
                WrapCSharpAPI.delete( inv );
            }
        }
    }

    /// <summary>
    /// 機器との電圧・容量の違いを調べ、複写動作モードに設定する
    /// </summary>
    /// <returns>0:続行 その他:エラーコード</returns>
    public int checkDifferenceVoltCapa( int nAmpIndex, int nCapa, int nVolt )
    {
        unsafe
        {
            // Stores the device index used by later calls. The native check reads the structure
            // and may set the copy mode that getCopyMode returns.
            _targetAmp = nAmpIndex;
            return WrapCSharpAPI.checkVoltCapa( nAmpIndex, _data );
        }
    }

    /// <summary>
    /// 安全機能パスワードを認証する
    /// </summary>
    /// <returns>true:認証成功</returns>
    public bool authenticateFuncSafePassword( string password )
    {
        // Native result 0 maps to true; any other code becomes false and its value is not passed
        // on.
        return WrapCSharpAPI.authenticateSafetyPassword( password ) == 0;
    }

    /// <summary>
    /// 安全機能パスワードを変更する
    /// </summary>
    /// <returns>0:変更成功 その他:エラーコード</returns>
    public int changeFuncSafePassword( string oldPassword, string newPassword )
    {
        return WrapCSharpAPI.changeSafetyPassword( oldPassword, newPassword );
    }

    /// <summary>
    /// ユーザー定義名称（５つ、カンマ区切り）を取得する
    /// </summary>
    public string getUserDefineNames()
    {
        unsafe { return WrapCSharpAPI.getString( _data->sz_userDefineNames ); }
    }

    /// <summary>
    /// ユーザー定義名称（５つ、カンマ区切り）を設定する
    /// </summary>
    public void setUserDefineNames( string names )
    {
        unsafe { WrapCSharpAPI.setString( _data->sz_userDefineNames, 640, names ); }
    }

    /// <summary>
    /// コメントを取得する
    /// </summary>
    public string getComment()
    {
        unsafe { return WrapCSharpAPI.getString( _data->sz_comment ); }
    }

    /// <summary>
    /// コメントを設定する
    /// </summary>
    /// <returns>false:長すぎる</returns>
    public bool setComment( string comment )
    {
        // The capacity is one above COMMENT_MAX. setString's false result, meaning the text was
        // too long per the summary, is returned unchanged.
        unsafe { return WrapCSharpAPI.setString( _data->sz_comment, WrapCSharpAPI.COMMENT_MAX + 1, comment ); }
    }

    /// <summary>
    /// 読込み（保存）日時を取得する
    /// </summary>
    public string getDate()
    {
        unsafe { return WrapCSharpAPI.getString( _data->sz_date ); }
    }

    /// <summary>
    /// 定義ファイル名を取得する
    /// </summary>
    public string getFilePath()
    {
        unsafe { return WrapCSharpAPI.getString( _data->sz_filePath ); }
    }

    /// <summary>
    /// 定義ファイル名を設定する
    /// </summary>
    public void setFilePath( string path )
    {
        unsafe { WrapCSharpAPI.setString( _data->sz_filePath, 260, path ); }
    }

    /// <summary>
    /// 読み書きしたファイルのパスを取得する
    /// </summary>
    public string getSaveFilePath()
    {
        unsafe { return WrapCSharpAPI.getString( _data->sz_saveFilePath ); }
    }

    /// <summary>
    /// 使用中の定義ファイルのパスを取得する
    /// </summary>
    public string getOpenDspFile()
    {
        unsafe { return WrapCSharpAPI.getString( _data->sz_openDspFile ); }
    }

    /// <summary>
    /// 比較先の機器名を取得する
    /// </summary>
    public string getCmpInverterName()
    {
        unsafe { return WrapCSharpAPI.getString( _data->sz_cmpInverterName ); }
    }

    /// <summary>
    /// 比較先のファイル名を取得する
    /// </summary>
    public string getCmpFileName()
    {
        unsafe { return WrapCSharpAPI.getString( _data->sz_cmpFileName ); }
    }

    /// <summary>
    /// 現在の機種名を取得する
    /// </summary>
    /// <param name="model">機種名</param>
    /// <returns>0:正常 1:未初期化</returns>
    public int getCurrentInverterModel( out string model )
    {
        // model is emptied first, so callers receive an empty string along with the uninitialized
        // result 1.
        model = "";
        if ( !_isInit )
        {
            return 1;
        }
        unsafe
        {
            // Joins the model name, voltage and capacity. For example, model name M, voltage 2 and
            // capacity 4 give "M 2-4".
            model = FuncCodeDefineTable.ModelName( _data->int_model ) + " " + _data->usi_voltage + "-" + _data->usi_capacity;
        }
        return 0;
    }

    /// <summary>
    /// 言語に合わせてファイル切替の対象国を設定する
    /// </summary>
    /// <param name="culture">カルチャ名</param>
    /// <param name="pos">言語の位置</param>
    public void IniFileSwitchTargetCountry( string culture, int pos )
    {
        // pos is stored as the country code via setCountryCode.
        setCountryCode( (uint)pos );
    }

    /// <summary>
    /// ファイナライザ
    /// </summary>
    ~WrapFuncCodeCollection()
    {
        // The finalizer path reaches only unmanagedObjDealloc.
        Dispose( false );
    }

    /// <summary>
    /// 保持しているリソースを解放する
    /// </summary>
    private void releaseResources()
    {
        unmanagedObjDealloc();
    }

    /// <summary>
    /// 不要なオブジェクトを解放する
    /// </summary>
    private void unmanagedObjDealloc()
    {
        unsafe
        {
            // Each pointer is set to null after deletion, so a later Dispose or finalizer call
            // deletes nothing a second time.
            if( _data != null )
            {
                WrapCSharpAPI.delete( (void*)_data );
                _data = null;
            }
            // データ整形ファサードを破棄する
            if( _dataFormat != null )
            {
                WrapCSharpAPI.DeleteFormatFacade( _dataFormat, 1u );
                _dataFormat = null;
            }
        }
    }

    /// <summary>
    /// インバータへの書込を行う
    /// </summary>
    /// <param name="pathDefineFile">ＰＣに設定するＰＲＤのファイルパス</param>
    /// <param name="nKisyuIndex">ＰＣに設定する形式依存ファイルの機種コード</param>
    /// <param name="nAmpIndex">整備員入力化ファイルを指定する（０：共通用、１以降：個別用）</param>
    /// <param name="nWriteMode">どの領域のファンクションコードを機器に書き込むか</param>
    /// <param name="nUserDefine">書込み処理に渡すユーザー定義値</param>
    /// <returns>0:書込み正常終了
    ///          1:初期化異常
    ///          その他:書込み処理の結果</returns>
    public int writeToInverter(string pathDefineFile, int nKisyuIndex,
        int nAmpIndex, int nWriteMode, int nUserDefine)
    {
        unsafe
        {
            if( !_isInit )
            {
                // メモリ空間が初期化できていない
                return 1;
            }
            // Sends the structure's values for the chosen write mode. A nonzero native result is
            // returned as is, and success returns 0.
            int result = WrapCSharpAPI.writeFuncCodesToInverter( nAmpIndex,
                nKisyuIndex, nWriteMode, _data, nUserDefine );
            if ( result != 0 )
            {
                return result;
            }
            return 0;
        }
    }

    /// <summary>
    /// インバータとベリファイをかける
    /// </summary>
    /// <param name="nKisyuIndex">ＰＣに設定する形式依存ファイルの機種コード</param>
    /// <param name="nAmpIndex">整備員入力化ファイルを指定する（０：共通用、１以降：個別用）</param>
    /// <param name="nstateSecretDecode">シークレット解除状態</param>
    /// <returns>ベリファイ処理の結果</returns>
    public int compareToInverter(int nKisyuIndex, int nAmpIndex,
        int nstateSecretDecode)
    {
        int ret;

        // ベリファイを行う
        unsafe
        {
            // Wrappers are rebuilt after the native compare whatever ret is. If the collection is
            // uninitialized, setFuncCodes leaves the list unchanged.
            ret = WrapCSharpAPI.compareFuncCodeToInverter( nKisyuIndex,
                nAmpIndex, nstateSecretDecode, _data );
        }
        // インスタンスを初期化
        setFuncCodes();
        return ret;
    }

    /// <summary>
    /// 安全機能パスワードを初期化する
    /// </summary>
    /// <returns>初期化処理の結果</returns>
    public int FuncSafePasswordInit()
    {
        int nRet = WrapCSharpAPI.initSafetyPassword();

        return nRet;
    }

    public int FuncSafeEEPROMWrite()
    {
        // Returns the native EEPROM save result unchanged.
        int nRet = WrapCSharpAPI.saveEEPROM();

        return nRet;
    }

    /// <summary>
    /// 安全機能ファンクションコードを初期化する
    /// (インバータへの初期化も行う)
    /// </summary>
    /// <param name="nInitIndex">初期化要求（原点ファイル）のインデックス</param>
    /// <param name="nKisyuIndex">機種依存ファイルのインデックス</param>
    /// <param name="nAmpIndex">整備員入力化ファイルのインデックス</param>
    /// <param name="process">初期化処理</param>
    /// <param name="strInit">初期化要求の文字列</param>
    /// <returns>初期化処理の結果（SF03=1の場合は-1）</returns>
    public int FuncSafeInit(int nInitIndex, int nKisyuIndex, int nAmpIndex,
        int process, string strInit)
    {
        unsafe
        {
            string strFlag = null;
            // strInit must contain a space, because the flag is the text before the first space.
            // For example, "n215=1 x" yields "n215=1". With no space, IndexOf returns -1 and
            // Substring throws ArgumentOutOfRangeException.
            strFlag = strInit.Substring( 0, strInit.IndexOf( ' ' ) );

            // n215=1の場合
            if ( strFlag.Equals( "n215=1" ) )
            {
                // This path initializes the safety codes in native code and returns without
                // rebuilding the wrappers.
                return WrapCSharpAPI.initSafetyFuncCode( _data );
            }
            // SF03=1の場合
            else if ( strFlag.Equals( "SF03=1" ) )
            {
                // Returns -1 without any native call, as the summary states.
                return -1;
            }
            else
            {
                // 通常パラメータの初期化方法を使用する
                return initInverter( nInitIndex, nKisyuIndex, nAmpIndex, process );
            }
        }
    }

    /// <summary>
    /// 電流定格切替を設定する
    /// </summary>
    /// <param name="value">電流定格切替の値</param>
    /// <returns>設定処理の結果</returns>
    public int SetCurrentRatingSwitch( int value )
    {
        unsafe
        {
            int nRet = WrapCSharpAPI.setCurrentRatingSwitch( _data, value );

            return nRet;
        }
    }

    /// <summary>
    /// 機器から機種情報を設定する
    /// </summary>
    /// <param name="indexAmp">整備員入力化ファイルのインデックス</param>
    public void SetModelFromInverter( int indexAmp )
    {
        unsafe
        {
            // Writes the device's model into _data itself, unlike IsSameModelAsInverter. Any
            // nonzero result becomes an ArgumentException.
            int nRet = WrapCSharpAPI.setModelFromInverter( indexAmp, _data );
            if ( nRet != 0 )
            {
                throw new ArgumentException();
            }
        }
    }

    /// <summary>
    /// インバータの初期化を行う
    /// </summary>
    /// <param name="nInitIndex">初期化要求（原点ファイル）のインデックス</param>
    /// <param name="nKisyuIndex">ＰＣに設定する形式依存ファイルの機種コード</param>
    /// <param name="nAmpIndex">整備員入力化ファイルを指定する（０：共通用、１以降：個別用）</param>
    /// <param name="process">初期化動作処理（０：普通の初期化、１：強制初期化）</param>
    /// <returns>初期化処理の結果</returns>
    private int initInverter(int nInitIndex, int nKisyuIndex,
        int nAmpIndex, int process)
    {
        unsafe
        {
            // Zeroes only the first four bytes of the structure; every other field keeps its value
            // going into initializeInverter.
            WrapCSharpAPI.memset( (void*)_data, 0x00, 4u );

            // initIndexは初期化してはならない(書込み要求があったとき
            // 整備員入力パラ⇒原点データと比較するため)

            // ＰＲＤを初期化する
            int ret = WrapCSharpAPI.initializeInverter( nInitIndex, nKisyuIndex, nAmpIndex,
                (byte)process, _data );

            // インスタンスを初期化
            setFuncCodes();
            // Returns the native result after rebuilding the wrappers, whether or not the
            // initialization succeeded.
            return ret;
        }
    }

    /// <summary>
    /// 機器から読み込んだものを構造体にセットし、
    /// それを渡してインスタンスを再生成する
    /// </summary>
    private void setFuncCodes()
    {
        unsafe
        {
            // Before initialization the existing list is left as it is, not cleared.
            if ( !_isInit )
            {
                return;
            }
            // リスト中の要素を削除する
            _funcCodes.Clear();
            // ファンクションコードの数だけ繰り返す
            int size = _data->size_AllFuncCode;
            // Creates one wrapper per record in record order, so getFuncCode(int) index i
            // corresponds to allFuncData[i].
            for ( int i = 0; i < size; i++ )
            {
                // データからインスタンスを生成してリストに設定する
                WrapFuncCode funcCode = new WrapFuncCode(
                    &(_data->allFuncData[i]), this );
                // Every wrapper receives the same facade pointer owned by this collection.
                funcCode.setDataFormatFacade( _dataFormat ); // X.Y.Z表示用

                _funcCodes.Add( funcCode );
            }
        }
    }

    /// <summary>
    /// 機器のモデルを取得する
    /// </summary>
    /// <returns>機器のモデルコード</returns>
    public int getModelCode()
    {
        unsafe
        {
            return _data->int_model;
        }
    }

    /// <summary>
    /// 機器の向けを取得する
    /// </summary>
    /// <returns>機器の向け(1:国内,0:海外)</returns>
    public int getRegion()
    {
        unsafe
        {
            return _data->int_region;
        }
    }

    /// <summary>
    /// 機器の最大周波数を取得する
    /// </summary>
    /// <returns>機器の最大周波数</returns>
    public double getMaxFrequency()
    {
        unsafe
        {
            return _data->dbl_baseFreq;
        }
    }

    /// <summary>
    /// 機器の容量値を取得する
    /// </summary>
    /// <returns>容量値</returns>
    public double getCapacityValue()
    {
        unsafe
        {
            return _data->dbl_capacity;
        }
    }

    /// <summary>
    /// 機内型番の機種コードを取得する
    /// </summary>
    /// <returns>機種コード</returns>
    public ushort getKisyuCode()
    {
        unsafe
        {
            return _data->usi_kisyu;
        }
    }

    /// <summary>
    /// 機器の電圧仕様区分を取得する
    /// </summary>
    /// <returns>機器の電圧仕様区分番号</returns>
    public ushort getVoltage()
    {
        unsafe
        {
            return _data->usi_voltage;
        }
    }

    /// <summary>
    /// 機器の容量区分を取得する
    /// </summary>
    /// <returns>機器の容量区分</returns>
    public ushort getCapacity()
    {
        unsafe
        {
            return _data->usi_capacity;
        }
    }

    /// <summary>
    /// 複写動作モードを取得する
    /// </summary>
    /// <returns>複写動作モード（２：複写あり　１：複写なし　０：動作なし）</returns>
    public byte getCopyMode()
    {
        unsafe
        {
            return _data->uch_copy;
        }
    }

    /// <summary>
    /// 全ファンクションコードの数を取得する
    /// </summary>
    /// <returns>全ファンクションコードの数</returns>
    public int getSizeAllFuncCode()
    {
        unsafe
        {
            return _data->size_AllFuncCode;
        }
    }

    /// <summary>
    /// 通常ファンクションコードの数を取得する
    /// </summary>
    /// <returns>通常ファンクションコードの数</returns>
    public int getSizeUsualFuncCode()
    {
        unsafe
        {
            return _data->size_UsualFuncCode;
        }
    }

    /// <summary>
    /// シークレットコードファンクションコードの数を取得する
    /// </summary>
    /// <returns>シークレットコードファンクションコードの数</returns>
    public int getSizeSecretFuncCode()
    {
        unsafe
        {
            return _data->size_SecretFuncCode;
        }
    }

    /// <summary>
    /// スペシャルコードファンクションコードの数を取得する
    /// </summary>
    /// <returns>スペシャルコードファンクションコードの数</returns>
    public int getSizeSpecialFuncCode()
    {
        unsafe
        {
            return _data->size_SpecialFuncCode;
        }
    }

    /// <summary>
    /// 通信中止フラグの値を取得する
    /// </summary>
    /// <returns>通信中止フラグの値</returns>
    public int getUserCancelFlg()
    {
        unsafe
        {
            return _data->int_userCancelFlg;
        }
    }

    /// <summary>
    /// 通信データシーケンスのサイズを取得する
    /// </summary>
    /// <returns>通信データシーケンスのサイズ</returns>
    public int getSizeAllCommData()
    {
        unsafe
        {
            return _data->size_AllCommData;
        }
    }

    /// <summary>
    /// 通信の終了時刻を越えないための通信データシーケンスのサイズを取得する
    /// </summary>
    /// <returns>通信の終了時刻を超えないための通信データシーケンスのサイズ</returns>
    public int getSizeEndCommData()
    {
        unsafe
        {
            return _data->size_EndCommData;
        }
    }

    /// <summary>
    /// 国コードを取得する
    /// </summary>
    /// <returns>国コード</returns>
    public uint getCountryCode()
    {
        unsafe
        {
            // Stored as int in the structure and converted back to uint here.
            return (uint)_data->uint_country;
        }
    }

    /// <summary>
    /// ファンクションコード毎の情報リストの選択インデックスを取得する
    /// </summary>
    /// <returns>ファンクションコード毎の情報リストの選択インデックス</returns>
    public int getTreeSelectedIndex()
    {
        unsafe
        {
            return _data->int_treeSelectedIndex;
        }
    }

    /// <summary>
    /// 初期化時に取得できているファンクションコードの個数を取得する
    /// </summary>
    /// <returns>初期化時に取得できているファンクションコードの個数</returns>
    public int getNumFuncCodeInitial()
    {
        unsafe
        {
            return _data->numFuncCodeInitial;
        }
    }

    /// <summary>
    /// 機器のモデルを設定する
    /// </summary>
    /// <param name="model">機器のモデル</param>
    public void setModelCode( int model )
    {
        unsafe
        {
            _data->int_model = model;
        }
    }

    /// <summary>
    /// 機器の機内型番の消費電圧を設定する
    /// </summary>
    /// <param name="voltage">消費電圧</param>
    public void setVoltage( ushort voltage )
    {
        unsafe
        {
            _data->usi_voltage = voltage;
        }
    }

    /// <summary>
    /// 機器の機内型番の容量部分を設定する
    /// </summary>
    /// <param name="capacity">容量部分</param>
    public void setCapacity( ushort capacity )
    {
        unsafe
        {
            _data->usi_capacity = capacity;
        }
    }

    /// <summary>
    /// 通信中止フラグに値を設定する
    /// </summary>
    /// <param name="flg">通信中止フラグの値</param>
    public void setUserCancelFlg( int flg )
    {
        unsafe
        {
            _data->int_userCancelFlg = flg;
        }
    }

    /// <summary>
    /// 国コードに値を設定する
    /// </summary>
    /// <param name="code">国コードの値</param>
    public void setCountryCode( uint code )
    {
        unsafe
        {
            _data->uint_country = (int)code;
        }
    }

    /// <summary>
    /// ブランチのインデックスを設定する
    /// </summary>
    /// <param name="index">ブランチのインデックス</param>
    public void setTreeSelectedIndex( int index )
    {
        unsafe
        {
            _data->int_treeSelectedIndex = index;
        }
    }

    /// <summary>
    /// 機器の向けを設定する
    /// </summary>
    /// <param name="region">1:国内,0:海外</param>
    public void setRegion( int region )
    {
        unsafe
        {
            _data->int_region = region;
        }
    }

    /// <summary>
    /// 機能種別を返却する
    /// </summary>
    /// <returns>機能種別</returns>
    public int getFunctionKind()
    {
        unsafe
        {
            return _data->int_functionKind;
        }
    }

    /// <summary>
    /// メモリ状態を取得する
    /// </summary>
    /// <returns>メモリ状態</returns>
    public bool isInit()
    {
        return _isInit;
    }

    /// <summary>
    /// PRDパラメータ構造体のアドレスを取得する
    /// </summary>
    /// <returns>SPrdPara_Dataのアドレス</returns>
    public unsafe SPrdPara_Data* getStruct()
    {
        // Returns the owned pointer itself. Callers must not delete it, and it stops being valid
        // after Dispose.
        return _data;
    }

    /// <summary>
    /// ターゲットのファイルに存在しないファンクションコードを取得する
    /// </summary>
    /// <returns>ファンクションコードの配列</returns>
    public WrapFuncCode[] getTargetNoExistFuncCode()
    {
        unsafe
        {
            WrapFuncCode[] funcCodes;
            List<WrapFuncCode> list = new List<WrapFuncCode>();
            WrapFuncCode funcCode = null;

            // 存在しないファンクションコードの数だけ繰り返す
            int end_index = _data->numAllFuncCodeNoOutline_target;
            // These wrappers point into TargetFile_NoOutlineScope, not allFuncData, and are not
            // added to _funcCodes. A count of 0 gives an empty array.
            for ( int i = 0; i < end_index; i++ )
            {
                // データからインスタンスを生成してリストに設定する
                funcCode = new WrapFuncCode( &( _data->TargetFile_NoOutlineScope[i] ), this );
                list.Add( funcCode );
            }
            funcCodes = list.ToArray();
            return funcCodes;
        }
    }

    /// <summary>
    /// 原点のファイルに存在しないファンクションコードを取得する
    /// </summary>
    /// <returns>ファンクションコードの配列</returns>
    public WrapFuncCode[] getOriginNoExistFuncCode()
    {
        unsafe
        {
            WrapFuncCode[] funcCodes;
            List<WrapFuncCode> list = new List<WrapFuncCode>();
            WrapFuncCode funcCode = null;

            // 存在しないファンクションコードの数だけ繰り返す
            int end_index = _data->numAllFuncCodeNoOutline_origin;
            // Same construction as getTargetNoExistFuncCode, but over OriginFile_NoOutlineScope
            // and its own count.
            for ( int i = 0; i < end_index; i++ )
            {
                // データからインスタンスを生成してリストに設定する
                funcCode = new WrapFuncCode( &( _data->OriginFile_NoOutlineScope[i] ), this );
                list.Add( funcCode );
            }
            funcCodes = list.ToArray();
            return funcCodes;
        }
    }

    /// <summary>
    /// エラー情報をクリアする
    /// </summary>
    public void clearError()
    {
        unsafe
        {
            WrapCSharpAPI.clearErrorCode( _data );
        }
    }

    /// <summary>
    /// ファイル切替の対象フラグの状態を取得する
    /// </summary>
    /// <returns>ファイル切替の対象フラグの状態</returns>
    public bool isFileSwitchTargetStatus()
    {
        unsafe
        {
            return WrapCSharpAPI.isFileSwitchTarget( _data );
        }
    }

    /// <summary>
    /// 通信データシーケンスのサイズを初期状態に戻す
    /// </summary>
    public void clearCommunicationData()
    {
        unsafe
        {
            // The reset state is an all-data size of 1 and an end size of 0.
            _data->size_AllCommData = 1;
            _data->size_EndCommData = 0;
        }
    }

    # region ファンクションコード取得
    /// <summary>
    /// ファンクションコードを取得する
    /// </summary>
    /// <param name="code">ラベル文字列</param>
    /// <returns>ファンクションコード</returns>
    public WrapFuncCode getFuncCode( string code )
    {
        // ファンクションコードのリスト分繰り返す
        foreach( WrapFuncCode funcCode in _funcCodes )
        {
            // ラベル文字列が完全一致したものを発見したら返す
            if( funcCode.getCode() == code )
            {
                // Linear scan that returns the first wrapper whose code matches exactly by ordinal
                // string equality.
                return funcCode;
            }
        }
        // Unlike getVGModel, a missing code throws ArgumentException.
        throw new ArgumentException();
    }

    /// <summary>
    /// ファンクションコードを取得する
    /// </summary>
    /// <param name="no">リスト内のインデックス</param>
    /// <returns>ファンクションコード</returns>
    public WrapFuncCode getFuncCode( int no )
    {
        // An index outside 0 to Count-1 throws ArgumentOutOfRangeException from ArrayList.
        return (WrapFuncCode)_funcCodes[no];
    }

    /// <summary>
    /// 指定したファンクションコードの値を取得する
    /// </summary>
    /// <param name="code">ファンクションコード</param>
    /// <returns>ファンクションコードの値</returns>
    public double getVGModel( string code )
    {
        // ファンクションコードのリスト分繰り返す
        foreach( WrapFuncCode funcCode in _funcCodes )
        {
            // ラベル文字列が完全一致したものを発見したら返す
            if( funcCode.getCode() == code )
            {
                // Returns the value of the first exact code match.
                return funcCode.getValue();
            }
        }
        // 見つからなかったら０を返す
        return 0;
    }

    /// <summary>
    /// ファンクションコードのリストを取得する
    /// </summary>
    /// <returns>ファンクションコードのリスト</returns>
    public ArrayList getFuncCodes()
    {
        // Returns the live list rather than a copy. setFuncCodes clears and refills it in place,
        // so holders of the reference see the rebuilt contents.
        return _funcCodes;
    }
    # endregion ファンクションコード取得

    /// <summary>
    /// リソースを解放する
    /// </summary>
    /// <param name="disposing">Disposeからの呼出しか</param>
    protected virtual void Dispose( bool disposing )
    {
        // Both branches end in unmanagedObjDealloc, because the only resources held are the native
        // structure and the facade.
        if ( disposing )
        {
            releaseResources();
        }
        else
        {
            unmanagedObjDealloc();
        }
    }

    /// <summary>
    /// リソースを解放する
    /// </summary>
    public void Dispose()
    {
        Dispose( true );
        // After an explicit Dispose the finalizer is suppressed, so deallocation runs once from
        // this path.
        GC.SuppressFinalize( this );
    }
}
