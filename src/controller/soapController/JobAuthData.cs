namespace SELLELOR.Controller.SoapController
{
    /// <summary>
    /// 印刷制限を無効化した構造体
    /// </summary>
    public struct JobAuthorization
    {
        /// <summary>白黒プリントの印刷制限</summary>
        public PermitProhibit print_restriction_black_and_white;

        /// <summary>フルカラープリントの印刷制限</summary>
        public PermitProhibit print_restriction_full_color;


        /// <summary>白黒コピーの印刷制限</summary>
        public PermitProhibit copy_restriction_black_and_white;

        /// <summary>単色カラーコピーの印刷制限</summary>
        public PermitProhibit copy_restriction_single_color;

        /// <summary>フルカラーコピーの印刷制限</summary>
        public PermitProhibit copy_restriction_full_color;


        /// <summary>スキャナソースの転送制限 (スキャナ起動)</summary>
        public PermitProhibit send_restriction;

        /// <summary>FAX送信の転送制限 (FAX原稿を開く)</summary>
        public PermitProhibit fax_send_restriction;


        /// <summary>保存ボックス保存の保存制限</summary>
        public PermitProhibit storing_restriction_in_box;

        /// <summary>メモリ蓄積の保存制限</summary>
        public PermitProhibit storing_restriction_in_memory;
    }
}
