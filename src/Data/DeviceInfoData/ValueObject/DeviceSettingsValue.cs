/*
 * Holds one device's address, base model name, transport choice, support kind and login data.
 * Every property starts as an empty string, the zero enum member or a fresh COMMUNICATION_DATA, so
 * a new instance has no null members until a setter assigns one.
 */
namespace SELLELOR.Data.DeviceInfoData.ValueObject
{
    /// <summary>
    /// 機器情報の値オブジェクト (the device a controller talks to)
    /// </summary>
    public class DeviceSettingsValue
    {
        /// <summary>通信方法</summary>
        public enum COMMUNICATION_METHOD
        {
            NONE = 0,
            HTTP,
            HTTPS,
            AUTO,
        }

        /// <summary>サポート種別</summary>
        public enum SUPPORT_TYPE
        {
            NotSet = 0,
            VARIOUSMFP,
        }

        /// <summary>認証種別 (SE: 0 MFP, 1 Network; HP: NO_AUTHENTICATION, NETWORK_AUTHENTICATION)</summary>
        public enum AUTHENTICATION_TYPE
        {
            MFP = 0,
            NW = 1,
            /// <summary>
            /// Unnumbered members count on from NW, so NO_AUTHENTICATION is 2 and
            /// NETWORK_AUTHENTICATION is 3.
            /// </summary>
            NO_AUTHENTICATION,
            NETWORK_AUTHENTICATION,
        }

        /// <summary>認証情報</summary>
        public class COMMUNICATION_DATA
        {
            /// <summary>
            /// Left uninitialized, so a new COMMUNICATION_DATA starts at MFP, the zero member.
            /// </summary>
            public AUTHENTICATION_TYPE authtype;
            public string strUserName = "";
            public string strPassword = "";
        }

        public string IPAddress { get; set; } = "";

        public string BaseModelName { get; set; } = "";

        public COMMUNICATION_METHOD CommunicationMethod { get; set; } = COMMUNICATION_METHOD.NONE;

        public SUPPORT_TYPE SupportType { get; set; } = SUPPORT_TYPE.NotSet;

        public COMMUNICATION_DATA CommunicationData { get; set; } = new COMMUNICATION_DATA();
    }
}
