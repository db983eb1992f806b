/*
 * Holds one shared manager for project data and setting data, with a stack of working copies used
 * as nested edits. StartChange pushes a clone of the visible settings. Commit writes the top copy
 * into the level below it, or into the confirmed data when it is the last one. Rollback drops the
 * top copy. The SettingData property and Status both read that stack, so callers see the newest
 * working copy while editing and the confirmed copy otherwise. The manager also creates one of two
 * communication client types from the project's PLC series, and the later client calls branch on
 * which type was stored, so InitilizeDZ must run first or they return an internal error code.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// データ管理の状態: 確定データだけか、変更中(作業データあり)か
    /// </summary>
    public enum DataManagerStatusType
    {
        /// <summary>確定データのみ</summary>
        Confirmed = 0,
        /// <summary>変更中(StartChangeからCommit/Rollbackまで)</summary>
        Editing = 1,
        /// <summary>
        /// These aliases all share value 1, so comparing Status with any of them equals comparing
        /// with Editing; Status itself only ever yields Confirmed or Editing.
        /// </summary>
        Changed = Editing,
        CheckedOut = Editing,
        Transaction = Editing,
        PROCEED_CONNECT_SETTING = Editing,
        FixData = Editing,
    }

    /// <summary>
    /// データ管理クラス(本体): プロジェクトと設定データの保持、変更の開始・確定・取消、通信ライブラリの保持
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// 設定データの種別
        /// </summary>
        public enum DataMode
        {
            /// <summary>確定データ</summary>
            Confirmed,
            /// <summary>作業データ</summary>
            Work,
        }

        /// <summary>
        /// ユニット設定ファイルのデータバージョン
        /// </summary>
        public const ushort UnitFileVersion = 8;

        /// <summary>
        /// Created on the first GetInstance call and reused afterwards.
        /// </summary>
        private static DataManager _instance;

        /// <summary>
        /// AddAssertInfo numbers entries from this list's count before adding, so numbers follow
        /// insertion order starting at 1.
        /// </summary>
        private List<AssertInfo> _assertInfoList = new List<AssertInfo>();
        /// <summary>
        /// Null means no connection; GXW3ProjectConnected tests exactly that, and CloseGXW3Project
        /// sets it back to null.
        /// </summary>
        private byte[] _gxw3ProjectID;
        /// <summary>
        /// Lookup ignores case, so "Lbl" and "LBL" find the same entry; each value pairs the start
        /// device text with its data type.
        /// </summary>
        private Dictionary<string, KeyValuePair<string, DataType>> _labelTable = new Dictionary<string, KeyValuePair<string, DataType>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private DataManager()
        {
            _projectData = new ProjectData();
            _stackWorkData = new Stack<SettingData>();
            // Called after the stack is created because Initilize clears it.
            Initilize();
        }

        /// <summary>
        /// インスタンスを取得する(アプリケーションで1つ)
        /// </summary>
        public static DataManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new DataManager();
            }
            return _instance;
        }

        #region プロパティ

        /// <summary>
        /// プロジェクトデータ(PLCシリーズ・型名など)
        /// </summary>
        public ProjectData ProjectData
        {
            get { return _projectData; }
        }

        /// <summary>
        /// 設定データ: 変更中は最新の作業データ、それ以外は確定データ
        /// </summary>
        public SettingData SettingData
        {
            // Peek reads the newest working copy without removing it; with an empty stack the
            // confirmed data is read.
            get { return _stackWorkData.Count > 0 ? _stackWorkData.Peek() : _confirmedData; }
            set
            {
                // While editing, only the top working copy is replaced and lower copies and the
                // confirmed data stay as they were; Commit relies on this to write into the level
                // below.
                if (_stackWorkData.Count > 0)
                {
                    _stackWorkData.Pop();
                    _stackWorkData.Push(value);
                }
                else
                {
                    _confirmedData = value;
                }
            }
        }

        /// <summary>
        /// ファイルヘッダデータ
        /// </summary>
        public ProjectFileHeaderData ProjectFileHeaderData
        {
            get { return _projectFileHeaderData; }
            set { _projectFileHeaderData = value; }
        }

        /// <summary>
        /// 付帯情報(接続設定など)
        /// </summary>
        public AttachedData AttachedData
        {
            get { return _attachedData; }
            set { _attachedData = value; }
        }

        /// <summary>
        /// 状態: 変更中か確定か
        /// </summary>
        public DataManagerStatusType Status
        {
            get { return _stackWorkData.Count > 0 ? DataManagerStatusType.Editing : DataManagerStatusType.Confirmed; }
        }

        /// <summary>
        /// エンジニアリングツールのプロジェクトと接続中か
        /// </summary>
        public bool GXW3ProjectConnected
        {
            get { return _gxw3ProjectID != null; }
        }

        /// <summary>
        /// 接続中のエンジニアリングツールのプロジェクトID(未接続時null)
        /// </summary>
        public byte[] GXW3ProjectID
        {
            get { return _gxw3ProjectID; }
        }

        #endregion

        #region 設定データの初期化・変更管理

        /// <summary>
        /// 全設定データを初期化する(シリーズと型名は保持する)
        /// </summary>
        public void Initilize()
        {
            // Clearing the stack ends any edit without applying it, so Status becomes Confirmed;
            // ProjectData is not touched, which is why series and type survive.
            _stackWorkData.Clear();
            _confirmedData = new SettingData();
            _attachedData = new AttachedData();
            _projectFileHeaderData = new ProjectFileHeaderData();
        }

        /// <summary>
        /// 変更を開始する: 現在の設定データの複製(Clone)を作業データとして積む
        /// </summary>
        public void StartChange()
        {
            // ToArray lists items top first, so the last element is the oldest copy. Example with
            // a limit of 3 and stack A (oldest), B, C: works is [C, B, A], A becomes the confirmed
            // data, B then C are pushed back so C stays on top, and the new clone lands above C.
            if (_stackWorkData.Count >= STACK_MAXLENGTH)
            {
                // 最も古い作業データは確定データへ繰り入れて、積める数を保つ
                SettingData[] works = _stackWorkData.ToArray();
                _confirmedData = works[works.Length - 1];
                _stackWorkData.Clear();
                for (int i = works.Length - 2; i >= 0; i--)
                {
                    _stackWorkData.Push(works[i]);
                }
            }
            // The clone is taken from whatever SettingData currently shows, so each level starts
            // from the level below and can be dropped without changing it.
            _stackWorkData.Push((SettingData)SettingData.Clone());
        }

        /// <summary>
        /// 変更を確定する: 最新の作業データを1つ下(最後は確定データ)へ反映する
        /// </summary>
        public void Commit()
        {
            // With no edit in progress there is nothing to apply.
            if (_stackWorkData.Count == 0)
            {
                return;
            }
            SettingData work = _stackWorkData.Pop();
            // After the pop, the setter writes into the new top copy, or into the confirmed data
            // if the stack is now empty. Example: with two copies, one Commit replaces the
            // remaining copy and Status stays Editing; a second Commit replaces the confirmed data
            // and Status becomes Confirmed.
            SettingData = work;
        }

        /// <summary>
        /// 変更を取り消す: 最新の作業データを捨てる
        /// </summary>
        public void Rollback()
        {
            // Rollback with no edit in progress does nothing.
            if (_stackWorkData.Count > 0)
            {
                _stackWorkData.Pop();
            }
        }

        /// <summary>
        /// アサート情報を記録する(番号と日時を付ける)
        /// </summary>
        public void AddAssertInfo(AssertInfo assertInfo)
        {
            // The caller's object is changed in place before being stored.
            assertInfo.IAssertNo = _assertInfoList.Count + 1;
            assertInfo.StrDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            _assertInfoList.Add(assertInfo);
            // Also written to trace listeners as "[number] class.function process: message".
            System.Diagnostics.Trace.WriteLine(string.Format("[{0}] {1}.{2} {3}: {4}", assertInfo.IAssertNo, assertInfo.StrClassName, assertInfo.StrFunctionName, assertInfo.StrFunctionProcessName, assertInfo.StrAssertMessage));
        }

        /// <summary>
        /// エンジニアリングツールのプロジェクトとの接続を閉じる(呼出しIDが一致する場合)
        /// </summary>
        public void CloseGXW3Project(byte[] callID)
        {
            // A null callID closes any open connection; otherwise the stored ID must match byte
            // for byte, and a mismatch leaves both the ID and the label table unchanged.
            if (_gxw3ProjectID != null && (callID == null || System.Linq.Enumerable.SequenceEqual(_gxw3ProjectID, callID)))
            {
                _gxw3ProjectID = null;
                _labelTable.Clear();
            }
        }

        /// <summary>
        /// ラベルの割付けデバイス、型、サイズを取得する(接続中プロジェクトのラベル表から)
        /// </summary>
        public AppCheckResult GetLabelInfo(string labelName, ref string deviceStart, ref DataType dataType, ref int size)
        {
            KeyValuePair<string, DataType> info;
            // Null or empty names and unknown labels both return an error result with code (0, 0),
            // and the ref arguments keep their incoming values.
            if (string.IsNullOrEmpty(labelName) || !_labelTable.TryGetValue(labelName, out info))
            {
                return new DataManagerCheckResult(new Error.DeviceCheckError(new DataManagerErrorCode(0, 0)));
            }
            deviceStart = info.Key;
            dataType = info.Value;
            // Size is the point count for one element of the found type.
            size = ConvertDataTypeToPoints(dataType, 1);
            return new DataManagerCheckResult();
        }

        #endregion

        #region 通信ライブラリ

        /// <summary>
        /// 通信ライブラリを生成して初期化する(R/FX5シリーズはCDZClientlib2、L/QシリーズはCDZClientlib)
        /// </summary>
        public uint InitilizeDZ(IntPtr hwnd, int iCodePage, string strProcessName)
        {
            // These values and the series number are stored before a client is chosen, and stay
            // set even if Initialize fails.
            _hwnd = hwnd;
            _iCodePage = iCodePage;
            _strProcessName = strProcessName;
            _pojectPLCSeriesNo = ProjectData.ProjectFileData.PCSeriesData;
            // R/FX5 projects get CDZClientlib2, which also receives the series name; all others
            // get CDZClientlib. The client is stored before Initialize runs, so later calls reach
            // it whatever Initialize returned.
            if (ProjectData.ProjectFileData.IsRCPU_FX5CPU())
            {
                CDZClientlib2 client = new CDZClientlib2();
                m_DZClient = client;
                return client.Initialize(hwnd, iCodePage, strProcessName, ProjectData.ProjectFileData.GetPLCSeriesName());
            }
            CDZClientlib client1 = new CDZClientlib();
            m_DZClient = client1;
            return client1.Initialize(hwnd, iCodePage, strProcessName);
        }

        /// <summary>
        /// 通信ライブラリを終了する
        /// </summary>
        public uint Terminate()
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            // Any non-null client that is not CDZClientlib2 is cast to CDZClientlib.
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).Terminate();
            }
            return ((CDZClientlib)m_DZClient).Terminate();
        }

        /// <summary>
        /// プロジェクトのシリーズと型名で通信ナビの利用を開始する
        /// </summary>
        public uint StartUseDNavi()
        {
            string series = ProjectData.ProjectFileData.GetPLCSeriesName();
            string type = ProjectData.ProjectFileData.PCTypeData;
            return StartUseDNavi(series, type);
        }

        /// <summary>
        /// 指定のシリーズと型名で通信ナビの利用を開始する(プロジェクト未作成時だけ作成する)
        /// </summary>
        public uint StartUseDNavi(string strPLCSeries, string strPLCType)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            // The CDZClientlib2 branch always asks for a new project; only the CDZClientlib branch
            // skips creation and reports success when IsProjectOpened returns non-zero.
            if (m_DZClient is CDZClientlib2)
            {
                CDZClientlib2 client = (CDZClientlib2)m_DZClient;
                return client.CreatePLCSeriesSettingProject(strPLCSeries, strPLCType);
            }
            CDZClientlib client1 = (CDZClientlib)m_DZClient;
            if (client1.IsProjectOpened() != 0)
            {
                return CDZClientlibErr.DZCLILIB_SUCCESS;
            }
            return client1.CreatePLCSeriesSettingProject(strPLCSeries, strPLCType);
        }

        /// <summary>
        /// ファイル操作用のクライアントの利用を開始する
        /// </summary>
        public uint StartUseCab()
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).CreateCabClient();
            }
            return ((CDZClientlib)m_DZClient).CreateCabClient();
        }

        /// <summary>
        /// 対象ドライブを設定する
        /// </summary>
        public uint SetDriveData(PLCDriveNo driveNo)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                // The enum is passed as its ushort number.
                return ((CDZClientlib2)m_DZClient).SetDriveData((ushort)driveNo);
            }
            return ((CDZClientlib)m_DZClient).SetDriveData((ushort)driveNo);
        }

        /// <summary>
        /// シリーズ名から既定のCPU型名を取得する(プロジェクトファイルでシリーズを表す型名)
        /// </summary>
        public uint GetIdentificationPLCSeries(string strPLCSeries, ref string strPLCType)
        {
            // Exact, case-sensitive match; the type at the same index is returned. Example: "RCPU"
            // has index 2, so strPLCType becomes "R120". An unknown name leaves strPLCType
            // unchanged and returns DZCLILIB_DISHONEST_PARA.
            int index = Array.IndexOf(new[] { "LCPU", "QCPU", "RCPU", "FX5CPU" }, strPLCSeries);
            if (index < 0)
            {
                return CDZClientlibErr.DZCLILIB_DISHONEST_PARA;
            }
            strPLCType = new[] { "L26-BT", "Q26UDV", "R120", "FX5U" }[index];
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// シリーズごとの起動時データ(接続先など)をレジストリへ保存する
        /// </summary>
        public uint SaveRegistryStartupData(ProjectPLCSeriesNo plcSeriesNo)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                // For CDZClientlib2 the series name comes from resources, chosen by the
                // plcSeriesNo argument; the CDZClientlib branch ignores plcSeriesNo and uses the
                // project's series and type.
                string strPlcSeriesName = ProjectData.ProjectFileData.IsFX5CPUProjectPLCSeriesNo(plcSeriesNo) ? Properties.Resources.FX5CPUSeriesName : Properties.Resources.RCPUSeriesName;
                return ((CDZClientlib2)m_DZClient).SaveRegistryStartupData(strPlcSeriesName);
            }
            CDZClientlib client1 = (CDZClientlib)m_DZClient;
            uint ret = client1.SetStrPLCSeriesParameterReg(ProjectData.ProjectFileData.GetPLCSeriesName());
            // The type is written only when the series write succeeded; otherwise the series error
            // code is returned.
            return ret != CDZClientlibErr.DZCLILIB_SUCCESS ? ret : client1.SetStrPLCTypeParameterReg(ProjectData.ProjectFileData.PCTypeData);
        }

        #endregion

        #region パスワードの暗号化

        /// <summary>
        /// パスワードを暗号化する(ユーザー名を鍵の元にしたAES、Base64文字列)
        /// </summary>
        public string EncryptString(string plainText, string key)
        {
            // Null and empty input come back unchanged, matching DecryptString so both round-trip.
            if (string.IsNullOrEmpty(plainText))
            {
                return plainText;
            }
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                // Output is Base64 of the cipher bytes; with the default PKCS7 padding a 5-byte
                // UTF-8 input fills one 16-byte block, giving 24 Base64 characters.
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// EncryptStringで暗号化したパスワードを復号する(復号できない文字列はそのまま返す)
        /// </summary>
        public string DecryptString(string cipherText, string key)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return cipherText;
            }
            try
            {
                using (Aes aes = CreateAes(key))
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    // Text that is not Base64 throws FormatException, and a failed decryption
                    // throws CryptographicException; both are caught below so text that was never
                    // encrypted is returned as it was.
                    byte[] data = Convert.FromBase64String(cipherText);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (FormatException)
            {
                return cipherText;
            }
            catch (CryptographicException)
            {
                return cipherText;
            }
        }

        private static Aes CreateAes(string key)
        {
            // Key and IV come from one PBKDF2 output stream with a fixed salt and 1000 iterations:
            // the first 32 bytes form the AES-256 key, the next 16 the IV. The same key string
            // therefore always gives the same pair, and EncryptString and DecryptString must be
            // given the same key. A null key is treated as empty.
            Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(key ?? "", Encoding.ASCII.GetBytes("LoggingSetting"), 1000);
            Aes aes = Aes.Create();
            aes.Key = derive.GetBytes(32);
            aes.IV = derive.GetBytes(16);
            return aes;
        }

        #endregion
    }
}
