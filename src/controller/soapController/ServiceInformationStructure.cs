/*
 * Holds four string fields describing the service file, returned by value from
 * ISoapContoller.GetServiceInformation; any field left unset stays null.
 */
namespace SELLELOR.Controller.SoapController
{
    public struct ServiceInformation
    {
        /// <summary>サービスファイルのバージョン</summary>
        public string sVersion;

        /// <summary>ビルド日付</summary>
        public string sReleaseData;

        /// <summary>対応機種</summary>
        public string sModelName;

        /// <summary>サービスファイルの自己情報</summary>
        public string sInformation;
    }
}
