/*
 * Defines the SOAP contract of the device's urn:sellelor:settings service and a WCF client that
 * calls it, covering authentication and sending-workflow management. Enums and entry classes are
 * serialized by XmlSerializer under urn:sellelor:settings:authentication. Each request and
 * response class is a wrapped message contract whose body members are written in their Order. The
 * sellelor_settings interface binds each operation to its SOAP action, taking the workflow message
 * types from the WF alias. sellelor_settingsClient forwards each call to its ClientBase channel.
 * The USERTOKEN_ENTRY in a login_system response is what logout_system and get_user_information
 * requests carry back.
 */
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using WF = BRAVALIA.SELLELORSendingWorkflow;

namespace BRAVALIA.AuthServiceController
{
    /// <summary>Result of an authentication operation.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:authentication")]
    public enum RESULT_CODE_TYPE
    {
        /// <summary>
        /// XmlSerializer writes enum members by name, so renaming a member changes the text sent
        /// and the text that can be read back. RESULT_CODE_OK is 0, which is also the value of any
        /// result field that was never set.
        /// </summary>
        RESULT_CODE_OK,
        RESULT_CODE_ERROR,
    }

    /// <summary>Authentication method used to log in.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:authentication")]
    public enum AUTHENTICATION_TYPE
    {
        /// <summary>
        /// AUTHENTICATION_TYPE_LOCAL is 0, so a login_systemRequest whose method element is absent
        /// or empty reads back as LOCAL.
        /// </summary>
        AUTHENTICATION_TYPE_LOCAL,
        AUTHENTICATION_TYPE_NETWORK,
    }

    /// <summary>Authentication the device currently requires.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:authentication")]
    public enum AUTHENTICATION_STATUS_TYPE
    {
        /// <summary>
        /// The numbering differs from AUTHENTICATION_TYPE because NOT_ALLOW comes first. Casting
        /// the integer would turn STATUS_LOCAL (1) into AUTHENTICATION_TYPE_NETWORK (1), so convert
        /// between the two by name.
        /// </summary>
        AUTHENTICATION_STATUS_NOT_ALLOW,
        AUTHENTICATION_STATUS_LOCAL,
        AUTHENTICATION_STATUS_NETWORK,
    }

    /// <summary>Access level of a logged-in user.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:authentication")]
    public enum ACCESS_LEVEL_TYPE
    {
        /// <summary>
        /// access_level has no Specified flag, so it is written whenever a USER_INFORMATION_ENTRY
        /// is written; an unset value sends ACCESS_LEVEL_USER.
        /// </summary>
        ACCESS_LEVEL_USER,
        ACCESS_LEVEL_ADMIN,
        ACCESS_LEVEL_DEFAULT_ADMINISTRATOR,
    }

    /// <summary>User token handed out by login_system.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:authentication")]
    public class USERTOKEN_ENTRY
    {
        /// <summary>
        /// Both strings come from login_systemResponse and go back as a unit in
        /// logout_systemRequest and get_user_informationRequest. Nothing in this client reads or
        /// builds them.
        /// </summary>
        public string token;
        public string encode;
    }

    /// <summary>Information about the logged-in user.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:authentication")]
    public class USER_INFORMATION_ENTRY
    {
        public string user_name;
        public string email_address;
        public ACCESS_LEVEL_TYPE access_level;
    }

