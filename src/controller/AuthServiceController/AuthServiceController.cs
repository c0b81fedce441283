/*
 * Declares the SOAP contract of the device's authentication service, its message classes and a WCF
 * client for it. XmlSerializerFormat sends every message through XmlSerializer. Each request and
 * response class wraps its body in an element named by WrapperName, and writes its members in
 * their Order. The client methods hand each request to the channel and return the parsed reply.
 * The message shapes pair up: login_system returns a USERTOKEN_ENTRY, and logout_system and
 * get_user_information each take one, so those two calls carry a token obtained from a login.
 */
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Xml.Serialization;

namespace SELLELOR.Controller.AuthServiceController
{
    /// <summary>Authentication/authorization service of the SE device.</summary>
    [ServiceContract(Namespace = "urn:sellelor:km:authentication_authorization", ConfigurationName = "SELLELOR.Controller.AuthServiceController.authentication_authorization")]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface authentication_authorization
    {
        /// <summary>
        /// The Action string is sent as the SOAP action of the request. ReplyAction "*" makes the
        /// client accept a reply with any action.
        /// </summary>
        [OperationContract(Action = "urn:sellelor:km:authentication_authorization/get_service_information", ReplyAction = "*")]
        get_service_informationResponse get_service_information(get_service_informationRequest request);

        [OperationContract(Action = "urn:sellelor:km:authentication_authorization/get_authentication_status", ReplyAction = "*")]
        get_authentication_statusResponse get_authentication_status(get_authentication_statusRequest request);

        [OperationContract(Action = "urn:sellelor:km:authentication_authorization/login_system", ReplyAction = "*")]
        login_systemResponse login_system(login_systemRequest request);

        [OperationContract(Action = "urn:sellelor:km:authentication_authorization/logout_system", ReplyAction = "*")]
        logout_systemResponse logout_system(logout_systemRequest request);

        [OperationContract(Action = "urn:sellelor:km:authentication_authorization/get_user_information", ReplyAction = "*")]
        get_user_informationResponse get_user_information(get_user_informationRequest request);
    }

    /// <summary>Login token of a session.</summary>
    [XmlType(Namespace = "urn:sellelor:km:authentication_authorization")]
    public class USERTOKEN_ENTRY
    {
        /// <summary>
        /// Sent inside the usertoken element of logout and user-information requests; nothing here
        /// builds or reads token and encode.
        /// </summary>
        public string token;
        public string encode;
    }

    /// <summary>Information on the logged-in user.</summary>
    [XmlType(Namespace = "urn:sellelor:km:authentication_authorization")]
    public class USER_INFORMATION_ENTRY
    {
        /// <summary>
        /// Filled from the get_user_information reply; a field whose element is missing stays null.
        /// </summary>
        public string access_level;
        public string user_name;
        public string email_address;
    }

    /// <summary>
    /// With no body members, this request serializes as an empty get_service_information element in
    /// the service namespace.
    /// </summary>
    [MessageContract(WrapperName = "get_service_information", WrapperNamespace = "urn:sellelor:km:authentication_authorization", IsWrapped = true)]
    public class get_service_informationRequest
    {
        public get_service_informationRequest() { }
    }

