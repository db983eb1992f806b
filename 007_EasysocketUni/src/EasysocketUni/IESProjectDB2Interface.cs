using System;
using System.Runtime.InteropServices;

// ------ ESProjectDB2 v2.0 - Source File -------- //

namespace EasysocketUni
{
    /////////////////////////////////////////////
    /// <summary>
    /// //z ESProjectDB2CtlCtlとInterface宣言
    /// </summary>
    [Guid("335DA661-B78A-4485-A6F2-111093C42F01")]
    public interface IESProjectDB2Interface
    {
        /////////////////////////////////////////////
        /// etc

        // EasysocketUniのバージョン取得
        int GetEasysocketUniVersion(out int iMajorVersion, out int iMinorVersion);

        // 全ユーザ情報のリスト取得
        int GetAllUserList(ref int lplUserCount, ref STDBUSER[] lpstUser);

        // ユーザ情報のリスト取得
        int GetUserList(int lSecuritylevelID, ref int lplUserCount, ref STDBUSER[] lpstUser);

        // ユーザ作成
        int CreateUser(String bstrUserName, String bstrPassword, int lSecuritylevelID);

        // ユーザ削除（ユーザ名で指定）
        int DeleteUserName(String bstrUserName);

        // ユーザ削除（ユーザIDで指定）
        int DeleteUserID(int lUserID);

        // ユーザ復元（ユーザ名で指定）
        int ReviveUserName(String bstrUserName);

        // ユーザ復元（ユーザIDで指定）
        int ReviveUserID(int lUserID);

        // パスワード変更
        int ChangePassword(String bstrUserName, String bstrOldPassword, String bstrNewPassword);

        // ログイン
        int Login(String bstrUserName, String bstrPassword);

        // ログアウト
        int Logout();

        // パスワード強制変更
        int ChangePasswordByAdmin(String bstrUserName, String bstrNewPassword);

        // ユーザ情報の取得（ユーザ名で取得）
        int GetUserNameInfo(String bstrUserName, ref STDBUSER lpstUser);

        // ユーザ情報の取得（ユーザIDで取得）
        int GetUserIDInfo(int lUserID, ref STDBUSER lpstUser);

        // セキュリティレベル情報のリスト取得
        int GetSecuritylevelList(ref int lplSecuritylevelCount, ref STDBSECURITYLEVEL[] lpstSecuritylevel);

        // セキュリティレベル作成
        int CreateSecuritylevel(STDBSECURITYLEVEL stSecuritylevel);

        // セキュリティレベル削除（セキュリティレベル名で指定）
        int DeleteSecuritylevelName(String bstrSecuritylevelName);

        // セキュリティレベル削除（セキュリティレベルIDで指定）
        int DeleteSecuritylevelID(int lSecuritylevelID);

        // セキュリティレベル復元（セキュリティレベル名で指定）
        int ReviveSecuritylevelName(String bstrSecuritylevelName);

        // セキュリティレベル復元（セキュリティレベルIDで指定）
        int ReviveSecuritylevelID(int lSecuritylevelID);

        // セキュリティレベル情報の取得（セキュリティレベル名で取得）
        int GetSecuritylevelNameInfo(String bstrSecuritylevelName, ref STDBSECURITYLEVEL lpstSecuritylevel);

        // セキュリティレベル情報の取得（セキュリティレベルIDで取得）
        int GetSecuritylevelIDInfo(int lSecuritylevelID, ref STDBSECURITYLEVEL lpstSecuritylevel);

        // セキュリティレベル情報の更新（セキュリティレベル名で指定）
        int SetSecuritylevelNameInfo(String bstrSecuritylevelName, STDBSECURITYLEVEL stSecuritylevel);

        // セキュリティレベル情報の更新（セキュリティレベルIDで指定）
        int SetSecuritylevelIDInfo(int lSecuritylevelID, STDBSECURITYLEVEL stSecuritylevel);

        // ワークスペースシステムの作成
        int CreateWorkspacehome(String bstrWorkspacehomePath);

        // ワークスペースシステムの削除
        int DeleteWorkspacehome(String bstrWorkspacehomePath);

        // ワークスペースシステムの名称を変更
        int RenameWorkspacehome(String bstrOldWorkspacehomePath, String bstrNewWorkspacehomePath);

