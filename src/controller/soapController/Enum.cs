namespace SELLELOR.Controller.SoapController
{
    /// <summary>
    /// 印刷制限を無効化するための許可/禁止フラグ値
    /// </summary>
    public enum PermitProhibit : int
    {
        /// <summary>エラー値</summary>
        NotSet = 0,

        /// <summary>許可</summary>
        Permit,

        /// <summary>禁止</summary>
        Prohibit,
    }


    /// <summary>
    /// 認証ステータス値
    /// </summary>
    public enum AuthenticationStatus : int
    {
        /// <summary>ログイン状態のとき、ローカル認証で通信コントローラに
        /// ログインしていれば、この値。</summary>
        LOCAL = 0,

        /// <summary>ログイン状態のとき、通信コントローラごとの認証であれば、この値。</summary>
        NETWORK = 1,

        /// <summary>ログインしてないとき、認証されてないとき、この値は返される。</summary>
        OFF = 2,
    }


    /// <summary>
    /// ユーザのアクセスレベル値
    /// </summary>
    public enum AccessLevel : int
    {
        /// <summary>エラー値</summary>
        NotSet = 0,

        /// <summary>管理者権限 (デフォルト管理者のみ)</summary>
        DefaultAdmin,

        /// <summary>管理者権限 (UACでは自分)</summary>
        Admin,

        /// <summary>一般ユーザ権限 (UACでは他人) </summary>
        User,
    }
}