    [MessageContract(WrapperName = "get_service_informationResponse", WrapperNamespace = "urn:sellelor:km:authentication_authorization", IsWrapped = true)]
    public class get_service_informationResponse
    {
        /// <summary>
        /// Every response carries result as a plain string, and nothing here inspects it, so
        /// callers check it themselves.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 0)]
        public string result;
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 1)]
        public string model_name;
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 2)]
        public string release_date;
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 3)]
        public string version;
        /// <summary>
        /// The three-argument SellelorPasswordEncrypt.getPasswordString takes a string named
        /// information and uses its UTF-8 bytes as the HMAC-SHA256 key, treating null as empty.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 4)]
        public string information;

        public get_service_informationResponse() { }
    }

    [MessageContract(WrapperName = "get_authentication_status", WrapperNamespace = "urn:sellelor:km:authentication_authorization", IsWrapped = true)]
    public class get_authentication_statusRequest
    {
        public get_authentication_statusRequest() { }
    }

    [MessageContract(WrapperName = "get_authentication_statusResponse", WrapperNamespace = "urn:sellelor:km:authentication_authorization", IsWrapped = true)]
    public class get_authentication_statusResponse
    {
        /// <summary>
        /// A plain string; nothing here maps it to AUTHENTICATION_TYPE or checks it.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 0)]
        public string result;
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 1)]
        public string authentication_method;

        public get_authentication_statusResponse() { }
    }

    [MessageContract(WrapperName = "login_system", WrapperNamespace = "urn:sellelor:km:authentication_authorization", IsWrapped = true)]
    public class login_systemRequest
    {
        /// <summary>
        /// Order 0 to 2 writes authentication_method, userid and password in that sequence inside
        /// login_system; renumbering changes the XML the device receives.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 0)]
        public string authentication_method;
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 1)]
        public string userid;
        /// <summary>
        /// The three-argument getPasswordString produces a value of this shape: Base64 of
        /// HMAC-SHA256 over the user, a colon, and the Base64 SHA-256 of the password. An empty
        /// password skips the inner hash, so user "u" with "" is keyed over just "u:".
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 2)]
        public string password;

        public login_systemRequest() { }
    }

    [MessageContract(WrapperName = "login_systemResponse", WrapperNamespace = "urn:sellelor:km:authentication_authorization", IsWrapped = true)]
    public class login_systemResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 0)]
        public string result;
        /// <summary>
        /// Null if the reply carries no usertoken element.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 1)]
        public USERTOKEN_ENTRY usertoken;

        public login_systemResponse() { }
    }

    [MessageContract(WrapperName = "logout_system", WrapperNamespace = "urn:sellelor:km:authentication_authorization", IsWrapped = true)]
    public class logout_systemRequest
    {
        /// <summary>
        /// Uses the same USERTOKEN_ENTRY type as login_systemResponse.usertoken, so the object from
        /// a login can be passed here as is.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 0)]
        public USERTOKEN_ENTRY usertoken;

        public logout_systemRequest() { }
    }

    [MessageContract(WrapperName = "logout_systemResponse", WrapperNamespace = "urn:sellelor:km:authentication_authorization", IsWrapped = true)]
    public class logout_systemResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 0)]
        public string result;

        public logout_systemResponse() { }
    }

    [MessageContract(WrapperName = "get_user_information", WrapperNamespace = "urn:sellelor:km:authentication_authorization", IsWrapped = true)]
    public class get_user_informationRequest
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 0)]
        public USERTOKEN_ENTRY usertoken;

        public get_user_informationRequest() { }
    }

    [MessageContract(WrapperName = "get_user_informationResponse", WrapperNamespace = "urn:sellelor:km:authentication_authorization", IsWrapped = true)]
    public class get_user_informationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 0)]
        public string result;
        [MessageBodyMember(Namespace = "urn:sellelor:km:authentication_authorization", Order = 1)]
        public USER_INFORMATION_ENTRY user_information;

        public get_user_informationResponse() { }
    }

    /// <summary>Client of the authentication_authorization service.</summary>
    public partial class authentication_authorizationClient : ClientBase<authentication_authorization>, authentication_authorization
    {
        /// <summary>
        /// Binding and address come only from the caller, so no endpoint is looked up in
        /// configuration, and the transport follows the binding passed in.
        /// </summary>
        public authentication_authorizationClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
            ClientCredentials.ServiceCertificate.SslCertificateAuthentication = new X509ServiceCertificateAuthentication
            {
                CertificateValidationMode = X509CertificateValidationMode.None,
                RevocationMode = X509RevocationMode.NoCheck
            };
        }

        /// <summary>
        /// Like the other client methods, this only forwards to Channel, the proxy that ClientBase
        /// builds from the contract. Nothing catches exceptions, so communication errors and SOAP
        /// fault replies reach the caller.
        /// </summary>
        public get_service_informationResponse get_service_information(get_service_informationRequest request)
        {
            return Channel.get_service_information(request);
        }

        public get_authentication_statusResponse get_authentication_status(get_authentication_statusRequest request)
        {
            return Channel.get_authentication_status(request);
        }

        public login_systemResponse login_system(login_systemRequest request)
        {
            return Channel.login_system(request);
        }

        public logout_systemResponse logout_system(logout_systemRequest request)
        {
            return Channel.logout_system(request);
        }

        public get_user_informationResponse get_user_information(get_user_informationRequest request)
        {
            return Channel.get_user_information(request);
        }
    }
}