        // ワークスペースシステムを開く
        int OpenWorkspacehome(String bstrWorkspacehomePath);

        // ワークスペースシステムを閉じる
        int CloseWorkspacehome();

        /////////////////////////////////////////////
        /// ワークスペース

        // ワークスペースのリスト取得
        int GetWorkspaceList(ref int lplWorkspaceCount, ref STDBWORKSPACE[] lpstWorkspace);

        // ワークスペース作成
        int CreateWorkspace(String bstrWorkspaceName);

        // ワークスペース削除（ワークスペース名で指定）
        int DeleteWorkspaceName(String bstrWorkspaceName);

        // ワークスペース削除（ワークスペースIDで指定）
        int DeleteWorkspaceID(int lWorkspaceID);

        // ワークスペース名称変更（、ワークスペース名で指定）
        int RenameWorkspaceName(String bstrOldWorkspaceName, String bstrNewWorkspaceName);

        // ワークスペース名称変更（、ワークスペースIDで指定）
        int RenameWorkspaceID(int lOldWorkspaceID, String bstrNewWorkspaceName);

        // ワークスペース情報の取得（ワークスペース名で取得）
        int GetWorkspaceNameInfo(String bstrWorkspaceName, ref STDBWORKSPACE lpstWorkspace);

        // ワークスペース情報の取得（ワークスペースIDで取得）
        int GetWorkspaceIDInfo(int lWorkspaceID, ref STDBWORKSPACE lpstWorkspace);

        // ワークスペースを開く（ワークスペース名で指定）
        int OpenWorkspaceName(String bstrWorkspaceName);

        // ワークスペースを開く（ワークスペースIDで指定）
        int OpenWorkspaceID(int lWorkspaceID);

        // ワークスペースを閉じる
        int CloseWorkspace();

        /////////////////////////////////////////////
        /// プロジェクト

        // プロジェクトのリスト取得
        int GetAllProjectList(ref int lplProjectCount, ref STDBPROJECT[] lpstProject);

        // プロジェクトのリスト取得
        int GetProjectList(int lProjectAttribute, ref int lplProjectCount, ref STDBPROJECT[] lpstProject);

        // プロジェクト作成
        int CreateProject(String bstrProjectName, int lProjectAttribute);

        // プロジェクト削除（プロジェクト名で指定）
        int DeleteProjectName(String bstrProjectName);

        // プロジェクト削除（プロジェクトIDで指定）
        int DeleteProjectID(int lProjectID);

        // プロジェクト名称変更（プロジェクト名で指定）
        int RenameProjectName(String bstrOldProjectName, String bstrNewProjectName);

        // プロジェクト名称変更（プロジェクトIDで指定）
        int RenameProjectID(int lOldProjectID, String bstrNewProjectName);

        // プロジェクト情報の取得（プロジェクト名で指定）
        int GetProjectNameInfo(String bstrProjectName, ref STDBPROJECT lpstProject);

        // プロジェクト情報の取得（プロジェクトIDで指定）
        int GetProjectIDInfo(int lProjectID, ref STDBPROJECT lpstProject);

        // プロジェクトを開く（プロジェクト名で指定）
        int OpenProjectName(String bstrProjectName);

        // プロジェクトを開く（プロジェクトIDで指定）
        int OpenProjectID(int lProjectID);

        // プロジェクトを閉じる
        int CloseProject();

        // プロジェクトを他ワークスペースへコピー（ユーザ、履歴、ラべル情報はコピー先のワークスペースを引き継ぐ）
        int CopyProjectWithUserHistory(String bstrWorkspacehomePath, String bstrWorkspaceName, String bstrProjectName);

        /////////////////////////////////////////////
        /// プロジェクトデータ

        // プロジェクトデータのリスト取得
        int GetAllProjectdataList(ref int lplProjectdataCount, ref STDBPROJECTDATA[] lpstProjectdata);

        // プロジェクトデータのリスト取得
        int GetProjectdataList(UInt64 ullProjectdataAttribute, ref int lplProjectdataCount, ref STDBPROJECTDATA[] lpstProjectdata);

        // プロジェクトデータ作成
        int CreateProjectdata(int lOperationMode, String bstrProjectdataName, UInt64 ullProjectdataAttribute, ref int lplProjectdataID);

