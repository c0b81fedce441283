namespace SELLELOR.Controller.SoapController
{
    /// <summary>
    /// ユーザ情報
    /// </summary>
    public struct UserInfo
    {
        /// <summary>ログインユーザIDの情報</summary>
        public string loginUserName;


        /// <summary>ログインユーザIDのパスワードの情報</summary>
        public string password;
    }


    /// <summary>
    /// ユーザの情報を格納する構造体
    /// </summary>
    public struct UserInformation
    {
        /// <summary>ユーザのアクセスレベル</summary>
        public AccessLevel accessLevel;


        /// <summary>スキャナで使用するユーザ名</summary>
        public string sUserName;


        /// <summary>スキャナで使用するユーザメールアドレス</summary>
        public string sEmailAddress;

        /// <summary>ジョブ制限情報</summary>
        public JobAuthorization jobAuth;
    }
}
