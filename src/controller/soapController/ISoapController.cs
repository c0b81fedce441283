using System;
using System.Collections.Generic;

using SELLELOR.Controller.SoapController.ValueObject;

using SELLELOR.Data.DeviceInfoData.ValueObject;


namespace SELLELOR.Controller.SoapController
{
    /// <summary>
    /// 機器情報、認証、ワークフローの取得と設定を行うプロキシインターフェース
    /// </summary>
    public interface ISoapContoller
    {
        #region メインインターフェース

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns>初期化処理が成功したかどうかを返します</returns>
        /// <remarks>メインから処理を行う強制インターフェース</remarks>
        bool InitProc();

        #endregion メインインターフェース



        /// <summary>
        /// サービスファイルの所持している情報のうち、
        /// バージョン情報などサービスのみでわかる情報を取得します。
        /// </summary>
        /// <returns>サービスファイルの所持している情報の値オブジェクト</returns>
        ServiceInformation GetServiceInformation();


        /// <summary>
        /// 通信コントローラに対しての認証状態を取得します。
        /// </summary>
        /// <param name="o_Auth">認証状態を格納する列挙子</param>
        void GetAuthStatus(ref AuthenticationStatus o_Auth);


        /// <summary>
        /// ログインを行います。認証状態がOFFのとき、通信コントローラログインは
        /// 失敗します。SoapControllerでのログインは必ず必要になるメソッドです。
        /// ほかのメソッドでこのログイン状態が必要なとき、例外が発生します。
        /// </summary>
        ///  <param name="userInfo">ユーザ情報の構造体</param>
        /// <param name="authStatus">認証状態を格納する列挙子</param>
        /// <returns>ログインが成功したかどうかを返します</returns>
        bool Login(UserInfo userInfo, AuthenticationStatus authStatus, string information);


        /// <summary>
        /// ログアウトを行います。情報のうち決まった情報を削除します。
        /// </summary>
        /// <returns>ログアウトが成功したかどうかを返します</returns>
        bool Logout();


        /// <summary>
        /// ログインしているユーザの権限情報を取得します。このメソッドは
        /// ログインしている状態になっていない状態で行われると、例外が発生します。
        /// </summary>
        /// <param name="o_UserInfo">権限情報を格納する構造体</param>
        void GetUserInfomation(ref UserInformation o_UserInfo);



        /// <summary>
        /// ワークフローのリストを取得します。このメソッドは
        /// ログインしている状態になっていない状態で行われると、例外が発生します。
        /// </summary>
        /// <returns>取得したワークフロー情報のリスト</returns>
        List<WorkflowSettingsValue> GetWorkflowList();


        #region ワークフローの取得処理とフレーム取得取得処理と設定処理


        /// <summary>
        /// ワークフローの詳細情報を取得します。このメソッドは
        /// ログインしている状態になっていない状態で行われると、例外が発生します。
        /// </summary>
        /// <param name="id">取得したいワークフローのID</param>
        /// <param name="password">左記IDの情報にパスワードがかかっている場合は、その値</param>
        /// <returns>取得したワークフロー情報</returns>
        WorkflowSettingsValue GetWorkflowDetailData(int id, string password);


        /// <summary>
        /// ワークフローの登録を行います。
        /// </summary>
        /// <param name="data">登録したい値オブジェクトの値</param>
        /// <returns>実際に登録を行ったIDを返します</returns>
        /// <exception cref="ArgumentNullException">値オブジェクトがnullの時に発生します</exception>
        /// <exception cref="ArgumentException">IDが990番台のときに発生します(通信コントローラの特別ワークフローのため)</exception>
        int SetWorkflowData(WorkflowSettingsValue data);


        /// <summary>
        /// ワークフローの更新を行います。
        /// </summary>
        /// <param name="data">更新状態の値オブジェクトの値</param>
        /// <param name="sOriginalPassword">保護がかかっているワークフローの場合は、更新前パスワードを導入してください</param>
        void UpdateWorkflowData(WorkflowSettingsValue data, string sOriginalPassword);


        /// <summary>
        /// 機器情報の登録を行います。
        /// </summary>
        /// <param name="deviceSettingsValue">機器情報の値オブジェクト</param>
        /// <returns>機器情報の登録処理が成功したかどうかを返します</returns>
        bool SetDeviceInfoData(DeviceSettingsValue deviceSettingsValue);


        /// <summary>
        /// ワークフローの削除を行います。
        /// </summary>
        /// <param name="id">削除したいワークフローのID</param>
        /// <param name="password">左記IDの情報にパスワードがかかっている場合は、その値</param>
        void DeleteWorkflowData(int id, string password);


        /// <summary>すべてのワークフローを削除します。</summary>
        void DeleteAllWorkflowData();
        #endregion



        /// <summary>
        /// 登録数のみを獲得します。
        /// </summary>
        /// <returns>登録数</returns>
        int GetWorkflowCount();


        /// <summary>
        /// 名前でワークフローを取得します (高速化版)。
        /// </summary>
        List<WorkflowSettingsValue> SearchWorkflowByName(string sName);


        /// <summary>
        /// ワークフローをIDで探す。
        /// </summary>
        WorkflowSettingsValue SearchWorkflowById(int nID);
    }
}