        // プロジェクトデータをファイルから作成
        unsafe int CreateProjectdataWithFile(String bstrProjectdataName, UInt64 ullProjectdataAttribute, ref int lplProjectdataID);
        
        // プロジェクトデータを削除
        int DeleteProjectdata(int iOperationMode, int lProjectdataID, int lDeleteMode);

        // プロジェクトデータを復元
        int ReviveProjectdata(int lProjectdataID);

        // プロジェクトデータ名称変更
        int RenameProjectdata(int lOldProjectdataID, String bstrNewProjectdataName);

        // プロジェクトデータ情報の取得（プロジェクトデータ名で指定）
        int GetProjectdataNameInfo(String bstrProjectdataName, UInt64 ullProjectdataAttribute, ref STDBPROJECTDATA lpstProjectdata);

        // プロジェクトデータ情報の取得（プロジェクトデータIDで指定）
        int GetProjectdataIDInfo(int lProjectdataID, ref STDBPROJECTDATA lpstProjectdata);

        // プロジェクトデータ設定
        int SetProjectdataInfo(int lOperationMode, int lProjectdataID, UInt64 ullProjectdataAttribute);

        // プロジェクトデータを読み込む
        unsafe int ReadProjectdata(int lProjectdataID, ref int lplSize, ref void* lpvDataBody);

        // プロジェクトデータをﾁｪｯｸｱｳﾄ
        unsafe int CheckoutProjectdata(int lOperationMode, int lProjectdataID, int lCheckoutMode, ref int lplSize, ref void* lpvDataBody);
        
        // プロジェクトデータをﾁｪｯｸｲﾝ
        int CheckinProjectdata(int lOperationMode, int lProjectdataID, String bstrComment, bool bKeepCheckout, int lSize, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] byte[] lpucDatabody, int lWriteMode);

        // プロジェクトデータをﾁｪｯｸｱｳﾄｷｬﾝｾﾙ
        int CheckoutCancel(int lOperationMode, int lProjectdataID);

        // プロジェクトデータ保護設定
        int SetProjectdataProtection(int lProjectdataID, int lSecuritylevelID, STDBDATAPROTECTION stDataProtection);

        // プロジェクトデータ保護情報の取得
        int GetProjectdataProtection(int lProjectdataID, int lSecuritylevelID, ref STDBDATAPROTECTION lpstDataProtection);

        /////////////////////////////////////////////
        /// データ履歴

        // データ履歴のリスト取得
        int GetAllHistoryList(ref int lplHistoryCount, ref STDBHISTORY[] lpstHistory);

        // データ履歴のリスト取得
        int GetHistoryList(int lProjectdataID, ref int lplHistoryCount, ref STDBHISTORY[] lpstHistory);

        // データ履歴情報の取得
        int GetHistoryInfo(int lHistoryID, ref STDBHISTORY lpstHistory);

        // ﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀの最新履歴情報の取得
        int GetLatestHistoryInfo(int lProjectdataID, ref STDBHISTORY lpstHistory);

        // 使用されていない履歴IDを削除して、IDを詰める
        int CleanHistoryID();

        // プロジェクト内のすべての履歴削除
        int DeleteAllHistory(int lDeleteMode);

        // ラベル情報削除に伴う履歴情報の削除
        int DeleteHistoryRelatedLabel(int lLabelID);

        /////////////////////////////////////////////
        /// ラベル

        // ラベルのリスト取得
        int GetLabelList(int lSortMode, ref int lplLabelCount, ref STDBLABEL[] lpstLabel);

        // ラベル情報の取得
        int GetLabelInfo(int lLabelID, ref STDBLABEL lpstLabel);

        // ラベル作成
        int CreateLabel(String bstrLabelName, String bstrComment, ref int lplLabelID);

        // ラベル削除
        int DeleteLabel(int lLabelID);

        // 使用されていないラベルIDを削除して、IDを詰める
        int CleanLabelID();

        // 指定した履歴を読み込む
        unsafe int ReadProjectdataAtHistory(int lHistoryID, ref int lplSize, ref void* lpvDatabody);