    /// <summary>Request of get_service_information.</summary>
    [MessageContract(WrapperName = "get_service_information", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class get_service_informationRequest
    {
        /// <summary>
        /// With no body members the request is just the empty get_service_information wrapper
        /// element.
        /// </summary>
        public get_service_informationRequest() { }
    }

    /// <summary>Response of get_service_information.</summary>
    [MessageContract(WrapperName = "get_service_informationResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class get_service_informationResponse
    {
        /// <summary>
        /// Order fixes the element sequence inside the wrapper: result, model_name, release_date,
        /// version, then information. Changing an Order value changes the XML the device has to
        /// parse.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 1)]
        public string model_name;
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 2)]
        public string release_date;
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 3)]
        public string version;
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 4)]
        public string information;

        public get_service_informationResponse() { }
    }

    /// <summary>Request of get_authentication_status.</summary>
    [MessageContract(WrapperName = "get_authentication_status", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class get_authentication_statusRequest
    {
        public get_authentication_statusRequest() { }
    }

    /// <summary>Response of get_authentication_status.</summary>
    [MessageContract(WrapperName = "get_authentication_statusResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class get_authentication_statusResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// This field is an AUTHENTICATION_STATUS_TYPE, not the AUTHENTICATION_TYPE that
        /// login_systemRequest takes, despite the shared field name.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 1)]
        public AUTHENTICATION_STATUS_TYPE authentication_method;

        public get_authentication_statusResponse() { }
    }

    /// <summary>Request of login_system.</summary>
    [MessageContract(WrapperName = "login_system", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class login_systemRequest
    {
        /// <summary>
        /// This plain field has no MessageBodyMember, so it is never sent on its own. It reaches
        /// the wire only through authentication_methodElement, and only while
        /// authentication_methodSpecified is true.
        /// </summary>
        public AUTHENTICATION_TYPE authentication_method;
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. A caller must set it to true, or the
        /// authentication_method element is left out of the request entirely.
        /// </summary>
        [XmlIgnore]
        public bool authentication_methodSpecified;
        /// <summary>
        /// This private array is the body member actually written under the name
        /// authentication_method. The getter returns a one-element array while the flag is set and
        /// null otherwise, so the element appears once or not at all. The setter sets the flag only
        /// if the received array has an element, and takes the first one. Example: {NETWORK, LOCAL}
        /// gives flag true and NETWORK; null gives flag false and LOCAL.
        /// </summary>
        [MessageBodyMember(Name = "authentication_method", Namespace = "urn:sellelor:settings", Order = 0)]
        [XmlElement("authentication_method")]
        private AUTHENTICATION_TYPE[] authentication_methodElement { get { return authentication_methodSpecified ? new[] { authentication_method } : null; } set { authentication_methodSpecified = value != null && value.Length > 0; authentication_method = authentication_methodSpecified ? value[0] : default(AUTHENTICATION_TYPE); } }
        /// <summary>
        /// userid and password are strings written after the method. A null string leaves its
        /// element out.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 1)]
        public string userid;
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 2)]
        public string password;

        public login_systemRequest() { }
    }

    /// <summary>Response of login_system.</summary>
    [MessageContract(WrapperName = "login_systemResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class login_systemResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Keep the whole entry, token and encode together, because later requests take the entry
        /// as it stands.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 1)]
        public USERTOKEN_ENTRY usertoken;

        public login_systemResponse() { }
    }

    /// <summary>Request of logout_system.</summary>
    [MessageContract(WrapperName = "logout_system", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class logout_systemRequest
    {
        /// <summary>
        /// This expects the USERTOKEN_ENTRY returned by login_system.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public USERTOKEN_ENTRY usertoken;

        public logout_systemRequest() { }
    }

    /// <summary>Response of logout_system.</summary>
    [MessageContract(WrapperName = "logout_systemResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class logout_systemResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;

        public logout_systemResponse() { }
    }

    /// <summary>Request of get_user_information.</summary>
    [MessageContract(WrapperName = "get_user_information", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class get_user_informationRequest
    {
        /// <summary>
        /// This takes the same USERTOKEN_ENTRY as logout_system; the response's user_information
        /// describes the user that token belongs to.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public USERTOKEN_ENTRY usertoken;

        public get_user_informationRequest() { }
    }

    /// <summary>Response of get_user_information.</summary>
    [MessageContract(WrapperName = "get_user_informationResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class get_user_informationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 1)]
        public USER_INFORMATION_ENTRY user_information;

        public get_user_informationResponse() { }
    }

    /// <summary>The device's sellelor_settings service: authentication and sending-workflow operations.</summary>
    [ServiceContract(Namespace = "urn:sellelor:settings", ConfigurationName = "BRAVALIA.AuthServiceController.sellelor_settings")]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface sellelor_settings
    {
        /// <summary>
        /// XmlSerializerFormat on the interface makes every message and fault go through
        /// XmlSerializer, which is why the XmlType, XmlElement, XmlEnum and XmlIgnore attributes in
        /// both namespaces take effect. ReplyAction "*" accepts a reply with any action header.
        /// </summary>
        [OperationContract(Action = "urn:sellelor:settings/get_service_information", ReplyAction = "*")]
        get_service_informationResponse get_service_information(get_service_informationRequest request);

        [OperationContract(Action = "urn:sellelor:settings/get_authentication_status", ReplyAction = "*")]
        get_authentication_statusResponse get_authentication_status(get_authentication_statusRequest request);

        [OperationContract(Action = "urn:sellelor:settings/login_system", ReplyAction = "*")]
        login_systemResponse login_system(login_systemRequest request);

        [OperationContract(Action = "urn:sellelor:settings/logout_system", ReplyAction = "*")]
        logout_systemResponse logout_system(logout_systemRequest request);

        [OperationContract(Action = "urn:sellelor:settings/get_user_information", ReplyAction = "*")]
        get_user_informationResponse get_user_information(get_user_informationRequest request);

        /// <summary>
        /// The workflow operations share the urn:sellelor:settings action prefix but use the
        /// SELLELORSendingWorkflow types. The enumeration string returned here is the input of
        /// get_sending_workflow_information_list and
        /// destroy_sending_workflow_information_enumeration, so those two follow this call.
        /// </summary>
        [OperationContract(Action = "urn:sellelor:settings/create_sending_workflow_information_enumeration", ReplyAction = "*")]
        WF.create_sending_workflow_information_enumerationResponse create_sending_workflow_information_enumeration(WF.create_sending_workflow_information_enumerationRequest request);

        [OperationContract(Action = "urn:sellelor:settings/get_sending_workflow_information_list", ReplyAction = "*")]
        WF.get_sending_workflow_information_listResponse get_sending_workflow_information_list(WF.get_sending_workflow_information_listRequest request);

        [OperationContract(Action = "urn:sellelor:settings/destroy_sending_workflow_information_enumeration", ReplyAction = "*")]
        WF.destroy_sending_workflow_information_enumerationResponse destroy_sending_workflow_information_enumeration(WF.destroy_sending_workflow_information_enumerationRequest request);

        [OperationContract(Action = "urn:sellelor:settings/get_detail_sending_worklow_information", ReplyAction = "*")]
        WF.get_detail_sending_worklow_informationResponse get_detail_sending_worklow_information(WF.get_detail_sending_worklow_informationRequest request);

        [OperationContract(Action = "urn:sellelor:settings/add_sending_workflow_information", ReplyAction = "*")]
        WF.add_sending_workflow_informationResponse add_sending_workflow_information(WF.add_sending_workflow_informationRequest request);

        [OperationContract(Action = "urn:sellelor:settings/update_sending_workflow_information", ReplyAction = "*")]
        WF.update_sending_workflow_informationResponse update_sending_workflow_information(WF.update_sending_workflow_informationRequest request);

        [OperationContract(Action = "urn:sellelor:settings/delete_sending_workflow_information", ReplyAction = "*")]
        WF.delete_sending_workflow_informationResponse delete_sending_workflow_information(WF.delete_sending_workflow_informationRequest request);

        [OperationContract(Action = "urn:sellelor:settings/delete_all_sending_workflow_information", ReplyAction = "*")]
        WF.delete_all_sending_workflow_informationResponse delete_all_sending_workflow_information(WF.delete_all_sending_workflow_informationRequest request);

        [OperationContract(Action = "urn:sellelor:settings/get_sending_workflow_information_count", ReplyAction = "*")]
        WF.get_sending_workflow_information_countResponse get_sending_workflow_information_count(WF.get_sending_workflow_information_countRequest request);

        [OperationContract(Action = "urn:sellelor:settings/search_sending_workflow_information_by_name", ReplyAction = "*")]
        WF.search_sending_workflow_information_by_nameResponse search_sending_workflow_information_by_name(WF.search_sending_workflow_information_by_nameRequest request);

        [OperationContract(Action = "urn:sellelor:settings/search_sending_workflow_information_by_id", ReplyAction = "*")]
        WF.search_sending_workflow_information_by_idResponse search_sending_workflow_information_by_id(WF.search_sending_workflow_information_by_idRequest request);
    }

    /// <summary>Client of the sellelor_settings service.</summary>
    public partial class sellelor_settingsClient : ClientBase<sellelor_settings>, sellelor_settings
    {
        /// <summary>
        /// The caller supplies the binding and the address, so ClientBase looks up no endpoint
        /// configuration. ConfigurationName on the interface matters only for constructors that
        /// read configuration.
        /// </summary>
        public sellelor_settingsClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
            ClientCredentials.ServiceCertificate.SslCertificateAuthentication = new X509ServiceCertificateAuthentication
            {
                CertificateValidationMode = X509CertificateValidationMode.None,
                RevocationMode = X509RevocationMode.NoCheck,
            };
        }

        /// <summary>
        /// Each pass-through method hands the request to Channel, the proxy ClientBase builds for
        /// sellelor_settings. The first call opens the channel if needed. A SOAP fault or transport
        /// error surfaces from here as an exception rather than as a RESULT_CODE_ERROR result.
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

        public WF.create_sending_workflow_information_enumerationResponse create_sending_workflow_information_enumeration(WF.create_sending_workflow_information_enumerationRequest request)
        {
            return Channel.create_sending_workflow_information_enumeration(request);
        }

        public WF.get_sending_workflow_information_listResponse get_sending_workflow_information_list(WF.get_sending_workflow_information_listRequest request)
        {
            return Channel.get_sending_workflow_information_list(request);
        }

        public WF.destroy_sending_workflow_information_enumerationResponse destroy_sending_workflow_information_enumeration(WF.destroy_sending_workflow_information_enumerationRequest request)
        {
            return Channel.destroy_sending_workflow_information_enumeration(request);
        }

        /// <summary>
        /// This explicit implementation serves only callers holding a sellelor_settings reference.
        /// Callers of the client class see the array overload below.
        /// </summary>
        WF.get_detail_sending_worklow_informationResponse sellelor_settings.get_detail_sending_worklow_information(WF.get_detail_sending_worklow_informationRequest request)
        {
            return Channel.get_detail_sending_worklow_information(request);
        }

        /// <summary>
        /// The overload builds a new request around the given array. The array is written as one
        /// sending_workflow_identification_information element per entry, so two entries send two
        /// elements and null sends none.
        /// </summary>
        public WF.get_detail_sending_worklow_informationResponse get_detail_sending_worklow_information(WF.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] sending_workflow_identification_information)
        {
            WF.get_detail_sending_worklow_informationRequest request = new WF.get_detail_sending_worklow_informationRequest();
            request.sending_workflow_identification_information = sending_workflow_identification_information;
            return Channel.get_detail_sending_worklow_information(request);
        }

        public WF.add_sending_workflow_informationResponse add_sending_workflow_information(WF.add_sending_workflow_informationRequest request)
        {
            return Channel.add_sending_workflow_information(request);
        }

        /// <summary>
        /// This is the interface form of update; the public overload below wraps an array instead.
        /// </summary>
        WF.update_sending_workflow_informationResponse sellelor_settings.update_sending_workflow_information(WF.update_sending_workflow_informationRequest request)
        {
            return Channel.update_sending_workflow_information(request);
        }

        /// <summary>
        /// Each SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY pairs the id and password of an existing
        /// workflow with its new data. The whole array goes to the device in one request.
        /// </summary>
        public WF.update_sending_workflow_informationResponse update_sending_workflow_information(WF.SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY[] sending_workflow_update_information)
        {
            WF.update_sending_workflow_informationRequest request = new WF.update_sending_workflow_informationRequest();
            request.sending_workflow_update_information = sending_workflow_update_information;
            return Channel.update_sending_workflow_information(request);
        }

        /// <summary>
        /// This is the interface form of delete, reachable only through a sellelor_settings
        /// reference.
        /// </summary>
        WF.delete_sending_workflow_informationResponse sellelor_settings.delete_sending_workflow_information(WF.delete_sending_workflow_informationRequest request)
        {
            return Channel.delete_sending_workflow_information(request);
        }

        /// <summary>
        /// This builds the request the same way as the detail overload: one identification element
        /// per array entry, each with its own id and password.
        /// </summary>
        public WF.delete_sending_workflow_informationResponse delete_sending_workflow_information(WF.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] sending_workflow_identification_information)
        {
            WF.delete_sending_workflow_informationRequest request = new WF.delete_sending_workflow_informationRequest();
            request.sending_workflow_identification_information = sending_workflow_identification_information;
            return Channel.delete_sending_workflow_information(request);
        }

        /// <summary>
        /// The request has no body members, so this sends only the wrapper and selects no
        /// particular workflow.
        /// </summary>
        public WF.delete_all_sending_workflow_informationResponse delete_all_sending_workflow_information(WF.delete_all_sending_workflow_informationRequest request)
        {
            return Channel.delete_all_sending_workflow_information(request);
        }

        /// <summary>
        /// The count comes back through a Specified flag, so check countSpecified before reading
        /// count.
        /// </summary>
        public WF.get_sending_workflow_information_countResponse get_sending_workflow_information_count(WF.get_sending_workflow_information_countRequest request)
        {
            return Channel.get_sending_workflow_information_count(request);
        }

        public WF.search_sending_workflow_information_by_nameResponse search_sending_workflow_information_by_name(WF.search_sending_workflow_information_by_nameRequest request)
        {
            return Channel.search_sending_workflow_information_by_name(request);
        }

        /// <summary>
        /// This returns a single common entry, unlike the name search above, which returns an
        /// array.
        /// </summary>
        public WF.search_sending_workflow_information_by_idResponse search_sending_workflow_information_by_id(WF.search_sending_workflow_information_by_idRequest request)
        {
            return Channel.search_sending_workflow_information_by_id(request);
        }
    }
}
