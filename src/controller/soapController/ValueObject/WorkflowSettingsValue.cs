/*
 * Holds one workflow's settings as a mutable object that ISoapContoller returns from
 * GetWorkflowList, GetWorkflowDetailData and the search methods, and accepts in SetWorkflowData
 * and UpdateWorkflowData. Every property is a plain get/set over a private field with no
 * validation, so null, empty or out-of-range values pass straight through. Fields start from fixed
 * defaults: 0, empty strings, NotSet enums, empty lists and default structs. The enum and struct
 * types are nested in the other half of this partial class, which is why they appear here
 * unqualified.
 */
using System.Collections.Generic;

namespace SELLELOR.Controller.SoapController.ValueObject
{
    public partial class WorkflowSettingsValue
    {
        /// <summary>
        /// Does nothing beyond the field initializers, so a new instance is a blank workflow with
        /// WorkflowNumber 0 and every enum at NotSet.
        /// </summary>
        public WorkflowSettingsValue()
        {
        }

        //ワークフロー番号
        public int WorkflowNumber
        {
            get { return iWorkflowNumber; }
            set { iWorkflowNumber = value; }
        }
        /// <summary>
        /// Zero marks an unset number, and there is no range check, so a 990-series ID that
        /// SetWorkflowData rejects can still be stored here.
        /// </summary>
        private int iWorkflowNumber = 0;


        //ワークフロー名
        public string WorkflowName
        {
            get { return sWorkflowName; }
            set { sWorkflowName = value; }
        }
        private string sWorkflowName = "";


        //共有名
        public string OwnerName
        {
            get { return sOwnerName; }
            set { sOwnerName = value; }
        }
        private string sOwnerName = "";


        //ワークフローエントリー権限
        public Publicity PublicityData
        {
            get { return publicity; }
            set { publicity = value; }
        }
        /// <summary>
        /// Publicity, AccessPermission and OwnerType all default to NotSet (0), which is distinct
        /// from their first real member, for example Publicity.None (1).
        /// </summary>
        private Publicity publicity = Publicity.NotSet;

        /// <summary>
        /// 共有パスワード
        /// </summary>
        public string SharePassword
        {
            get { return sSharePassword; }
            set { sSharePassword = value; }
        }
        /// <summary>
        /// Changing this string does not update WorkflowPasswordSpecified or AccessPermissionData;
        /// each of them is set independently.
        /// </summary>
        private string sSharePassword = "";


        //IPアドレス
        public string IPAddress
        {
            get { return sAddress; }
            set { sAddress = value; }
        }
        private string sAddress = "";


        //共有フォルダ
        public string ShareFolder
        {
            get { return sShareFolder; }
            set { sShareFolder = value; }
        }
        private string sShareFolder = "";


        //ログインユーザ名
        public string LoginUserName
        {
            get { return sLoginUserName; }
            set { sLoginUserName = value; }
        }
        private string sLoginUserName = "";

        /// <summary>
        /// ログインユーザパスワード
        /// </summary>
        public string LoginPassword
        {
            get { return sLoginPassword; }
            set { sLoginPassword = value; }
        }
        /// <summary>
        /// Kept apart from LoginUserPasswordSpecified, so the flag and the string can disagree
        /// unless the caller sets both.
        /// </summary>
        private string sLoginPassword = "";


        //各インデックスの情報
        public List<WorkflowData> WorkFlowList
        {
            get { return workflowData; }
            set { workflowData = value; }
        }
        /// <summary>
        /// The getter hands out the list itself, so Add or Remove on it changes this object; the
        /// setter accepts null and stores the given reference without copying.
        /// </summary>
        private List<WorkflowData> workflowData
                                    = new List<WorkflowData>();


        //画像モードの設定
        public ImageMode ImageModeData
        {
            get { return imageMode; }
            set { imageMode = value; }
        }
        private ImageMode imageMode = ImageMode.NotSet;


        //共通入力項目
        public CommonSettings CommonSettingsData
        {
            get { return commonSettings; }
            set { commonSettings = value; }
        }
        /// <summary>
        /// CommonSettings is a struct, so the getter returns a copy: assigning a field through the
        /// property does not compile, and the value must be read, changed and assigned back. A
        /// fresh default leaves sFileName null, not empty, and exposureLevel at AUTO because
        /// ExposureLevel has no NotSet member.
        /// </summary>
        private CommonSettings commonSettings = new CommonSettings();


        #region カラー・グレースケールフラグ関連
        //白黒設定の場合の詳細設定
        public BlackAndWhite BlackAndWhiteData
        {
            get { return blackAndWhite; }
            set { blackAndWhite = value; }
        }
        /// <summary>
        /// Both the black-and-white and the color/grayscale structs are always present; nothing in
        /// this class chooses between them from ImageModeData.
        /// </summary>
        private BlackAndWhite blackAndWhite = new BlackAndWhite();


        //カラー・グレースケールの場合の詳細設定
        public ColorGrayscale ColorGrayscaleData
        {
            get { return colorGrayscale; }
            set { colorGrayscale = value; }
        }
        private ColorGrayscale colorGrayscale = new ColorGrayscale();
        #endregion


        //アクセス権限
        public AccessPermission AccessPermissionData
        {
            get { return accessPermission; }
            set { accessPermission = value; }
        }
        private AccessPermission accessPermission = AccessPermission.NotSet;


        //ユーザタイプ
        public OwnerType OwnerTypeData
        {
            get { return ownerType; }
            set { ownerType = value; }
        }
        private OwnerType ownerType = OwnerType.NotSet;


        #region パスワードフラグ関連
        //ワークフローパスワードの設定如何
        public bool WorkflowPasswordSpecified
        {
            get { return bWorkflowPasswordSpecified; }
            set { bWorkflowPasswordSpecified = value; }
        }
        /// <summary>
        /// False by default; the flag is stored apart from the password strings, so true with an
        /// empty password can be held.
        /// </summary>
        private bool bWorkflowPasswordSpecified = false;


        //ログインユーザパスワードの設定如何
        public bool LoginUserPasswordSpecified
        {
            get { return bLoginUserPasswordSpecified; }
            set { bLoginUserPasswordSpecified = value; }
        }
        private bool bLoginUserPasswordSpecified = false;
        #endregion


        //¥ᆰ印
        public List<DisplaySheet> DisplaySheetList
        {
            get { return displaySheetList; }
            set { displaySheetList = value; }
        }
        /// <summary>
        /// Starts empty and, like WorkFlowList, is exposed by reference, so changes through the
        /// getter affect this object.
        /// </summary>
        private List<DisplaySheet> displaySheetList = new List<DisplaySheet>();
    }
}