        // 指定したラベルに指定したプロジェクトデータの最新履歴を関連づける
        int AppendProjectdataToLabel(int lOperationMode, int lProjectdataID, int lLabelID);

        // 指定したラベルに指定したプロジェクトデータの履歴を関連づける
        int AppendHistoryToLabel(int lOperationMode, int lHistoryID, int lLabelID);

        // 指定したラベルに関連づいた指定した履歴の関連を削除する
        int RemoveHistoryFromLabel(int lOperationMode, int lHistoryID, int lLabelID);

        // 指定したラベルに関連づいた履歴情報の取得
        int GetHistoryListRelatedLabel(int lLabelID, ref int lplHistoryCount, ref STDBHISTORY[] lpstHistory);

        // 指定ラベル情報のプロジェクトデータのリスト取得
        int GetProjectdataListRelatedLabel(int lLabelID, ref int lplProjectdataCount, ref STDBPROJECTDATA[] lpstProjectdata);

        // 指定ラベル情報のプロジェクトデータとその履歴のリスト取得
        int GetProjectdataListHistoryListRelatedLabel(int lLabelID, ref int lplProjectdataCount, ref STDBPROJECTDATA[] lpstProjectdata, ref int lplHistoryCount, ref STDBHISTORY[] lpstHistory);

        // 指定ラベルに関連づいたプロジェクトデータ（全てのプロジェクトデータの最新履歴）を抽出する
        int RestoreProjectdataRelatedLabel(int lLabelID);

        /////////////////////////////////////////////
        /// インポート、エクスポート

        // プロジェクトのエクスポート（プロジェクト名指定）
        int ExportProjectName(String bstrExportFileName, String bstrExportProjectName, int lHistoryMode, bool bOverWriteFlag);

        // プロジェクトのエクスポート（プロジェクトID指定）
        int ExportProjectID(String bstrExportFileName, int lExportProjectID, int lHistoryMode, bool bOverWriteFlag);

        // プロジェクトのインポート
        int ImportProject(String bstrImportFileName, String bstrImportProjectName);

        // インポートしようとするプロジェクトのプロジェクト情報を取得
        int GetImportProjectInfo(String bstrImportFileName, ref STDBPROJECT lpstProject);

        /////////////////////////////////////////////
        /// システムログイン

        // システムログイン
        int SystemLogin(String bstrUserName, String bstrPassword);

        // システムログアウト
        int SystemLogout();

        /////////////////////////////////////////////
        /// システム機能

        // システムユーザ作成
        int CreateSystemUser(String bstrUserName, string bstrPassword, int lSecuritylevelID);

        // システムセキュリティレベルの作成
        int CreateSystemSecuritylevel(String bstrSystemSecuritylevelName);

        // セキュリティレベル情報の取得（セキュリティレベル名で取得）
        int GetSystemSecuritylevelNameInfo(String bstrSystemSecuritylevelName, ref STDBSECURITYLEVEL lpstSecuritylevel);

        // ユーザ作成（パスワードをバイナリデータで受け取る）
        int CreateUserBin(int lOperationMode, String bstrUserName, byte[] ucHashedPassword, int lSecuritylevelID);

        // パスワード変更（新しいパスワードをバイナリデータで受け取る）
        int ChangePasswordBin(String bstrUserName, String bstrOldPassword, byte[] ucNewHashedPassword);

        // パスワード強制変更
        int ChangePasswordByUpper(String bstrUserName, String bstrNewPassword);

        // パスワード強制変更（新しいパスワードをバイナリデータで受け取る）
        int ChangePasswordByUpperBin(String bstrUserName, byte[] ucNewHashedPassword);

        // 使用されていないユーザIDを削除して、IDを詰める
        int CleanUserID();

        // ユーザのセキュリティレベルの変更（ユーザ名、セキュリティレベル名で指定）
        int ChangeUserSecuritylevelName(String bstrUserName, String bstrSecuritylevelName);

        // ユーザのセキュリティレベルの変更（ユーザ名、セキュリティレベルIDで指定）
        int ChangeUserSecuritylevelID(String bstrUserName, int lSecuritylevelID);

        // セキュリティレベル作成（オペレーテーション権限つき）
        int CreateSecuritylevelOperationRight(int lOperationMode, int lProjectdataAccessRightMode, STDBSECURITYLEVEL stSecuritylevel, int lOperationCount, STDBOPERATIONRIGHT[] stOperationRight);

