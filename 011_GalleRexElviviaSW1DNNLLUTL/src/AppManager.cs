/*
 * Holds one shared store of application-wide UI state and relays changes to the UI through events.
 * That state is the active form type, project path, change flag, copy buffer, mutex number,
 * culture and a five-entry recent-file list. The form-change methods let ShowForm handlers veto a
 * switch through the ref flag. When a switch is accepted, the new form type is stored and
 * AppBaseManager.IActiveSettingIndex is set to match it. After that the tree, toolbar and status
 * bar are redrawn. The static helpers reduce a registry value, the current culture or a culture
 * string to one of three language IDs.
 */
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
	/// <summary>
	/// アプリケーション制御クラス
	/// </summary>
	public class AppManager
	{
		/// <summary>
		/// Created once when the type initializes; GetInstance returns this same object, so every
		/// caller reads and writes the same fields.
		/// </summary>
		private static AppManager instance = new AppManager();

		/// <summary>
		/// Starts as FormType.None so the first ShowForm call has a "before" value to pass.
		/// </summary>
		private Ctrl.Detail.FormTypeData _activeFormTypeData = new Ctrl.Detail.FormTypeData(Ctrl.Common.FormType.None);
		private string _projectPath;
		private bool _isChanged;
		private Ctrl.Detail.CopyDataInfo _copyDataIndfo;
		/// <summary>
		/// Stays -1 until a value is assigned through MutexNumber.
		/// </summary>
		private int _mutexNumber = -1;
		private string _uiCulture = "";
		/// <summary>
		/// Five slots; AddRecentFile indexes positions 0 to 4, so any array assigned through
		/// RecentFiles needs at least five elements.
		/// </summary>
		private string[] _recentFiles = new string[5];

		/// <summary>
		/// Because isCanceled is passed by ref, every handler on the event shares one variable, and
		/// any handler can set it to true to stop the switch.
		/// </summary>
		public delegate void ShowFormEventHandler(Ctrl.Detail.FormTypeData formTypeBefore, Ctrl.Detail.FormTypeData formTypeAfter, ref bool isCanceled);
		public delegate void ShowTreeEventHandler();
		public delegate void ShowToolBarEventHandler();
		public delegate void ShowStatusBarEventHandler();
		public delegate void UpdateChangedEventHandler();
		public delegate void ExpandTreeEventHandler();
		public delegate void SetTreeRootNameHandler(string text);
		public delegate void ShowTreePanelHandler(Ctrl.Detail.FormTypeData formTypeData);

		/// <summary>
		/// 表示形式が変更されたときのイベント
		/// </summary>
		public event ShowFormEventHandler ShowForm;

		/// <summary>
		/// ツリー化の表示形式が変更されたときのイベント
		/// </summary>
		public event ShowTreeEventHandler ShowTree;

		/// <summary>
		/// ツールバーの表示形式が変更されたときのイベント
		/// </summary>
		public event ShowToolBarEventHandler ShowToolBar;

		/// <summary>
		/// ステータスバーの表示形式が変更されたときのイベント
		/// </summary>
		public event ShowStatusBarEventHandler ShowStatusBar;

		/// <summary>
		/// 保存フラグの判定が必要な情報が上書きされたときのイベント
		/// </summary>
		public event UpdateChangedEventHandler UpdateChanged;

		/// <summary>
		/// ツリー表示形式が展開されるときのイベント
		/// </summary>
		public event ExpandTreeEventHandler ExpandTree;

		/// <summary>
		/// ツリーのルート名が変更されたとき
		/// </summary>
		public event SetTreeRootNameHandler SetTreeRootName;

		/// <summary>
		/// ツリーパネルが変更されたとき
		/// </summary>
		public event ShowTreePanelHandler ShowTreePanel;

		/// <summary>
		/// AppManagerのインスタンスを返す。
		/// </summary>
		/// <returns>AppManagerのインスタンス</returns>
		public static AppManager GetInstance()
		{
			return instance;
		}

		/// <summary>
		/// 表示形式を変更する。
		/// </summary>
		/// <param name="isCanceled">変更が取り消された場合にtrueが入る</param>
		/// <param name="isExpand">ツリー表示形式を開くかどうか</param>
		public void ChangeFormSummary(ref bool isCanceled, bool isExpand)
		{
			Ctrl.Detail.FormTypeData formTypeData = null;
			// The only switch handled here is LoggingSetting to LoggingSummary; from any other
			// form the method returns at once, fires no event and leaves isCanceled as the caller
			// passed it.
			if (_activeFormTypeData.FormType == Ctrl.Common.FormType.LoggingSetting)
			{
				formTypeData = new Ctrl.Detail.FormTypeData(Ctrl.Common.FormType.LoggingSummary);
			}
			else
			{
				return;
			}
			if (this.ShowForm != null)
			{
				this.ShowForm(_activeFormTypeData, formTypeData, ref isCanceled);
			}
			// A cancelled switch leaves _activeFormTypeData, the setting index and the bars
			// untouched.
			if (isCanceled)
			{
				return;
			}

			_activeFormTypeData = formTypeData;

			if (_activeFormTypeData.FormType == Ctrl.Common.FormType.LoggingSetting)
			{
				AppBaseManager.GetInstance().IActiveSettingIndex = _activeFormTypeData.SettingIndex;
			}
			else
			{
				AppBaseManager.GetInstance().IActiveSettingIndex = -1;
			}

			if (isExpand)
			{
				this.ExpandTree();
			}

			this.RedrawToolBar();
			this.RedrawStatusBar();
		}

		/// <summary>
		/// 表示形式を変更する。
		/// </summary>
		/// <param name="formTypeData">変更後の表示形式</param>
		/// <param name="isCanceled">変更が取り消された場合にtrueが入る</param>
		public void ChangeForm(Ctrl.Detail.FormTypeData formTypeData, ref bool isCanceled)
		{
			// Moving from LoggingSetting to the form type whose value is 0 throws an AppException
			// with class code 3. This happens before ShowForm runs, so the active form does not
			// change.
			if (_activeFormTypeData.FormType == Ctrl.Common.FormType.LoggingSetting)
			{
				if (formTypeData.FormType == 0)
				{
					AppErrorCode errCode = new AppErrorCode(
						3,
						0,
						0,
						0,
						0,
						0);

					AppError error = new AppError(errCode, Properties.Resources.SettingEditingErrorMessage);
					throw (new AppException(error));
				}
			}

			if (this.ShowForm != null)
			{
				this.ShowForm(_activeFormTypeData, formTypeData, ref isCanceled);
			}
			if (isCanceled)
			{
				return;
			}

			_activeFormTypeData = formTypeData;

			// This keeps AppBaseManager.IActiveSettingIndex in step with the active form: it holds
			// the setting index while a LoggingSetting form is active and -1 otherwise.
			// ChangeFormSummary and the ActiveFormTypeData setter follow the same rule.
			if (_activeFormTypeData.FormType == Ctrl.Common.FormType.LoggingSetting)
			{
				AppBaseManager.GetInstance().IActiveSettingIndex = _activeFormTypeData.SettingIndex;
			}
			else
			{
				AppBaseManager.GetInstance().IActiveSettingIndex = -1;
			}

			// The tree is rebuilt for the new form before the toolbar and status bar are redrawn.
			this.RedrawTreeView(formTypeData);

			this.RedrawToolBar();
			this.RedrawStatusBar();
		}

		/// <summary>
		/// 表示形式を変更する。
		/// </summary>
		/// <param name="formTypeData">変更後の表示形式</param>
		/// <param name="isCanceled">変更が取り消された場合にtrueが入る</param>
		public void ShowEventForm(Ctrl.Detail.FormTypeData formTypeData, ref bool isCanceled)
		{
			if (this.ShowForm != null)
			{
				this.ShowForm(_activeFormTypeData, formTypeData, ref isCanceled);
			}

			// The new form type is stored whatever the handlers set in isCanceled. Unlike
			// ChangeForm, this method leaves IActiveSettingIndex unchanged and redraws nothing.
			_activeFormTypeData = formTypeData;
		}

		/// <summary>
		/// TreeViewPanelを再描画する
		/// </summary>
		public void RedrawTreePanel()
		{
			if (this.ShowTree != null)
			{
				this.ShowTree();
			}
		}

		/// <summary>
		/// ツールバーを再描画する。
		/// </summary>
		public void RedrawToolBar()
		{
			if (this.ShowToolBar != null)
			{
				this.ShowToolBar();
			}
		}

		/// <summary>
		/// ステータスバーを再描画する。
		/// </summary>
		public void RedrawStatusBar()
		{
			if (this.ShowStatusBar != null)
			{
				this.ShowStatusBar();
			}
		}

		/// <summary>
		/// ツリーのルート名を再設定する。
		/// </summary>
		public void RedrawTreeRootName(string text)
		{
			if (this.SetTreeRootName != null)
			{
				this.SetTreeRootName(text);
			}
		}

		/// <summary>
		/// ツリー表示を再構築する
		/// </summary>
		public void RedrawTreeView(Ctrl.Detail.FormTypeData formTypeData)
		{
			if (this.ShowTreePanel != null)
			{
				this.ShowTreePanel(formTypeData);
			}
		}

		/// <summary>
		/// アクティブなフォーム情報を取得・設定する。
		/// </summary>
		public Ctrl.Detail.FormTypeData ActiveFormTypeData
		{
			get
			{
				return _activeFormTypeData;
			}
			set
			{
				// Assigning through this setter skips ShowForm, so no handler can cancel it, but
				// the setting index is still synchronized below.
				_activeFormTypeData = value;

				if (_activeFormTypeData.FormType == Ctrl.Common.FormType.LoggingSetting)
				{
					AppBaseManager.GetInstance().IActiveSettingIndex = _activeFormTypeData.SettingIndex;
				}
				else
				{
					AppBaseManager.GetInstance().IActiveSettingIndex = -1;
				}

			}

		}

		/// <summary>
		/// 保存処理時に操作するパスを取得・設定する。
		/// </summary>
		public string ProjectPath
		{
			get
			{
				return _projectPath;
			}
			set
			{
				_projectPath = value;
			}
		}

		/// <summary>
		/// 処理を実行するたびに最終的な変更フラグをセットするアクセサ
		/// </summary>
		public bool IsChanged
		{
			get
			{
				// UpdateChanged fires before the field is read so subscribers can recompute the
				// flag, for example through the IsChanged setter. This means every read of
				// IsChanged runs handler code.
				if (this.UpdateChanged != null)
				{
					this.UpdateChanged();
				}
				return _isChanged;
			}
			set
			{
				_isChanged = value;
			}
		}
		/// <summary>
		/// コピー&ペースト用データクラス
		/// </summary>
		public Ctrl.Detail.CopyDataInfo CopyDataInfo
		{
			get
			{
				return _copyDataIndfo;
			}
			set
			{
				_copyDataIndfo = value;
			}
		}

		/// <summary>
		/// アプリケーションで取り扱う言語
		/// </summary>
		public string UICulture
		{
			get
			{
				return _uiCulture;
			}
			set
			{
				_uiCulture = value;
			}
		}

		/// <summary>
		/// 最近使用したファイルパス
		/// </summary>
		public string[] RecentFiles
		{
			get
			{
				return _recentFiles;
			}
			set
			{
				_recentFiles = value;
			}
		}

		/// <summary>
		/// 最近使用したファイルパスに追加設定する。
		/// RecentFilesにAddするのではない。その辺気をつけるように
		/// </summary>
		/// <param name="filepath"></param>
		public void AddRecentFile(string filepath)
		{
			string buf = filepath;
			// The list is rebuilt into a new array with the given path first, followed by the
			// older non-empty entries in their previous order.
			string[] tempArray = new string[5];

			int j = 0;
			tempArray[j++] = buf;

			for (int i = 0; i < 5; ++i)
			{ 
				// Null, empty and duplicate entries are skipped, so adding an existing path moves
				// it to the front. For example, {"a","b",null,"c","d"} plus "b" gives
				// {"b","a","c","d",null}.
				if (null == _recentFiles[i] || 0 >= _recentFiles[i].Length || buf == _recentFiles[i]) continue;

					tempArray[j++] = _recentFiles[i];
					// Once five slots are filled, the remaining old entries are dropped; with five
					// distinct old paths, the last one falls off.
					if (5 <= j) break;

			}

			this._recentFiles = tempArray;

		}

		/// <summary>
		/// Mutex連番を取得・設定するアクセサ
		/// </summary>
		public int MutexNumber
		{
			get
			{
				return _mutexNumber;
			}
			set
			{
				_mutexNumber = value;
			}
		}

        /// <summary>
        /// 言語IDを探して返す
        /// </summary>
        /// <returns>言語ID</returns>
        public static int GetLanguageIDForReg()
        {
            int retLang = Ctrl.Common.RegistryAccessor.GetLanguageID();
            // A registry value of -1 means no language is stored, so the current culture is used
            // instead.
            if (-1 != retLang)
            {
                return retLang;
            }

            // カレントスレッドに影響を与えずカルチャの取得を行うため、カルチャの再取得を行う
            System.Globalization.CultureInfo.CurrentCulture.ClearCachedData();

            // Only the three LCIDs that GetLanguageIDForParam also produces are kept; any other
            // culture falls back to 1033.
            switch (System.Globalization.CultureInfo.CurrentCulture.LCID)
            {
                case 1033:
                case 1041:
                case 2052:
                    retLang = System.Globalization.CultureInfo.CurrentCulture.LCID;
                    break;
                default:
                    retLang = 1033;
                    break;
            }
            return retLang;
        }

        /// <summary>
        /// 言語IDを探して返す
        /// </summary>
        /// <param name="strLang">言語文字列</param>
        /// <returns>言語ID</returns>
        public static int GetLanguageIDForParam(string strLang)
        {
            int iLID = 0;
            // The match is exact and case-sensitive, so "ja" or "JA-JP" falls to the default 1033,
            // as does null.
            switch (strLang)
            {
                case "zh-CN":
                    iLID = 2052;// chinese
                    break;
                case "en-US":
                    iLID = 1033;// english
                    break;
                case "ja-JP":
                    iLID = 1041;// japanese
                    break;

                default:
                    iLID = 1033;
                    break;
            }

            return iLID;
        }


	}
}