        // セキュリティレベル、オペレーテーション権限情報の取得（セキュリティレベル名で取得）
        int GetSecuritylevelNameOperationRightInfo(String bstrSecuritylevelName, ref STDBSECURITYLEVEL lpstSecuritylevel, ref int lplOperationCount, ref STDBOPERATIONRIGHT[] lpstOperationRight);

        // セキュリティレベル、オペレーテーション権限情報の取得（セキュリティレベルIDで取得）
        int GetSecuritylevelIDOperationRightInfo(int lSecuritylevelID, ref STDBSECURITYLEVEL lpstSecuritylevel, ref int lplOperationCount, ref STDBOPERATIONRIGHT[] lpstOperationRight);

        // オペレーテーション権限情報の取得（セキュリティレベル名で取得）
        int GetOperationRightNameInfo(String bstrSecuritylevelName, ref int lplOperationCount, ref STDBOPERATIONRIGHT[] lpstOperationRight);

        // オペレーテーション権限情報の取得（セキュリティレベルIDで取得）
        int GetOperationRightIDInfo(int lSecuritylevelID, ref int lplOperationCount, ref STDBOPERATIONRIGHT[] lpstOperationRight);

        // セキュリティレベル、オペレーテーション権限情報の更新（セキュリティレベル名で指定）
        int SetSecuritylevelNameOperationRightInfo(String bstrSecuritylevelName, STDBSECURITYLEVEL stSecuritylevel, int lOperationCount, STDBOPERATIONRIGHT[] stOperationRight);

        // セキュリティレベル、オペレーテーション権限情報の更新（セキュリティレベルIDで指定）
        int SetSecuritylevelIDOperationRightInfo(int lSecuritylevelID, STDBSECURITYLEVEL stSecuritylevel, int lOperationCount, STDBOPERATIONRIGHT[] stOperationRight);

        // 使用されていないセキュリティレベルIDを削除して、IDを詰める
        int CleanSecuritylevelID();

        // セキュリティモードをプロジェクトに設定
        int SetSecurityModeProject(STDBSECURITYLEVEL stSecuritylevel, int lOperationCount, STDBOPERATIONRIGHT[] stOperationRight, String bstrUserName, String bstrPassword);

        // セキュリティモードをプロジェクトに設定(バイナリパスワードバージョン)
        int SetSecurityModeProjectBin(STDBSECURITYLEVEL stSecuritylevel, int lOperationCount, STDBOPERATIONRIGHT[] stOperationRight, String bstrUserName, Byte[] ucHashedPassword);

        // セキュリティモードをプロジェクトから解除
        int ResetSecurityModeProject(String bstrUserName, String bstrPassword);

        // プロジェクトデータのアクセス権設定
        int SetProjectdataAccessRight(int lOperationMode, int lProjectdataID, int lSecuritylevelID, STDBDATAACCESSRIGHT stDataAccessRight);

        // プロジェクトデータのアクセス権取得
        int GetProjectdataAccessRight(int lProjectdataID, int lSecuritylevelID, ref STDBDATAACCESSRIGHT lpstDataAccessRight);

        // プロジェクトの排他設定(不正終了したプロジェクトを開けるようにする機能)
        int SetExclusionFlag(String bstrTargetFullPath);

        // プロジェクトの排他解除(不正終了したプロジェクトを開けるようにする機能)
        int ResetExclusionFlag(String bstrTargetFullPath);

        // プロジェクトデータが読み込みに使用したメモリを解放する
        unsafe int ReleaseProjectdataMemory( void* lpvDataBody );

        // ラベルに関連付いたデータアクセス情報のセキュリティレベルリスト取得
        int GetSecuritylevelListRelatedLabel(int lLabelID, ref int lplSecuritylevelCount, ref STDBSECURITYLEVEL[] lpstSecuritylevelList);

        // プロジェクトデータとセキュリティレベルのデータアクセス権のスト取得 （２Ｄキー）のリスト
        int GetProjectdataAccessRightList(ref int lDataAccessRightListCount, ref STDBDATAACCESSRIGHTLIST[] lpstDataAccessRightList);

        // ラベルに関連するプロジェクトデータアクセス情報のリスト取得
        int GetProjectdataAccessRightListRelatedLabel(int lLabelID, ref int lplDataAccessRightListCount, ref STDBDATAACCESSRIGHTLIST[] lpstDataAccessRightList);

        // 指定した履歴（もしくはラベルIDに関連づけられた最新履歴）を読み込む（ラベルIDを0を設定した場合は履歴IDから検索を行う）。
        unsafe int ReadProjectdataRelatedLabel(int lOperationMode, int lLabelID, int lHistoryID, ref int lplSize, ref void* lpvDatabody);

        // ラベル情報を更新する
        int SetLabelInfo(int lLabelID, int lSetLabelMode, STDBLABEL stLabel);

        // ジェネラル排他設定
        int SetGeneralExclusionFlag(String szPath, String szFileName);

        // ジェネラル排他解除
        int ResetGeneralExclusionFlag(String szPath, String szFileName);

        // ジェネラル排他確認
        int CheckGeneralExclusionFlag(String szPath, String szFileName);

        // 全プロジェクトのリスト取得（非排他）
        int GetAllProjectdataListNoCheck(ref int lplProjectdataCount, ref STDBPROJECTDATA[] lpstProjectdata);

        // 機能分けプロジェクトのリスト取得（非排他）
        int GetProjectdataListNoCheck(UInt64 ullProjectdataAttribute, ref int lplProjectdataCount, ref STDBPROJECTDATA[] lpstProjectdata);

        // プロジェクトサイズを最適化する("DELETE_ATUOMATIC"でプロジェクト作成した場合は不要)
        int OptimizeProjectSize();

        // プロジェクトのエクスポート（プロジェクト名指定、分割）
        int ExportProjectNameBySplit(String bstrExportFileName, String bstrExportProjectName, int lHistoryMode, bool bOverWriteFlag, UInt32 ulSplitSize);

        // プロジェクトのエクスポート（プロジェクトID指定、分割）
        int ExportProjectIDBySplit(String bstrExportFileName, int lExportProjectID, int lHistoryMode, bool bOverWriteFlag, UInt32 ulSplitSize);

        // プロジェクトデータ読み込み開始
        int StartReadProjectdata();

        // プロジェクトデータ読み込み終了
        int EndReadProjectdata();

        // プロジェクトデータチェックイン開始
        int StartCheckinProjectdata();

        // プロジェクトデータチェックイン終了
        int EndCheckinProjectdata();

        /////////////////////////////////////////////
        /// ワークスペース・プロジェクト

        // ワークスペースのリスト追加
        int AppendWorkspaceList(String bstrWorkspaceName);

        // プロジェクトの強制オープン
        int OpenProjectForcibly(String bstrProjectPath, int lProjectAttribute);

        // プロジェクトのリスト追加
        int AppendProjectList(String bstrProjectName, int lProjectAttribute);

        // プロジェクトをﾘｽﾄから削除（プロジェクト名で指定）
        int DeleteProjectListName(String bstrProjectName);

        // プロジェクトをﾘｽﾄから削除（プロジェクトIDで指定）
        int DeleteProjectListID(int lProjectID);

        // チェックアウトモードを２D,MELSECデータQに切り替える
        int SetCheckoutExtraMode(bool bCheckoutExtraMode);

        /////////////////////////////////////////////
        /// プロジェクト（１ファイル）

        // プロジェクトのインポート（１ファイルじゃなくてもインポートできる）
        int ImportOneFileFormatProject(String bstrImportFileName, String bstrImportProjectName);

        // インポートしようとするプロジェクトのプロジェクト情報を取得（１ファイルじゃなくても取得可能）
        int GetImportOneFileFormatProjectInfo(String bstrImportFileName, ref STDBPROJECT lpstProject);

        // プロジェクトのエクスポート(1 file)（プロジェクト名指定）
        int ExportOneFileFormatProjectName(String bstrExportFileName, String bstrExportProjectName, int lHistoryMode, bool bOverWriteFlag);

        // プロジェクトのエクスポート(1 file)（プロジェクトID指定）
        int ExportOneFileFormatProjectID(String bstrExportFileName, int lExportProjectID, int lHistoryMode, bool bOverWriteFlag);
    }
}
