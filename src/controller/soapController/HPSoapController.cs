/*
 * Drives a device's SOAP settings service through one sellelor_settingsClient proxy. The
 * constructor picks an HTTP or HTTPS SOAP 1.2 binding from the device settings and builds the
 * client. InitProc then reads the service information and, when authentication applies, logs in to
 * get a user token, after which the workflow methods list, read, add, update, delete, count and
 * search sending workflows. The token is the shared state: Login stores it in UserToken, the
 * workflow calls that check it hand it with the client's inner channel to
 * WsseSecurity.AttachSecurityHeader, and Logout and GetUserInfomation do nothing while it is
 * empty. Private converters translate between WorkflowSettingsValue and the generated request and
 * response entries case by case, carrying NotSet as a cleared Specified flag. Errors reached
 * inside the wrapped device calls leave as SoapControllerException, except thread aborts, which
 * are rethrown as they are.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using BRAVALIA.AuthServiceController;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using SELLELOR.Controller.PanelServiceController;
using log4net;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Controller.SoapController.Exceptions;
using System.Threading;

namespace SELLELOR.Controller.SoapController
{
    /// <summary>
    /// Each instance is tied to the endpoint built in its constructor. Every device call in the
    /// class is synchronous and goes through m_Client, so a call blocks until the reply arrives,
    /// the send timeout expires or the transport fails.
    /// </summary>
    public class HPSoapController : ISoapContoller
    {
        /// <summary>
        /// Milliseconds that GetWorkflowList sleeps between polls while the device answers
        /// RESULT_CODE_GET_NOT_COMPLETE. It is protected, so it is visible to derived classes.
        /// </summary>
        protected const int nWaitingTime = 1000;
        /// <summary>
        /// Port handed to the SESoapController built in the constructor for models that report
        /// Support_DeepSleep. It does not depend on the nPortNumber passed to this constructor.
        /// </summary>
        private const int nSheetExtensionPort = 9090;
        private static readonly object lockObject = new object();
        /// <summary>
        /// One static log4net logger named "SELLELOR.log", shared by every instance and, being
        /// internal, usable by other types in the assembly. Failures go out at Error level;
        /// progress, cancellations and token receipt go out at Debug level.
        /// </summary>
        internal static ILog logger = LogManager.GetLogger("SELLELOR.log");
        /// <summary>
        /// Session token from the last successful Login, read and written through UserToken. The
        /// constructor sets it to an empty string rather than null, so the other methods test
        /// Length directly. An empty value means no token is held: Logout returns true at once,
        /// GetUserInfomation returns without a call, and the workflow calls send without attaching
        /// a token.
        /// </summary>
        private string m_strUserToken;
        /// <summary>
        /// Generated proxy built once in the constructor from the chosen binding and endpoint.
        /// Authentication operations and workflow operations are both called on it, and the
        /// workflow calls attach the token to its InnerChannel before sending.
        /// </summary>
        private sellelor_settingsClient m_Client;
        /// <summary>
        /// Device settings the controller was built with. IPAddress and CommunicationMethod are
        /// read only in the constructor. InitProc reads the credentials in CommunicationData at
        /// call time, so replacing this object later changes who logs in but not where the client
        /// connects.
        /// </summary>
        private SELLELOR.Data.DeviceInfoData.ValueObject.DeviceSettingsValue deviceValue;

        /// <summary>
        /// Requires deviceData with a non-empty IPAddress. A null deviceData fails on the first
        /// dereference. nPortNumber is used only by the HTTP/NONE branch. The steps run in a fixed
        /// order: deviceValue is stored before the CommunicationMethod tests read it, the binding
        /// and the address string are both complete before m_Client is created from them, and the
        /// token is reset last.
        /// </summary>
        public HPSoapController(SELLELOR.Data.DeviceInfoData.ValueObject.DeviceSettingsValue deviceData, int nPortNumber)
        {
            logger.Debug("HPSoapController Call HPSoapController constructor");
            CustomBinding sellelor_settings_binding = null;
            string strEndPointAddress = string.Empty;

            // A null or zero-length address stops the constructor before any binding or client is
            // made, and SoapControllerException("Invalid argument") is thrown. An address made
            // only of spaces passes this test and fails later, when the endpoint is parsed.
            if (deviceData.IPAddress == null || deviceData.IPAddress.Length == 0)
            {
                logger.Error("HPSoapController HPSoapController(): failed IPAddress is not set");
                throw new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException("Invalid argument");
            }
            System.Net.ServicePointManager.ServerCertificateValidationCallback
                    = new System.Net.Security.RemoteCertificateValidationCallback(validationCallBack);

            this.deviceValue = deviceData;

            #region HTTP

            if (this.deviceValue.CommunicationMethod == DeviceSettingsValue.COMMUNICATION_METHOD.HTTP ||
                this.deviceValue.CommunicationMethod == DeviceSettingsValue.COMMUNICATION_METHOD.NONE)
            {
                strEndPointAddress = "http://" + this.deviceValue.IPAddress + ":" + nPortNumber +
                    "/ws/sellelor_settings";

                // Buffered transfer mode makes WCF read each message fully into memory before
                // handing it on, instead of streaming it. The replies here are ordinary SOAP
                // bodies, read whole by the proxy.
                HttpTransportBindingElement sellelor_settings_transport = new HttpTransportBindingElement();
                sellelor_settings_transport.TransferMode = System.ServiceModel.TransferMode.Buffered;

                // The encoder writes SOAP 1.2 envelopes with WS-Addressing 1.0 headers in UTF-8.
                // It is paired with the transport element in the CustomBinding below.
                TextMessageEncodingBindingElement soap12_text = new TextMessageEncodingBindingElement();
                soap12_text.MessageVersion = System.ServiceModel.Channels.MessageVersion.Soap12WSAddressing10;
                soap12_text.WriteEncoding = UTF8Encoding.UTF8;
                // The reader quota for a single string element is raised to 1,000,000 characters
                // from WCF's much smaller default. A reply containing a longer string would still
                // be rejected by the reader and would surface as an exception wrapped by the call
                // site.
                soap12_text.ReaderQuotas.MaxStringContentLength = 1000000;	//Set the maximum string size.

                // The encoder is listed before the transport because WCF requires the transport
                // element to be the last element of a CustomBinding stack.
                sellelor_settings_binding = new CustomBinding(soap12_text, sellelor_settings_transport);
                // TimeSpan(0, 0, 60) is 60 seconds and bounds each request/reply operation on
                // m_Client. When it expires, WCF raises TimeoutException. That is not a
                // CommunicationException, so the call sites wrap it through their general
                // Exception clause.
                sellelor_settings_binding.SendTimeout = new TimeSpan(0, 0, 60);
            }

            #endregion

            #region HTTPS

            else if (this.deviceValue.CommunicationMethod == DeviceSettingsValue.COMMUNICATION_METHOD.HTTPS)
            {
                // The HTTPS endpoint uses the fixed port 8083 whatever nPortNumber holds. The rest
                // of the binding mirrors the HTTP branch, with HttpsTransportBindingElement in
                // place of the plain transport element.
                strEndPointAddress = "https://" + this.deviceValue.IPAddress + ":8083/ws/sellelor_settings";
                HttpsTransportBindingElement sellelor_settings_transport = new HttpsTransportBindingElement();
                sellelor_settings_transport.TransferMode = System.ServiceModel.TransferMode.Buffered;

                TextMessageEncodingBindingElement soap12_text = new TextMessageEncodingBindingElement();
                soap12_text.MessageVersion = System.ServiceModel.Channels.MessageVersion.Soap12WSAddressing10;
                soap12_text.WriteEncoding = UTF8Encoding.UTF8;
                soap12_text.ReaderQuotas.MaxStringContentLength = 1000000;	//Set the maximum string size.

                sellelor_settings_binding = new CustomBinding(soap12_text, sellelor_settings_transport);
                sellelor_settings_binding.SendTimeout = new TimeSpan(0, 0, 60);
            }

            #endregion

            // parseURI runs on the finished string before EndpointAddress parses it, so doubled
            // brackets around the address are collapsed before the proxy is created.
            this.m_Client = new sellelor_settingsClient(sellelor_settings_binding, new EndpointAddress(parseURI(strEndPointAddress)));

            this.m_strUserToken = "";

            // SupportModels is looked up by the device's BaseModelName, and its Support_DeepSleep
            // flag decides whether the extra controller below is constructed.
            SELLELOR.Data.SupportModels.SupportModels supportModel = new SELLELOR.Data.SupportModels.SupportModels(deviceData.BaseModelName);

            if (supportModel != null && supportModel.Support_DeepSleep)
            {
                logger.Debug("HPSoapController HPSoapController(): Device is an Alphard2");
                // For models with Support_DeepSleep, an SESoapController is also constructed for
                // the same deviceData, using nSheetExtensionPort instead of nPortNumber. Any
                // exception from that constructor propagates out of this one.
                SESoapController seSoapController = new SESoapController(deviceData, nSheetExtensionPort);
            }
        }

        public static Boolean validationCallBack(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                System.Security.Cryptography.X509Certificates.X509Chain chain,
                System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            switch (sslPolicyErrors)
            {
                case System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch:
                case System.Net.Security.SslPolicyErrors.None:
                    return true;
                case System.Net.Security.SslPolicyErrors.RemoteCertificateNotAvailable:
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns true once the device has answered get_service_information with non-null version
        /// and information values and, where authentication applies, Login has succeeded. It
        /// returns false for a missing deviceValue, missing service information or rejected login
        /// input. Failures in GetServiceInformation are turned into false, but exceptions from
        /// GetAuthStatus and Login propagate as SoapControllerException. The workflow methods
        /// attach a token only if this method, through Login, has stored one.
        /// </summary>
        public Boolean InitProc()
        {
            // deviceValue can only be null here if a caller cleared it through the DeviceValue
            // setter. The constructor dereferences deviceData before storing it, and
            // SetDeviceInfoData refuses null.
            if (this.deviceValue == null)
            {
                logger.Error("HPSoapController initProc(): failed deviceValue is null");
                return false;
            }

            Boolean brt;
            ServiceInformation stServiceInformation;

            //------ get_service_information --------
            try
            {
                // The information string read here is kept in stServiceInformation and later
                // passed to Login, where it becomes an input to password encryption. A null
                // sVersion or sInformation ends initialisation with false before any login is
                // tried.
                stServiceInformation = this.GetServiceInformation();

                if (stServiceInformation.sVersion == null ||
                    stServiceInformation.sInformation == null)
                {
                    return false;
                }
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException ex)
            {
                // Only SoapControllerException is caught. GetServiceInformation wraps everything
                // except ThreadAbortException into that type, so a device or transport failure
                // here becomes false, while an abort passes through.
                logger.Error("HPSoapController InitProc(): GetServiceInformation(): ex = " + ex.Message);
                return false;
            }

            // OFF is the fallback value. It survives only when GetAuthStatus is consulted and the
            // device reports something other than local or network; then no login happens and
            // InitProc returns true with no token.
            AuthenticationStatus authStatus = AuthenticationStatus.OFF;

            // The configured authtype takes precedence over the device. NO_AUTHENTICATION selects
            // a LOCAL login and NETWORK_AUTHENTICATION a NETWORK one. Only other authtype values
            // ask the device through GetAuthStatus, whose exceptions are not caught here.
            if (this.deviceValue.CommunicationData.authtype == DeviceSettingsValue.AUTHENTICATION_TYPE.NO_AUTHENTICATION)
            {
                authStatus = AuthenticationStatus.LOCAL;
            }
            else if (this.deviceValue.CommunicationData.authtype == DeviceSettingsValue.AUTHENTICATION_TYPE.NETWORK_AUTHENTICATION)
            {
                authStatus = AuthenticationStatus.NETWORK;
            }
            else
            {
                this.GetAuthStatus(ref authStatus);
            }
            //------ get_authentication_method  --------
            if (authStatus == AuthenticationStatus.LOCAL || authStatus == AuthenticationStatus.NETWORK)
            {
                // Credentials are read from deviceValue.CommunicationData at call time. When
                // strPassword is null the password is not copied, so userInfo.password keeps
                // whatever new UserInfo() gave it.
                UserInfo userInfo = new UserInfo();
                userInfo.loginUserName = this.deviceValue.CommunicationData.strUserName;
                if (this.deviceValue.CommunicationData.strPassword != null)
                {
                    userInfo.password = this.deviceValue.CommunicationData.strPassword;
                }

                // Login returns false for missing or empty inputs, and InitProc passes that on. A
                // device refusal or transport error arrives as SoapControllerException and leaves
                // InitProc uncaught.
                brt = this.Login(userInfo, authStatus, stServiceInformation.sInformation);

                if (brt == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets information about model name, release data and version value.
        /// </summary>
        public ServiceInformation GetServiceInformation()
        {
            // The request carries no fields. The response object created here is only an initial
            // value, replaced by whatever the proxy returns.
            BRAVALIA.AuthServiceController.get_service_informationRequest get_service_informationRequest = new BRAVALIA.AuthServiceController.get_service_informationRequest();
            BRAVALIA.AuthServiceController.get_service_informationResponse get_service_informationResponse = new BRAVALIA.AuthServiceController.get_service_informationResponse();

            try
            {
                // All four fields start as null and are filled only after an OK result. A failed
                // call throws instead of returning, so callers never receive a partly filled value
                // from this method.
                ServiceInformation stInfo = new ServiceInformation();
                stInfo.sModelName = null;
                stInfo.sReleaseData = null;
                stInfo.sVersion = null;
                stInfo.sInformation = null;

                get_service_informationResponse = this.m_Client.get_service_information(get_service_informationRequest);
                // Any result other than RESULT_CODE_OK is raised as SoapControllerException with
                // the result enum's name in ResultCode. That throw is caught by the
                // SoapControllerException clause below and rethrown unchanged.
                if (get_service_informationResponse.result != BRAVALIA.AuthServiceController.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController getServiceInformation(): failed: get_service_information() result = " + get_service_informationResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = get_service_informationResponse.result.ToString();
                    throw sellelorEx;
                }

                logger.Debug("HPSoapController getServiceInformation(): challenge code: " + get_service_informationResponse.information);
                // model_name, release_date, version and information are copied as received,
                // including null. InitProc checks only version and information for null.
                stInfo.sModelName = get_service_informationResponse.model_name;
                stInfo.sReleaseData = get_service_informationResponse.release_date;
                stInfo.sVersion = get_service_informationResponse.version;
                stInfo.sInformation = get_service_informationResponse.information;

                return stInfo;
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // FaultException derives from CommunicationException, so this clause must stay
                // above the CommunicationException clause; C# rejects the reverse order. The
                // wrapper keeps the fault's message, its subcode name and its reason text.
                logger.Error("HPSoapController getServiceInformation(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController getServiceInformation(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController getServiceInformation(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                // Code.SubCode can be null, so the null-conditional leaves SubCode null instead of
                // throwing inside the handler. The earlier log line prints the subcode object
                // itself, which is empty for null.
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();

                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport-level failures, such as an unreachable endpoint or a dropped
                // connection, become SoapControllerException with the same message but no
                // ResultCode, SubCode or Reason.
                logger.Error("HPSoapController getServiceInformation(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Catches the result-code exception thrown in the try block. Without this clause
                // the general Exception clause would rewrap it and lose ResultCode; here the same
                // object is rethrown.
                logger.Error("HPSoapController getServiceInformation(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // ThreadAbortException has its own clause ahead of Exception, so an aborted caller
                // thread sees that type rather than a wrapper. It is logged at Debug level because
                // it marks a cancellation rather than a device error.
                logger.Debug("HPSoapController GetServiceInformation(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Everything else, for example TimeoutException from the 60-second send timeout or
                // a null reference while reading the reply, is wrapped with only its message.
                logger.Error("HPSoapController GetServiceInformation():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
        }

        /// <summary>
        /// Gets Contoller's authentication status.
        /// </summary>
        /// <param name="o_Auth">authentication status</param>
        public void GetAuthStatus(ref AuthenticationStatus o_Auth)
        {
            // o_Auth is written only after an OK reply. On any failure it keeps the caller's value
            // and the method throws SoapControllerException. InitProc calls this without a try
            // block, so its own caller receives the exception.
            BRAVALIA.AuthServiceController.get_authentication_statusRequest get_authentication_statusRequest = new BRAVALIA.AuthServiceController.get_authentication_statusRequest();
            BRAVALIA.AuthServiceController.get_authentication_statusResponse get_authentication_statusResponse = new BRAVALIA.AuthServiceController.get_authentication_statusResponse();
            try
            {
                // The request carries no fields. The reply's authentication_method is the only
                // value read besides result.
                get_authentication_statusResponse = this.m_Client.get_authentication_status(get_authentication_statusRequest);
                if (get_authentication_statusResponse.result != BRAVALIA.AuthServiceController.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController getAuthStatus(): failed: get_authentication_status(). result = " + get_authentication_statusResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = get_authentication_statusResponse.result.ToString();
                    throw sellelorEx;
                }
                // The AUTHENTICATION_STATUS_TYPE overload of MapAuthStatus turns local and network
                // into LOCAL and NETWORK and everything else into OFF. Example:
                // AUTHENTICATION_STATUS_NOT_ALLOW becomes OFF, and InitProc then skips login.
                o_Auth = MapAuthStatus(get_authentication_statusResponse.authentication_method);
                logger.Debug("HPSoapController getAuthStatus(): challenge code: " + get_authentication_statusResponse.authentication_method);

            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A SOAP fault while asking for the authentication status is wrapped with its
                // message, subcode name and reason. o_Auth is left untouched.
                logger.Error("HPSoapController getAuthStatus(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController getAuthStatus(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController getAuthStatus(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport failures carry only the message. InitProc does not catch them, so
                // initialisation aborts with this exception instead of returning false.
                logger.Error("HPSoapController getAuthStatus(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Keeps the non-OK result exception with its ResultCode instead of letting the
                // general clause below rewrap it.
                logger.Error("HPSoapController getAuthStatus(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // A thread abort during the status query is rethrown as it is, after a Debug log
                // line.
                logger.Debug("HPSoapController GetAuthStatus(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Other exceptions, including a timeout, are wrapped with only their message text.
                logger.Error("HPSoapController getAuthStatus():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
        }

        /// <summary>
        /// Sends login_system with the user name, the encrypted password and the chosen
        /// authentication method, and stores the returned token in UserToken. Bad inputs give false
        /// without any device traffic. Once the request is sent, the result is either true or
        /// SoapControllerException.
        /// </summary>
        public Boolean Login(UserInfo userInfo, AuthenticationStatus authStatus, String information)
        {
            BRAVALIA.AuthServiceController.login_systemRequest login_systemRequest = new BRAVALIA.AuthServiceController.login_systemRequest();
            BRAVALIA.AuthServiceController.login_systemResponse login_systemResponse = new BRAVALIA.AuthServiceController.login_systemResponse();
            try
            {
                // User name, password and information must all be non-null. User name and
                // information must also be non-empty, but an empty password is accepted. Example:
                // password "" with user name "u" and a non-empty information value goes on to the
                // device.
                if (userInfo.loginUserName == null || userInfo.password == null || information == null)
                {
                    logger.Error("HPSoapController login(): failed: necessary informatin is null");
                    return false;
                }

                if (userInfo.loginUserName.Length == 0 || information.Length == 0)
                {
                    logger.Error("HPSoapController login(): failed: necessary string is empty");
                    return false;
                }
                // NETWORK selects network authentication. Every other status, including OFF, is
                // sent as local.
                switch (authStatus)
                {
                    case AuthenticationStatus.NETWORK:
                        login_systemRequest.authentication_method = BRAVALIA.AuthServiceController.AUTHENTICATION_TYPE.AUTHENTICATION_TYPE_NETWORK;
                        break;
                    default:
                        login_systemRequest.authentication_method = BRAVALIA.AuthServiceController.AUTHENTICATION_TYPE.AUTHENTICATION_TYPE_LOCAL;
                        break;
                }

                // The Specified flag tells the serializer to include authentication_method.
                // Without it, the enum value set above would be left out of the message.
                login_systemRequest.authentication_methodSpecified = true;
                login_systemRequest.userid = userInfo.loginUserName;

                // The three-argument getPasswordString takes the user name, the plain password and
                // the information string from GetServiceInformation. Only its output is placed in
                // the request, never the plain password.
                BRAVALIA.SellelorPasswordEncrypt.SellelorPasswordEncrypt pwEncryptor = new BRAVALIA.SellelorPasswordEncrypt.SellelorPasswordEncrypt();

                if (userInfo.password != null)
                {
                    string strEncryptedString = pwEncryptor.getPasswordString(userInfo.loginUserName, userInfo.password, information);
                    login_systemRequest.password = strEncryptedString;
                }

                // login_system is the first call in the session that needs credentials. A non-OK
                // result is thrown as SoapControllerException with the result name in ResultCode.
                login_systemResponse = this.m_Client.login_system(login_systemRequest);
                if (login_systemResponse.result != BRAVALIA.AuthServiceController.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController login(): failed: login_system() result = " + login_systemResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = login_systemResponse.result.ToString();
                    throw sellelorEx;
                }

                // On success the token replaces any earlier one held in UserToken. A reply without
                // a usertoken would throw a NullReferenceException here, which the general clause
                // wraps.
                UserToken = login_systemResponse.usertoken.token;
                // Only the fact of receipt and the encode field are logged, not the token value.
                logger.Debug("HPSoapController login(): Token:  received");
                logger.Debug("HPSoapController login(): Encoding: " + login_systemResponse.usertoken.encode);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // Unlike the input checks above, failures in the exchange are not turned into
                // false. A SOAP fault on login becomes SoapControllerException with its subcode
                // name and reason.
                logger.Error("HPSoapController login(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController login(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController login(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Connection problems while logging in carry only the message. UserToken keeps its
                // earlier value.
                logger.Error("HPSoapController login(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // The non-OK login result passes through with its ResultCode intact.
                logger.Error("HPSoapController login(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // A thread abort during login is rethrown as it is.
                logger.Debug("HPSoapController Login(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Any other failure, such as a timeout or an exception from the password
                // encryptor, is wrapped with its message.
                logger.Error("HPSoapController login():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            // Reached only after the token is stored. Every earlier path either returned false or
            // threw.
            return true;
        }

        /// <summary>
        /// Ends the session named by UserToken. Returns true at once when no token is held, and
        /// true after an OK reply. Otherwise it throws SoapControllerException. UserToken is left
        /// as it was in every case.
        /// </summary>
        public Boolean Logout()
        {
            BRAVALIA.AuthServiceController.logout_systemRequest logout_systemRequest = new BRAVALIA.AuthServiceController.logout_systemRequest();
            BRAVALIA.AuthServiceController.logout_systemResponse logout_systemResponse = new BRAVALIA.AuthServiceController.logout_systemResponse();

            try
            {
                // An empty token means no Login has stored one, so nothing is sent. A null token,
                // possible only through the UserToken setter, would throw here and be wrapped by
                // the general clause.
                if (this.UserToken.Length == 0)
                {
                    logger.Debug("HPSoapController logout(): UserToken.Length = 0 ");
                    return true;
                }
                // Logout sends the token inside the request body as a USERTOKEN_ENTRY. The
                // workflow calls pass it to WsseSecurity.AttachSecurityHeader instead.
                BRAVALIA.AuthServiceController.USERTOKEN_ENTRY userToken = new BRAVALIA.AuthServiceController.USERTOKEN_ENTRY();
                userToken.token = this.UserToken;
                logout_systemRequest.usertoken = userToken;

                // A non-OK result is thrown with its name in ResultCode and caught by the
                // SoapControllerException clause below.
                logout_systemResponse = this.m_Client.logout_system(logout_systemRequest);
                if (logout_systemResponse.result != BRAVALIA.AuthServiceController.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController logout(): failed: logout_system() result = " + logout_systemResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = logout_systemResponse.result.ToString();
                    throw sellelorEx;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A SOAP fault on logout is wrapped with its message, subcode name and reason.
                logger.Error("HPSoapController logout(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController logout(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController logout(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport errors while logging out carry only the message.
                logger.Error("HPSoapController logout(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Keeps the logout result code intact for the caller.
                logger.Error("HPSoapController logout(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // A thread abort during logout is rethrown without wrapping.
                logger.Debug("HPSoapController logout(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Remaining exceptions are wrapped with their message only.
                logger.Error("HPSoapController logout():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            // Reached when the device answered OK. The empty-token case has already returned true
            // above.
            return true;
        }

        /// <summary>
        /// Fills o_UserInfo from get_user_information for the current token. With no token it logs
        /// an error and returns, leaving o_UserInfo unchanged. A non-OK result or any failure
        /// throws SoapControllerException.
        /// </summary>
        public void GetUserInfomation(ref UserInformation o_UserInfo)
        {
            try
            {
                // Unlike Logout, which treats an empty token as success, this method logs the
                // empty token as an error, yet still returns normally.
                if (this.UserToken.Length == 0)
                {
                    logger.Error("HPSoapController GetUserInfomation(): failed: user token is empty ");
                    return;
                }

                // The token travels in the request body as a USERTOKEN_ENTRY, as in Logout.
                BRAVALIA.AuthServiceController.get_user_informationRequest get_user_informationRequest = new BRAVALIA.AuthServiceController.get_user_informationRequest();
                BRAVALIA.AuthServiceController.get_user_informationResponse get_user_informationResponse = new BRAVALIA.AuthServiceController.get_user_informationResponse();
                BRAVALIA.AuthServiceController.USERTOKEN_ENTRY userToken = new BRAVALIA.AuthServiceController.USERTOKEN_ENTRY();
                userToken.token = this.UserToken;
                get_user_informationRequest.usertoken = userToken;


                get_user_informationResponse = this.m_Client.get_user_information(get_user_informationRequest);
                // ADMIN, DEFAULT_ADMINISTRATOR and USER map to Admin, DefaultAdmin and User. Any
                // other level becomes NotSet, so an unfamiliar level from the service is reported
                // as NotSet rather than failing.
                if (get_user_informationResponse.result == BRAVALIA.AuthServiceController.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    if (get_user_informationResponse.user_information.access_level == BRAVALIA.AuthServiceController.ACCESS_LEVEL_TYPE.ACCESS_LEVEL_ADMIN)
                    {
                        o_UserInfo.accessLevel = AccessLevel.Admin;
                    }
                    else if (get_user_informationResponse.user_information.access_level == BRAVALIA.AuthServiceController.ACCESS_LEVEL_TYPE.ACCESS_LEVEL_DEFAULT_ADMINISTRATOR)
                    {
                        o_UserInfo.accessLevel = AccessLevel.DefaultAdmin;
                    }
                    else if (get_user_informationResponse.user_information.access_level == BRAVALIA.AuthServiceController.ACCESS_LEVEL_TYPE.ACCESS_LEVEL_USER)
                    {
                        o_UserInfo.accessLevel = AccessLevel.User;
                    }
                    else
                    {
                        o_UserInfo.accessLevel = AccessLevel.NotSet;
                    }
                    // user_name and email_address are copied as received, including null. A reply
                    // whose user_information is null would throw on the access_level read before
                    // any field is written.
                    o_UserInfo.sUserName = get_user_informationResponse.user_information.user_name;
                    o_UserInfo.sEmailAddress = get_user_informationResponse.user_information.email_address;
                }
                else
                {
                    // A non-OK result leaves o_UserInfo untouched and is thrown with its name in
                    // ResultCode.
                    logger.Error("HPSoapController GetUserInfomation(): failed get_user_information() result = " + get_user_informationResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = get_user_informationResponse.result.ToString();
                    throw sellelorEx;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A SOAP fault while reading user information is wrapped with its message, subcode
                // name and reason.
                logger.Error("HPSoapController GetUserInfomation(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController GetUserInfomation(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController GetUserInfomation(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport errors carry only the message.
                logger.Error("HPSoapController GetUserInfomation(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Keeps the result-code exception from being rewrapped by the general clause.
                logger.Error("HPSoapController GetUserInfomation(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // A thread abort is rethrown as it is.
                logger.Debug("HPSoapController GetUserInfomation(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Other exceptions, such as a null user_information in the reply, are wrapped with
                // their message.
                logger.Error("HPSoapController GetUserInfomation():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
        }

        /// <summary>
        /// Lists the device's sending workflows through an enumeration. It creates the enumeration,
        /// polls get_sending_workflow_information_list with its handle until the device reports
        /// ALL_GET_COMPLETE, appends each OK batch, and then destroys the enumeration. Returns the
        /// accumulated list, which is empty if no batch carried entries. Every failure is thrown as
        /// SoapControllerException.
        /// </summary>
        public List<WorkflowSettingsValue> GetWorkflowList()
        {
            logger.Debug("HPSoapController GetWorkflowList(): starting GetWorkflowList");
            List<WorkflowSettingsValue> workflowList = new List<WorkflowSettingsValue>();

            try
            {
                BRAVALIA.SELLELORSendingWorkflow.create_sending_workflow_information_enumerationRequest create_sending_workflow_information_enumerationRequest = new BRAVALIA.SELLELORSendingWorkflow.create_sending_workflow_information_enumerationRequest();
                BRAVALIA.SELLELORSendingWorkflow.create_sending_workflow_information_enumerationResponse create_sending_workflow_information_enumerationResponse = new BRAVALIA.SELLELORSendingWorkflow.create_sending_workflow_information_enumerationResponse();

                // The token is attached only when one is held. Without a login, the calls go out
                // with no token.
                if (this.UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(this.UserToken, this.m_Client.InnerChannel);
                }

                // The number field is sent as 1. The device answers with an enumeration handle
                // that every later call in this method reuses.
                create_sending_workflow_information_enumerationRequest.number = 1;
                create_sending_workflow_information_enumerationResponse = this.m_Client.create_sending_workflow_information_enumeration(create_sending_workflow_information_enumerationRequest);
                // Workflow calls compare against the SELLELORSendingWorkflow result enum, which is
                // a different type from the AuthServiceController enum used for login. If create
                // fails, the method throws before the loop and destroy is not called.
                if (create_sending_workflow_information_enumerationResponse.result != BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController GetWorkflowList(): failed create_sending_workflow_information_enumration() result = " + create_sending_workflow_information_enumerationResponse);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = create_sending_workflow_information_enumerationResponse.result.ToString();
                    throw sellelorEx;
                }

                BRAVALIA.SELLELORSendingWorkflow.get_sending_workflow_information_listRequest get_sending_workflow_information_listRequest = new BRAVALIA.SELLELORSendingWorkflow.get_sending_workflow_information_listRequest();
                BRAVALIA.SELLELORSendingWorkflow.get_sending_workflow_information_listResponse get_sending_workflow_information_listResponse = new BRAVALIA.SELLELORSendingWorkflow.get_sending_workflow_information_listResponse();


                // The same enumeration handle from the create response is sent on every pass. The
                // loop ends only on ALL_GET_COMPLETE or an exception.
                while (true)
                {
                    get_sending_workflow_information_listRequest.enumeration = create_sending_workflow_information_enumerationResponse.enumeration;
                    get_sending_workflow_information_listResponse = this.m_Client.get_sending_workflow_information_list(get_sending_workflow_information_listRequest);

                    // GET_NOT_COMPLETE means no batch is ready, so the response's entries are not
                    // read and the same request is sent again after the pause.
                    if (get_sending_workflow_information_listResponse.result == BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_GET_NOT_COMPLETE)
                    {
                        logger.Debug("HPSoapController GetWorkflowList(): Go to sleep for a while");
                        // Sleep blocks the calling thread for nWaitingTime (1000 ms) on each pass.
                        // A Thread.Abort during the sleep arrives as ThreadAbortException and goes
                        // through its own catch clause.
                        Thread.Sleep(nWaitingTime);	// 1000 msec
                        continue;
                    }
                    else if (get_sending_workflow_information_listResponse.result == BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_ALL_GET_COMPLETE)
                    {
                        logger.Debug("HPSoapController GetWorkflowList(): \"ALL_GET_COMPLETE\" is returned from MFP");
                        break;
                    }
                    else if (get_sending_workflow_information_listResponse.result != BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_OK &&
                             get_sending_workflow_information_listResponse.result != BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_ALL_GET_COMPLETE)
                    {
                        logger.Error("HPSoapController GetWorkflowList(): failed get_sending_workflow_information_list() result = " + get_sending_workflow_information_listResponse.result);
                        SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                        sellelorEx.ResultCode = get_sending_workflow_information_listResponse.result.ToString();
                        throw sellelorEx;
                    }

                    // Each OK batch is appended through the reference-entry converter, which keeps
                    // earlier entries and adds nothing for a null batch. Example: batches of 3 and
                    // 2 entries followed by ALL_GET_COMPLETE return a list of 5.
                    GetWorkflowReferenceDataListfromSoapData(get_sending_workflow_information_listResponse.sending_workflow_information, ref workflowList);
                }

                // destroy runs only after the loop has ended with ALL_GET_COMPLETE. An exception
                // inside the loop leaves the method before this point.
                BRAVALIA.SELLELORSendingWorkflow.destroy_sending_workflow_information_enumerationRequest destroy_sending_workflow_information_enumerationRequest = new BRAVALIA.SELLELORSendingWorkflow.destroy_sending_workflow_information_enumerationRequest();
                BRAVALIA.SELLELORSendingWorkflow.destroy_sending_workflow_information_enumerationResponse destroy_sending_workflow_information_enumerationResponse = new BRAVALIA.SELLELORSendingWorkflow.destroy_sending_workflow_information_enumerationResponse();

                // The handle sent to destroy is the one from the create response, the same one
                // used for every list request.
                destroy_sending_workflow_information_enumerationRequest.enumeration = create_sending_workflow_information_enumerationResponse.enumeration;
                destroy_sending_workflow_information_enumerationResponse = this.m_Client.destroy_sending_workflow_information_enumeration(destroy_sending_workflow_information_enumerationRequest);
                // A failed destroy is thrown even though the list was fully read, so the caller
                // gets an exception instead of the entries.
                if (destroy_sending_workflow_information_enumerationResponse.result != BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController GetWorkflowList(): failed destroy_sending_workflow_information_enumeration() result = " + destroy_sending_workflow_information_enumerationResponse);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = destroy_sending_workflow_information_enumerationResponse.result.ToString();
                    throw sellelorEx;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A SOAP fault during create, polling or destroy is wrapped with its message,
                // subcode name and reason. The partly filled list is discarded.
                logger.Error("HPSoapController GetWorkflowList(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController GetWorkflowList(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController GetWorkflowList(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport failures at any stage carry only the message.
                logger.Error("HPSoapController GetWorkflowList(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Keeps the result code of whichever enumeration step failed.
                logger.Error("HPSoapController GetWorkflowList(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // An abort, most likely during the polling sleep, is rethrown as it is.
                logger.Debug("HPSoapController GetWorkflowList(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Other failures, including timeouts on any of the enumeration calls, are wrapped
                // with their message.
                logger.Error("HPSoapController GetWorkflowList():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            // Returned only when the loop and destroy both succeeded. The list keeps the order in
            // which the device sent the batches and their entries.
            return workflowList;
        }

        /// <summary>
        /// Reads one workflow's full settings by id, with the workflow password as access proof.
        /// Returns the first converted entry, or null when the reply carries none. A wrong password
        /// raises SoapControllerException whose ResultCode is the text
        /// RESULT_CODE_WORKFLOW_PASSWORD_IS_INVALID.
        /// </summary>
        public WorkflowSettingsValue GetWorkflowDetailData(int id, string password)
        {
            logger.Debug("HPSoapController GetWorkflowDetailData(): starting GetWorkflowDetailData");
            List<WorkflowSettingsValue> workflowList = new List<WorkflowSettingsValue>();

            try
            {
                BRAVALIA.SELLELORSendingWorkflow.get_detail_sending_worklow_informationRequest get_detail_sending_worklow_informationRequest = new BRAVALIA.SELLELORSendingWorkflow.get_detail_sending_worklow_informationRequest();
                BRAVALIA.SELLELORSendingWorkflow.get_detail_sending_worklow_informationResponse get_detail_sending_worklow_informationResponse = new BRAVALIA.SELLELORSendingWorkflow.get_detail_sending_worklow_informationResponse();
                BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY sendingWorkflowInfo = new BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY();
                List<BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY> sendingWorkflowInfolist = new List<BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY>();

                // Same token rule as the other workflow calls: the token is attached only when one
                // is held.
                if (this.UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(this.UserToken, this.m_Client.InnerChannel);
                }

                sendingWorkflowInfo.id = id;
                BRAVALIA.SellelorPasswordEncrypt.SellelorPasswordEncrypt pwEncryptor = new BRAVALIA.SellelorPasswordEncrypt.SellelorPasswordEncrypt();
                // The one-argument getPasswordString is used here, without the user name and
                // information inputs that Login's encryption takes. The password goes to the
                // encryptor as given, null or empty included.
                string sEncryptPassword = pwEncryptor.getPasswordString(password);
                sendingWorkflowInfo.password = sEncryptPassword;


                // The identification goes out as a one-element array, and the proxy method takes
                // the array directly rather than a request object.
                sendingWorkflowInfolist.Add(sendingWorkflowInfo);

                get_detail_sending_worklow_informationResponse = this.m_Client.get_detail_sending_worklow_information(sendingWorkflowInfolist.ToArray());

                // Conversion runs before the result check, so entries can be added to workflowList
                // even when the result then causes a throw. The list is local and is discarded in
                // that case.
                GetWorkflowDetailDataListfromSoapData(get_detail_sending_worklow_informationResponse.detail_information, ref workflowList);

                // A wrong workflow password is one of the results that throw. Callers can tell it
                // from other failures by ResultCode, since both branches otherwise build the same
                // kind of exception.
                if (get_detail_sending_worklow_informationResponse.result == BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_WORKFLOW_PASSWORD_IS_INVALID)
                {
                    logger.Error("HPSoapController GetWorkflowDetailData(): failed get_detail_sending_worklow_information() result = " + get_detail_sending_worklow_informationResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = get_detail_sending_worklow_informationResponse.result.ToString();
                    throw sellelorEx;
                }
                else if (get_detail_sending_worklow_informationResponse.result != BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController GetWorkflowDetailData(): failed get_detail_sending_worklow_information() result = " + get_detail_sending_worklow_informationResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = get_detail_sending_worklow_informationResponse.result.ToString();
                    throw sellelorEx;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A SOAP fault while reading detail is wrapped with its message, subcode name and
                // reason, and no entry is returned.
                logger.Error("HPSoapController GetWorkflowDetailData(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController GetWorkflowDetailData(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController GetWorkflowDetailData(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport failures carry only the message.
                logger.Error("HPSoapController GetWorkflowDetailData(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Keeps ResultCode, which is how a password mismatch reaches the caller.
                logger.Error("HPSoapController GetWorkflowDetailData(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // A thread abort is rethrown as it is.
                logger.Debug("HPSoapController GetWorkflowDetailData(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Other failures, including a missing destination_settings or sending_job_settings
                // part in the reply that makes the detail converter dereference null, are wrapped
                // with their message.
                logger.Error("HPSoapController GetWorkflowDetailData():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }

            // Only the first entry is returned even if the device sends more. Null means the reply
            // held no detail entries.
            if (workflowList.Count == 0)
            {
                return null;
            }
            return workflowList[0];
        }

        /// <summary>
        /// Adds a new workflow built from data and returns the id the device assigned, or 0 when
        /// the reply does not specify one. The request is built by GetSoapDatafromWorkflowData, so
        /// the share password is encrypted when present and the destination login password is
        /// always passed through the encryptor.
        /// </summary>
        public int SetWorkflowData(WorkflowSettingsValue data)
        {
            logger.Debug("HPSoapController SetWorkflowData(): starting SetWorkflowData");
            try
            {
                if (this.UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(this.UserToken, this.m_Client.InnerChannel);
                }

                BRAVALIA.SELLELORSendingWorkflow.add_sending_workflow_informationRequest add_sending_workflow_informationRequest = new BRAVALIA.SELLELORSendingWorkflow.add_sending_workflow_informationRequest();
                BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_INFORMATION_ENTRY sendingWorkflowInfo = new BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_INFORMATION_ENTRY();
                BRAVALIA.SELLELORSendingWorkflow.add_sending_workflow_informationResponse add_sending_workflow_informationResponse = new BRAVALIA.SELLELORSendingWorkflow.add_sending_workflow_informationResponse();

                // The converter creates every sub-entry inside sendingWorkflowInfo, so the empty
                // entry made above only needs to exist.
                GetSoapDatafromWorkflowData(data, ref sendingWorkflowInfo);

                // The converter marks the id as specified whenever WorkflowNumber is not 0.
                // Clearing the flag here keeps any id out of the add request. Example:
                // data.WorkflowNumber 5 still produces an add without an id, and the returned id
                // need not be 5.
                sendingWorkflowInfo.common.idSpecified = false;
                add_sending_workflow_informationRequest.sending_workflow_information = sendingWorkflowInfo;

                add_sending_workflow_informationResponse = this.m_Client.add_sending_workflow_information(add_sending_workflow_informationRequest);
                if (add_sending_workflow_informationResponse.result != BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController SetWorkflowData(): failed add_sending_workflow_information() result = " + add_sending_workflow_informationResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = add_sending_workflow_informationResponse.result.ToString();
                    throw sellelorEx;
                }

                // 0 also results when the device answered OK but left the id unspecified, so
                // callers cannot tell that case from an id of 0.
                if (add_sending_workflow_informationResponse.idSpecified)
                {
                    return add_sending_workflow_informationResponse.id;
                }
                else
                {
                    return 0;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A SOAP fault while adding is wrapped with its message, subcode name and reason,
                // and no id is returned.
                logger.Error("HPSoapController SetWorkflowData(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController SetWorkflowData(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController SetWorkflowData(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport failures carry only the message.
                logger.Error("HPSoapController SetWorkflowData(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Keeps the add result code for the caller.
                logger.Error("HPSoapController SetWorkflowData(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // A thread abort is rethrown as it is.
                logger.Debug("HPSoapController SetWorkflowData(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Other failures, such as a null WorkFlowList in data hit during conversion, are
                // wrapped with their message.
                logger.Error("HPSoapController SetWorkflowData():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
        }

        /// <summary>
        /// Replaces an existing workflow identified by data.WorkflowNumber. sOriginalPassword, the
        /// workflow's current password, goes into the identification entry, and data supplies the
        /// new contents. A wrong original password surfaces as SoapControllerException with
        /// ResultCode RESULT_CODE_WORKFLOW_PASSWORD_IS_INVALID.
        /// </summary>
        public void UpdateWorkflowData(WorkflowSettingsValue data, string sOriginalPassword)
        {
            logger.Debug("HPSoapController UpdateWorkflowData(): starting UpdateWorkflowData");
            try
            {
                if (this.UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(this.UserToken, this.m_Client.InnerChannel);
                }

                List<BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY> sendingWorkflowList = new List<BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY>();
                BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY sendingWorkflowInfo = new BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY();
                BRAVALIA.SELLELORSendingWorkflow.update_sending_workflow_informationResponse update_sending_workflow_informationResponse = new BRAVALIA.SELLELORSendingWorkflow.update_sending_workflow_informationResponse();

                // The converter fills identification and information. The two flags below then
                // decide whether the passwords it built stay in the request.
                GetSoapDatafromWorkflowDataForUpdate(data, sOriginalPassword, ref sendingWorkflowInfo);

                // When WorkflowPasswordSpecified is false, the value built from SharePassword
                // (encrypted text or an empty string) is replaced by null. Example: SharePassword
                // "" with the flag false sends null rather than "".
                if (data.WorkflowPasswordSpecified == false)
                {
                    sendingWorkflowInfo.information.password = null;
                }
                // The destination login password, which the converter always encrypts, is likewise
                // replaced by null unless LoginUserPasswordSpecified is true.
                if (data.LoginUserPasswordSpecified == false)
                {
                    sendingWorkflowInfo.information.destination_settings.login_password = null;
                }

                sendingWorkflowList.Add(sendingWorkflowInfo);

                // The update goes out as a one-element array, as the detail and delete calls do.
                update_sending_workflow_informationResponse = this.m_Client.update_sending_workflow_information(sendingWorkflowList.ToArray());
                if (update_sending_workflow_informationResponse.result == BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_WORKFLOW_PASSWORD_IS_INVALID)
                {
                    logger.Error("HPSoapController UpdateWorkflowData(): failed update_sending_workflow_information() result = " + update_sending_workflow_informationResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = update_sending_workflow_informationResponse.result.ToString();
                    throw sellelorEx;
                }
                else if (update_sending_workflow_informationResponse.result != BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController UpdateWorkflowData(): failed update_sending_workflow_information() result = " + update_sending_workflow_informationResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = update_sending_workflow_informationResponse.result.ToString();
                    throw sellelorEx;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A SOAP fault while updating is wrapped with its message, subcode name and
                // reason.
                logger.Error("HPSoapController UpdateWorkflowData(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController UpdateWorkflowData(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController UpdateWorkflowData(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport failures carry only the message.
                logger.Error("HPSoapController UpdateWorkflowData(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Keeps ResultCode, which distinguishes a password mismatch from other update
                // failures.
                logger.Error("HPSoapController UpdateWorkflowData(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // A thread abort is rethrown as it is.
                logger.Debug("HPSoapController UpdateWorkflowData(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Other failures, including those from the request converters, are wrapped with
                // their message.
                logger.Error("HPSoapController UpdateWorkflowData():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
        }

        /// <summary>
        /// Deletes one workflow by id, authorised by its password. Returns normally on OK and
        /// throws SoapControllerException otherwise, with ResultCode
        /// RESULT_CODE_WORKFLOW_PASSWORD_IS_INVALID for a wrong password.
        /// </summary>
        public void DeleteWorkflowData(int id, string password)
        {
            logger.Debug("HPSoapController DeleteWorkflowData(): starting DeleteWorkflowData");
            try
            {
                if (this.UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(this.UserToken, this.m_Client.InnerChannel);
                }

                BRAVALIA.SELLELORSendingWorkflow.delete_sending_workflow_informationResponse delete_sending_workflow_informationResponse = new BRAVALIA.SELLELORSendingWorkflow.delete_sending_workflow_informationResponse();
                List<BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY> sendingworkflowIdenList = new List<BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY>();
                BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY sendingWorkflowInfo = new BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY();

                sendingWorkflowInfo.id = id;
                BRAVALIA.SellelorPasswordEncrypt.SellelorPasswordEncrypt pwEncryptor = new BRAVALIA.SellelorPasswordEncrypt.SellelorPasswordEncrypt();
                // Unlike GetSoapDatafromWorkflowDataForUpdate, this method does not special-case a
                // null or empty password. It goes to the one-argument encryptor as given.
                string sEncryptPassword = pwEncryptor.getPasswordString(password);
                sendingWorkflowInfo.password = sEncryptPassword;

                sendingworkflowIdenList.Add(sendingWorkflowInfo);

                // The identification goes out as a one-element array, so one call deletes at most
                // the one workflow named here.
                delete_sending_workflow_informationResponse = this.m_Client.delete_sending_workflow_information(sendingworkflowIdenList.ToArray());
                if (delete_sending_workflow_informationResponse.result == BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_WORKFLOW_PASSWORD_IS_INVALID)
                {
                    logger.Error("HPSoapController DeleteWorkflowData(): failed delete_all_sending_workflow_information() result = " + delete_sending_workflow_informationResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = delete_sending_workflow_informationResponse.result.ToString();
                    throw sellelorEx;
                }
                else if (delete_sending_workflow_informationResponse.result != BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController DeleteWorkflowData(): failed delete_all_sending_workflow_information() result = " + delete_sending_workflow_informationResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = delete_sending_workflow_informationResponse.result.ToString();
                    throw sellelorEx;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A SOAP fault while deleting is wrapped with its message, subcode name and
                // reason.
                logger.Error("HPSoapController DeleteWorkflowData(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController DeleteWorkflowData(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController DeleteWorkflowData(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport failures carry only the message.
                logger.Error("HPSoapController DeleteWorkflowData(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Keeps ResultCode, which is how a password mismatch reaches the caller.
                logger.Error("HPSoapController DeleteWorkflowData(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // A thread abort is rethrown as it is.
                logger.Debug("HPSoapController DeleteWorkflowData(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Other failures are wrapped with their message.
                logger.Error("HPSoapController DeleteWorkflowData():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
        }

        /// <summary>
        /// Sends delete_all_sending_workflow_information with an empty request: no id and no
        /// workflow password. The outcomes are a normal return on OK or SoapControllerException.
        /// </summary>
        public void DeleteAllWorkflowData()
        {
            logger.Debug("HPSoapController DeleteAllWorkflowData(): starting DeleteAllWorkflowData");
            try
            {
                if (this.UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(this.UserToken, this.m_Client.InnerChannel);
                }

                BRAVALIA.SELLELORSendingWorkflow.delete_all_sending_workflow_informationRequest delete_all_sending_workflow_informationRequest = new BRAVALIA.SELLELORSendingWorkflow.delete_all_sending_workflow_informationRequest();
                BRAVALIA.SELLELORSendingWorkflow.delete_all_sending_workflow_informationResponse delete_all_sending_workflow_informationResponse = new BRAVALIA.SELLELORSendingWorkflow.delete_all_sending_workflow_informationResponse();

                // A non-OK result is thrown with the result's name in ResultCode.
                delete_all_sending_workflow_informationResponse = this.m_Client.delete_all_sending_workflow_information(delete_all_sending_workflow_informationRequest);
                if (delete_all_sending_workflow_informationResponse.result != BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController GetWorkflowList(): failed delete_all_sending_workflow_information() result = " + delete_all_sending_workflow_informationResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = delete_all_sending_workflow_informationResponse.result.ToString();
                    throw sellelorEx;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A SOAP fault is wrapped with its message, subcode name and reason.
                logger.Error("HPSoapController DeleteAllWorkflowData(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController DeleteAllWorkflowData(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController DeleteAllWorkflowData(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport failures carry only the message.
                logger.Error("HPSoapController DeleteAllWorkflowData(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Keeps the delete-all result code intact.
                logger.Error("HPSoapController DeleteAllWorkflowData(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // A thread abort is rethrown as it is.
                logger.Debug("HPSoapController DeleteAllWorkflowData(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Other failures are wrapped with their message.
                logger.Error("HPSoapController DeleteAllWorkflowData():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
        }

        /// <summary>
        /// Replaces the stored device settings and refuses null with false. m_Client and its
        /// endpoint are not rebuilt, so a new IPAddress or CommunicationMethod does not take effect
        /// in this instance. New credentials are used by the next InitProc.
        /// </summary>
        public Boolean SetDeviceInfoData(SELLELOR.Data.DeviceInfoData.ValueObject.DeviceSettingsValue deviceSettingsValue)
        {
            if (deviceSettingsValue == null)
            {
                return false;
            }
            this.deviceValue = deviceSettingsValue;

            return true;
        }

        /// <summary>
        /// Returns the number reported by get_sending_workflow_information_count, or -1 when the
        /// reply leaves count unspecified. Failures throw SoapControllerException. The response
        /// variable is declared outside the try block so its count can be read after it.
        /// </summary>
        public int GetWorkflowCount()
        {
            logger.Debug("HPSoapController GetWorkflowCount(): starting GetWorkflowCount");
            BRAVALIA.SELLELORSendingWorkflow.get_sending_workflow_information_countResponse get_sending_workflow_information_countResponse = new BRAVALIA.SELLELORSendingWorkflow.get_sending_workflow_information_countResponse();
            try
            {
                if (this.UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(this.UserToken, this.m_Client.InnerChannel);
                }

                BRAVALIA.SELLELORSendingWorkflow.get_sending_workflow_information_countRequest get_sending_workflow_information_countRequest = new BRAVALIA.SELLELORSendingWorkflow.get_sending_workflow_information_countRequest();
                // A non-OK result is thrown before the count is looked at.
                get_sending_workflow_information_countResponse = this.m_Client.get_sending_workflow_information_count(get_sending_workflow_information_countRequest);
                if (get_sending_workflow_information_countResponse.result != BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController GetWorkflowCount(): failed get_sending_workflow_information_count() result = " + get_sending_workflow_information_countResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = get_sending_workflow_information_countResponse.result.ToString();
                    throw sellelorEx;
                }
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A SOAP fault is wrapped with its message, subcode name and reason.
                logger.Error("HPSoapController GetWorkflowCount(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController GetWorkflowCount(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController GetWorkflowCount(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport failures carry only the message.
                logger.Error("HPSoapController GetWorkflowCount(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Keeps the count call's result code.
                logger.Error("HPSoapController GetWorkflowCount(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // A thread abort is rethrown as it is.
                logger.Debug("HPSoapController GetWorkflowCount(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Other failures are wrapped with their message.
                logger.Error("HPSoapController GetWorkflowCount():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            // Example: a reply with countSpecified true and count 0 returns 0, while
            // countSpecified false returns -1. So -1, not 0, means the device gave no number.
            if (get_sending_workflow_information_countResponse.countSpecified)
            {
                return get_sending_workflow_information_countResponse.count;
            }

            return -1;
        }

        /// <summary>
        /// Looks up workflows by name and returns their common data: id, name, owner name, owner
        /// type and publicity. On an OK reply the result is a list, possibly empty, never null.
        /// Failures throw SoapControllerException.
        /// </summary>
        public List<WorkflowSettingsValue> SearchWorkflowByName(string sName)
        {
            logger.Debug("HPSoapController SearchWorkflowByName(): starting SearchWorkflowByName");
            List<WorkflowSettingsValue> workflowList = null;

            try
            {
                BRAVALIA.SELLELORSendingWorkflow.search_sending_workflow_information_by_nameRequest searchRequest = new BRAVALIA.SELLELORSendingWorkflow.search_sending_workflow_information_by_nameRequest();
                BRAVALIA.SELLELORSendingWorkflow.search_sending_workflow_information_by_nameResponse searchResponse = new BRAVALIA.SELLELORSendingWorkflow.search_sending_workflow_information_by_nameResponse();


                // sName is passed through unchanged. What counts as a match is decided by the
                // device.
                searchRequest.workflow_name = sName;

                searchResponse = this.m_Client.search_sending_workflow_information_by_name(searchRequest);
                if (searchResponse.result != BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController SearchWorkflowByName(): failed search_sending_workflow_information_by_name() result = " + searchResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = searchResponse.result.ToString();
                    throw sellelorEx;
                }

                // The list is created only after an OK result, so it exists exactly when the
                // method returns normally.
                workflowList = new List<WorkflowSettingsValue>();
                GetWorkflowCommonDataListfromSoapData(searchResponse.sending_workflow_information, ref workflowList);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A SOAP fault during the search is wrapped with its message, subcode name and
                // reason.
                logger.Error("HPSoapController SearchWorkflowByName(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController SearchWorkflowByName(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController SearchWorkflowByName(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport failures carry only the message.
                logger.Error("HPSoapController SearchWorkflowByName(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Keeps the search result code intact.
                logger.Error("HPSoapController SearchWorkflowByName(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // A thread abort is rethrown as it is.
                logger.Debug("HPSoapController SearchWorkflowByName(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Other failures are wrapped with their message.
                logger.Error("HPSoapController SearchWorkflowByName():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }

            return workflowList;
        }

        /// <summary>
        /// Looks up one workflow by id and returns its common data, or null if conversion produced
        /// no entry. Failures throw SoapControllerException.
        /// </summary>
        public WorkflowSettingsValue SearchWorkflowById(int nID)
        {
            logger.Debug("HPSoapController SearchWorkflowById(): starting SearchWorkflowByName");
            List<WorkflowSettingsValue> workflowList = null;

            try
            {
                BRAVALIA.SELLELORSendingWorkflow.search_sending_workflow_information_by_idRequest searchRequest = new BRAVALIA.SELLELORSendingWorkflow.search_sending_workflow_information_by_idRequest();
                BRAVALIA.SELLELORSendingWorkflow.search_sending_workflow_information_by_idResponse searchResponse = new BRAVALIA.SELLELORSendingWorkflow.search_sending_workflow_information_by_idResponse();

                // nID is sent as is, with no range check on this side.
                searchRequest.workflow_id = nID;

                searchResponse = this.m_Client.search_sending_workflow_information_by_id(searchRequest);
                if (searchResponse.result != BRAVALIA.SELLELORSendingWorkflow.RESULT_CODE_TYPE.RESULT_CODE_OK)
                {
                    logger.Error("HPSoapController SearchWorkflowById(): failed search_sending_workflow_information_by_name() result = " + searchResponse.result);
                    SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException();
                    sellelorEx.ResultCode = searchResponse.result.ToString();
                    throw sellelorEx;
                }

                List<BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_COMMON_ENTRY> sendingworkflowCommonEntriesList = new List<BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_COMMON_ENTRY>();
                // The reply holds a single common entry. Wrapping it in a one-element array lets
                // the array converter used by the name search handle it too.
                sendingworkflowCommonEntriesList.Add(searchResponse.sending_workflow_information);

                workflowList = new List<WorkflowSettingsValue>();
                GetWorkflowCommonDataListfromSoapData(sendingworkflowCommonEntriesList.ToArray(), ref workflowList);
            }
            catch (System.ServiceModel.FaultException fe)
            {
                // A SOAP fault during the id search is wrapped with its message, subcode name and
                // reason.
                logger.Error("HPSoapController SearchWorkflowById(): FaultException occurred: " + fe.Message);
                logger.Error("HPSoapController SearchWorkflowById(): Subcode:  " + fe.Code.SubCode);
                logger.Error("HPSoapController SearchWorkflowById(): Reason:  " + fe.Reason);

                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(fe.Message);
                sellelorEx.SubCode = fe.Code.SubCode?.Name;
                sellelorEx.Reason = fe.Reason.ToString();
                throw sellelorEx;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // Transport failures carry only the message.
                logger.Error("HPSoapController SearchWorkflowById(): CommunicationException occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }
            catch (SELLELOR.Controller.SoapController.Exceptions.SoapControllerException se)
            {
                // Keeps the search result code intact.
                logger.Error("HPSoapController SearchWorkflowById(): SoapControllerException occurred: " + se.Message);
                throw se;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                // A thread abort is rethrown as it is.
                logger.Debug("HPSoapController SearchWorkflowById(): Progress bar canceled.");
                throw te;
            }
            catch (Exception e)
            {
                // Other failures are wrapped with their message.
                logger.Error("HPSoapController SearchWorkflowById():Exception occurred: " + e.Message);
                SELLELOR.Controller.SoapController.Exceptions.SoapControllerException sellelorEx = new SELLELOR.Controller.SoapController.Exceptions.SoapControllerException(e.Message);
                throw sellelorEx;
            }

            // workflowList is non-null here, because every path that leaves it null has already
            // thrown.
            if (workflowList.Count == 0)
            {
                return null;
            }
            return workflowList[0];
        }

        /// <summary>
        /// Plain accessor over m_strUserToken. Login writes it, and the public setter lets a caller
        /// install or clear a token directly. A null value would make the Length checks in the
        /// other methods throw.
        /// </summary>
        public string UserToken
        {
            get
            {
                return this.m_strUserToken;
            }
            set
            {
                this.m_strUserToken = value;
            }
        }

        /// <summary>
        /// The same field SetDeviceInfoData writes, but this setter accepts null, after which
        /// InitProc returns false at its first check. Like SetDeviceInfoData, it does not rebuild
        /// m_Client.
        /// </summary>
        public SELLELOR.Data.DeviceInfoData.ValueObject.DeviceSettingsValue DeviceValue
        {
            get
            {
                return this.deviceValue;
            }

            set
            {
                this.deviceValue = value;
            }
        }


        private string parseURI(string strEndPointAddress)
        {
            string strEndpoint1 = strEndPointAddress;
            if (strEndPointAddress.Contains("[["))
            {
                strEndpoint1 = strEndPointAddress.Replace("[[", "[");
                if (strEndpoint1.Contains("]]"))
                {
                    strEndpoint1 = strEndpoint1.Replace("]]", "]");
                }
            }

            return strEndpoint1;
        }



        /// <summary>
        /// Maps the local status to the service's AUTHENTICATION_STATUS_TYPE. LOCAL and NETWORK map
        /// across. OFF, and any value without a case, keep the initial
        /// AUTHENTICATION_STATUS_NOT_ALLOW.
        /// </summary>
        private BRAVALIA.AuthServiceController.AUTHENTICATION_STATUS_TYPE MapAuthStatus(AuthenticationStatus authStatus)
        {
            BRAVALIA.AuthServiceController.AUTHENTICATION_STATUS_TYPE type = BRAVALIA.AuthServiceController.AUTHENTICATION_STATUS_TYPE.AUTHENTICATION_STATUS_NOT_ALLOW;
            switch (authStatus)
            {
                case AuthenticationStatus.LOCAL:
                    type = BRAVALIA.AuthServiceController.AUTHENTICATION_STATUS_TYPE.AUTHENTICATION_STATUS_LOCAL;
                    break;
                case AuthenticationStatus.NETWORK:
                    type = BRAVALIA.AuthServiceController.AUTHENTICATION_STATUS_TYPE.AUTHENTICATION_STATUS_NETWORK;
                    break;
                case AuthenticationStatus.OFF:
                    break;
            }
            return type;
        }

        /// <summary>
        /// The reverse mapping, used by GetAuthStatus. AUTHENTICATION_STATUS_LOCAL and
        /// AUTHENTICATION_STATUS_NETWORK map across. NOT_ALLOW, and any value without a case, stay
        /// OFF, so InitProc skips login for them.
        /// </summary>
        private AuthenticationStatus MapAuthStatus(BRAVALIA.AuthServiceController.AUTHENTICATION_STATUS_TYPE authStatus)
        {
            AuthenticationStatus status = AuthenticationStatus.OFF;
            switch (authStatus)
            {
                case BRAVALIA.AuthServiceController.AUTHENTICATION_STATUS_TYPE.AUTHENTICATION_STATUS_LOCAL:
                    status = AuthenticationStatus.LOCAL;
                    break;
                case BRAVALIA.AuthServiceController.AUTHENTICATION_STATUS_TYPE.AUTHENTICATION_STATUS_NETWORK:
                    status = AuthenticationStatus.NETWORK;
                    break;
                case BRAVALIA.AuthServiceController.AUTHENTICATION_STATUS_TYPE.AUTHENTICATION_STATUS_NOT_ALLOW:
                    break;
            }
            return status;
        }

        /// <summary>
        /// Appends one WorkflowSettingsValue per common entry to workflowList, in array order,
        /// without clearing what is already there. Returns without change when either argument is
        /// null. Only id, name, owner name, owner type and publicity are filled; each enum-like
        /// field becomes NotSet when its Specified flag is false.
        /// </summary>
        private void GetWorkflowCommonDataListfromSoapData(BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_COMMON_ENTRY[] sending_workflow_common, ref List<WorkflowSettingsValue> workflowList)
        {
            if (workflowList == null || sending_workflow_common == null)
            {
                logger.Error("HPSoapController GetWorkflowReferenceDataListfromSoapData(): one of arguments is null");
                return;
            }

            foreach (BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_COMMON_ENTRY refData in sending_workflow_common)
            {
                WorkflowSettingsValue wsv = new WorkflowSettingsValue();

                // When the id is not specified, WorkflowNumber keeps the new object's default. The
                // reference and detail converters, by contrast, copy common.id without checking
                // its flag.
                if (refData.idSpecified)
                {
                    wsv.WorkflowNumber = refData.id;
                }
                wsv.WorkflowName = refData.workflow_name;
                wsv.OwnerName = refData.owner_name;

                // Owner type LOCAL maps to Local and any other specified value to Network. Once
                // the flag is set, the mapping has only those two outcomes.
                if (refData.owner_typeSpecified)
                {
                    if (refData.owner_type == BRAVALIA.SELLELORSendingWorkflow.OWNER_TYPE.OWNER_TYPE_LOCAL)
                    {
                        wsv.OwnerTypeData = WorkflowSettingsValue.OwnerType.Local;
                    }
                    else
                    {
                        wsv.OwnerTypeData = WorkflowSettingsValue.OwnerType.Network;
                    }
                }
                else
                {
                    wsv.OwnerTypeData = WorkflowSettingsValue.OwnerType.NotSet;
                }

                // PUBLIC maps to Published and any other specified value to None.
                // GetSoapDatafromWorkflowData sends None back as PUBLICITY_TYPE_PRIVATE.
                if (refData.published_settingSpecified)
                {
                    if (refData.published_setting == BRAVALIA.SELLELORSendingWorkflow.PUBLICITY_TYPE.PUBLICITY_TYPE_PUBLIC)
                    {
                        wsv.PublicityData = WorkflowSettingsValue.Publicity.Published;
                    }
                    else
                    {
                        wsv.PublicityData = WorkflowSettingsValue.Publicity.None;

                    }
                }
                else
                {
                    wsv.PublicityData = WorkflowSettingsValue.Publicity.NotSet;
                }
                workflowList.Add(wsv);
            }
        }

        /// <summary>
        /// Follows the same appending and null rules as the common converter, for the reference
        /// entries GetWorkflowList receives in each batch. It reads the shared fields through
        /// refData.common, which each entry must carry, and also maps access_permission.
        /// </summary>
        private void GetWorkflowReferenceDataListfromSoapData(BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_REFERENCE_ENTRY[] sending_workflow_reference, ref List<WorkflowSettingsValue> workflowList)
        {
            if (workflowList == null || sending_workflow_reference == null)
            {
                logger.Error("HPSoapController GetWorkflowReferenceDataListfromSoapData(): one of arguments is null");
                return;
            }

            foreach (BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_REFERENCE_ENTRY refData in sending_workflow_reference)
            {
                WorkflowSettingsValue wsv = new WorkflowSettingsValue();

                // The id is copied without testing common.idSpecified, so an unspecified id
                // arrives as the generated field's value.
                wsv.WorkflowNumber = refData.common.id;
                wsv.WorkflowName = refData.common.workflow_name;
                wsv.OwnerName = refData.common.owner_name;

                // Same two-way owner mapping as the common converter: LOCAL gives Local, any other
                // specified value gives Network, and no flag gives NotSet.
                if (refData.common.owner_typeSpecified)
                {
                    if (refData.common.owner_type == BRAVALIA.SELLELORSendingWorkflow.OWNER_TYPE.OWNER_TYPE_LOCAL)
                    {
                        wsv.OwnerTypeData = WorkflowSettingsValue.OwnerType.Local;
                    }
                    else
                    {
                        wsv.OwnerTypeData = WorkflowSettingsValue.OwnerType.Network;
                    }
                }
                else
                {
                    wsv.OwnerTypeData = WorkflowSettingsValue.OwnerType.NotSet;
                }

                // Same publicity rule: PUBLIC gives Published, any other specified value gives
                // None, and no flag gives NotSet.
                if (refData.common.published_settingSpecified)
                {
                    if (refData.common.published_setting == BRAVALIA.SELLELORSendingWorkflow.PUBLICITY_TYPE.PUBLICITY_TYPE_PUBLIC)
                    {
                        wsv.PublicityData = WorkflowSettingsValue.Publicity.Published;
                    }
                    else
                    {
                        wsv.PublicityData = WorkflowSettingsValue.Publicity.None;

                    }
                }
                else
                {
                    wsv.PublicityData = WorkflowSettingsValue.Publicity.NotSet;
                }

                // access_permission is read without a Specified test. Anyone maps to Free,
                // password-match maps to Password, and any other value maps to NotSet.
                if (refData.access_permission == BRAVALIA.SELLELORSendingWorkflow.ACCESS_PERMISSION_TYPE.ACCESS_PERMISSION_TYPE_PERMIT_ANYONE)
                {
                    wsv.AccessPermissionData = WorkflowSettingsValue.AccessPermission.Free;
                }
                else if (refData.access_permission == BRAVALIA.SELLELORSendingWorkflow.ACCESS_PERMISSION_TYPE.ACCESS_PERMISSION_TYPE_PERMIT_IF_PASSWORD_MATCHES)
                {
                    wsv.AccessPermissionData = WorkflowSettingsValue.AccessPermission.Password;
                }
                else
                {
                    wsv.AccessPermissionData = WorkflowSettingsValue.AccessPermission.NotSet;

                }
                workflowList.Add(wsv);
            }
        }

        /// <summary>
        /// Converts each detail entry into a WorkflowSettingsValue with its index items,
        /// destination, common scan settings and per-mode file settings, appending to workflowList.
        /// Returns without change when either argument is null. common, destination_settings and
        /// sending_job_settings, including its common_settings, black_and_white and
        /// color_grayscale_mode parts, are dereferenced without checks, so each entry must carry
        /// them.
        /// </summary>
        private void GetWorkflowDetailDataListfromSoapData(BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_INFORMATION_ENTRY[] sending_workflow_information, ref List<WorkflowSettingsValue> workflowList)
        {
            // Both lists are assigned again before use: wflist for each entry and itemList for
            // each selection item.
            List<WorkflowSettingsValue.WorkflowData> wflist = new List<WorkflowSettingsValue.WorkflowData>();
            List<string> itemList = new List<string>();
            if (workflowList == null || sending_workflow_information == null)
            {
                logger.Error("HPSoapController GetWorkflowReferenceDataListfromSoapData(): one of arguments is null");
                return;
            }

            foreach (BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_INFORMATION_ENTRY detailData in sending_workflow_information)
            {
                WorkflowSettingsValue wsv = new WorkflowSettingsValue();
                // A fresh list per entry keeps one workflow's index items out of another's
                // WorkFlowList, because WorkFlowList stores the list by reference.
                wflist = new List<WorkflowSettingsValue.WorkflowData>();

                // Common fields are copied the same way as in the reference converter, with the id
                // taken regardless of its Specified flag.
                wsv.WorkflowNumber = detailData.common.id;
                wsv.WorkflowName = detailData.common.workflow_name;
                wsv.OwnerName = detailData.common.owner_name;

                if (detailData.common.owner_typeSpecified)
                {
                    if (detailData.common.owner_type == BRAVALIA.SELLELORSendingWorkflow.OWNER_TYPE.OWNER_TYPE_LOCAL)
                    {
                        wsv.OwnerTypeData = WorkflowSettingsValue.OwnerType.Local;
                    }
                    else
                    {
                        wsv.OwnerTypeData = WorkflowSettingsValue.OwnerType.Network;
                    }
                }
                else
                {
                    wsv.OwnerTypeData = WorkflowSettingsValue.OwnerType.NotSet;
                }

                if (detailData.common.published_settingSpecified)
                {
                    if (detailData.common.published_setting == BRAVALIA.SELLELORSendingWorkflow.PUBLICITY_TYPE.PUBLICITY_TYPE_PUBLIC)
                    {
                        wsv.PublicityData = WorkflowSettingsValue.Publicity.Published;
                    }
                    else
                    {
                        wsv.PublicityData = WorkflowSettingsValue.Publicity.None;

                    }
                }
                else
                {
                    wsv.PublicityData = WorkflowSettingsValue.Publicity.NotSet;
                }

                // A null workflow_settings array gives an empty WorkFlowList rather than null.
                if (detailData.workflow_settings != null)
                {
                    foreach (BRAVALIA.SELLELORSendingWorkflow.WORKFLOW_SETTINGS_ENTRY wf in detailData.workflow_settings)
                    {

                        WorkflowSettingsValue.WorkflowData workFlow = new WorkflowSettingsValue.WorkflowData();
                        workFlow.sItemName = wf.index_item_name;
                        workFlow.sInstructionMessage = wf.message;
                        // Comment, number and date/time item types map directly. Item selection
                        // also reads the select-item flags and list. An unknown or unspecified
                        // type becomes NotSet.
                        if (wf.index_item_typeSpecified)
                        {
                            switch (wf.index_item_type)
                            {
                                case BRAVALIA.SELLELORSendingWorkflow.INDEX_ITEM_TYPE.INDEX_ITEM_TYPE_ENTER_COMMENT:
                                    workFlow.indexCategory = WorkflowSettingsValue.IndexCategory.EnterComment;
                                    break;
                                case BRAVALIA.SELLELORSendingWorkflow.INDEX_ITEM_TYPE.INDEX_ITEM_TYPE_ENTER_NUMBER:
                                    workFlow.indexCategory = WorkflowSettingsValue.IndexCategory.EnterNumber;
                                    break;
                                case BRAVALIA.SELLELORSendingWorkflow.INDEX_ITEM_TYPE.INDEX_ITEM_TYPE_ITEM_SELECTION:
                                    workFlow.indexCategory = WorkflowSettingsValue.IndexCategory.ItemSelection;
                                    // For item selection, wf.property.select_item_property is
                                    // dereferenced without a check. Each of its three ON/OFF flags
                                    // maps ON to On, any other specified value to Off, and a
                                    // cleared flag to NotSet.
                                    if (wf.property.select_item_property.multiple_item_selectedSpecified)
                                    {
                                        if (wf.property.select_item_property.multiple_item_selected == BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_ON)
                                        {
                                            workFlow.bMultipleSelected = WorkflowSettingsValue.OnOff.On;
                                        }
                                        else
                                        {
                                            workFlow.bMultipleSelected = WorkflowSettingsValue.OnOff.Off;
                                        }
                                    }
                                    else
                                    {
                                        workFlow.bMultipleSelected = WorkflowSettingsValue.OnOff.NotSet;
                                    }
                                    if (wf.property.select_item_property.at_least_one_itemSpecified)
                                    {
                                        if (wf.property.select_item_property.at_least_one_item == BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_ON)
                                        {
                                            workFlow.bMustSelect = WorkflowSettingsValue.OnOff.On;
                                        }
                                        else
                                        {
                                            workFlow.bMustSelect = WorkflowSettingsValue.OnOff.Off;
                                        }
                                    }
                                    else
                                    {
                                        workFlow.bMustSelect = WorkflowSettingsValue.OnOff.NotSet;
                                    }
                                    if (wf.property.select_item_property.allow_new_itemSpecified)
                                    {
                                        if (wf.property.select_item_property.allow_new_item == BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_ON)
                                        {
                                            workFlow.bNewItem = WorkflowSettingsValue.OnOff.On;
                                        }
                                        else
                                        {
                                            workFlow.bNewItem = WorkflowSettingsValue.OnOff.Off;
                                        }
                                    }
                                    else
                                    {
                                        workFlow.bNewItem = WorkflowSettingsValue.OnOff.NotSet;
                                    }

                                    // A new list per selection item, since itemDataList keeps a
                                    // reference to it. A null item_list gives an empty list rather
                                    // than null.
                                    itemList = new List<string>();
                                    foreach (String item in wf.property.select_item_property.item_list ?? new String[0])
                                    {
                                        itemList.Add(item);
                                    }

                                    workFlow.itemDataList = itemList;

                                    break;
                                case BRAVALIA.SELLELORSendingWorkflow.INDEX_ITEM_TYPE.INDEX_ITEM_TYPE_SETTINGDATE_AND_TIME:
                                    workFlow.indexCategory = WorkflowSettingsValue.IndexCategory.SettingDataAndTime;
                                    break;
                                default:
                                    workFlow.indexCategory = WorkflowSettingsValue.IndexCategory.NotSet;
                                    break;
                            }
                        }
                        else
                        {
                            // An unspecified index item type gives NotSet, and for such an item
                            // the select-item properties are not read at all.
                            workFlow.indexCategory = WorkflowSettingsValue.IndexCategory.NotSet;
                        }
                        wflist.Add(workFlow);
                    }
                }
                // The index list is attached even when empty, so WorkFlowList on a converted entry
                // is never null.
                wsv.WorkFlowList = wflist;
                // For Destination Settings
                wsv.IPAddress = detailData.destination_settings.server_name;
                wsv.ShareFolder = detailData.destination_settings.file_path;
                wsv.LoginUserName = detailData.destination_settings.login_name;
                wsv.LoginPassword = detailData.destination_settings.login_password;
                // For Sending Common Settings
                if (detailData.sending_job_settings.image_modeSpecified)
                {
                    // Six image modes map by name. An unknown value or a cleared flag gives
                    // NotSet.
                    switch (detailData.sending_job_settings.image_mode)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.IMAGE_MODE_TYPE.IMAGE_MODE_TYPE_FULL_COLOR:
                            wsv.ImageModeData = WorkflowSettingsValue.ImageMode.FullColor;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.IMAGE_MODE_TYPE.IMAGE_MODE_TYPE_GRAYSCALE:
                            wsv.ImageModeData = WorkflowSettingsValue.ImageMode.GrayScale;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.IMAGE_MODE_TYPE.IMAGE_MODE_TYPE_BLACK_AND_WHITE:
                            wsv.ImageModeData = WorkflowSettingsValue.ImageMode.BlackAndWhite;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.IMAGE_MODE_TYPE.IMAGE_MODE_TYPE_AUTO:
                            wsv.ImageModeData = WorkflowSettingsValue.ImageMode.Auto;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.IMAGE_MODE_TYPE.IMAGE_MODE_TYPE_AUTO_BLACK_AND_WHITE:
                            wsv.ImageModeData = WorkflowSettingsValue.ImageMode.AutoBlackAndWhite;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.IMAGE_MODE_TYPE.IMAGE_MODE_TYPE_AUTO_GRAYSCALE:
                            wsv.ImageModeData = WorkflowSettingsValue.ImageMode.AutoGrayScale;
                            break;
                        default:
                            wsv.ImageModeData = WorkflowSettingsValue.ImageMode.NotSet;
                            break;
                    }

                }
                else
                {
                    wsv.ImageModeData = WorkflowSettingsValue.ImageMode.NotSet;
                }

                // All common scan settings are collected in cmSetting, which is attached to wsv
                // once every field has been set.
                WorkflowSettingsValue.CommonSettings cmSetting = new WorkflowSettingsValue.CommonSettings();
                if (detailData.sending_job_settings.common_settings.resolutionSpecified)
                {
                    // The six listed resolutions map one to one. Any other value, or a cleared
                    // flag, gives NotSet.
                    switch (detailData.sending_job_settings.common_settings.resolution)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.SCAN_RESOLUTION_TYPE.SCAN_RESOLUTION_TYPE_200X100:
                            cmSetting.resolution = WorkflowSettingsValue.Resolution.Resolution200X100;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SCAN_RESOLUTION_TYPE.SCAN_RESOLUTION_TYPE_200X200:
                            cmSetting.resolution = WorkflowSettingsValue.Resolution.Resolution200X200;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SCAN_RESOLUTION_TYPE.SCAN_RESOLUTION_TYPE_200X400:
                            cmSetting.resolution = WorkflowSettingsValue.Resolution.Resolution200X400;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SCAN_RESOLUTION_TYPE.SCAN_RESOLUTION_TYPE_300X300:
                            cmSetting.resolution = WorkflowSettingsValue.Resolution.Resolution300X300;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SCAN_RESOLUTION_TYPE.SCAN_RESOLUTION_TYPE_400X400:
                            cmSetting.resolution = WorkflowSettingsValue.Resolution.Resolution400X400;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SCAN_RESOLUTION_TYPE.SCAN_RESOLUTION_TYPE_600X600:
                            cmSetting.resolution = WorkflowSettingsValue.Resolution.Resolution600X600;
                            break;
                        default:
                            cmSetting.resolution = WorkflowSettingsValue.Resolution.NotSet;
                            break;
                    }
                }
                else
                {
                    cmSetting.resolution = WorkflowSettingsValue.Resolution.NotSet;
                }

                if (detailData.sending_job_settings.common_settings.output_per_pageSpecified)
                {
                    // Output per page uses the three-way rule: ON gives On, OFF gives Off,
                    // anything else or a cleared flag gives NotSet.
                    BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE type = detailData.sending_job_settings.common_settings.output_per_page;
                    switch (type)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_OFF:
                            cmSetting.bOutputPerPage = WorkflowSettingsValue.OnOff.Off;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_ON:
                            cmSetting.bOutputPerPage = WorkflowSettingsValue.OnOff.On;
                            break;
                        default:
                            cmSetting.bOutputPerPage = WorkflowSettingsValue.OnOff.NotSet;
                            break;
                    }
                }
                else
                {
                    cmSetting.bOutputPerPage = WorkflowSettingsValue.OnOff.NotSet;
                }

                // The file name is copied as is, null included.
                cmSetting.sFileName = detailData.sending_job_settings.common_settings.file_name;

                if (detailData.sending_job_settings.common_settings.continuous_scan_modeSpecified)
                {
                    // Continuous scan uses the same three-way ON/OFF rule as output per page.
                    switch (detailData.sending_job_settings.common_settings.continuous_scan_mode)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_OFF:
                            cmSetting.bContinueScan = WorkflowSettingsValue.OnOff.Off;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_ON:
                            cmSetting.bContinueScan = WorkflowSettingsValue.OnOff.On;
                            break;
                        default:
                            cmSetting.bContinueScan = WorkflowSettingsValue.OnOff.NotSet;
                            break;
                    }
                }
                else
                {
                    cmSetting.bContinueScan = WorkflowSettingsValue.OnOff.NotSet;
                }

                if (detailData.sending_job_settings.common_settings.original_sizeSpecified)
                {
                    // Each device original size maps to the local value of the same name, with
                    // AUTO mapping to Auto. Sizes without a case, and a cleared flag, become
                    // NotSet.
                    switch (detailData.sending_job_settings.common_settings.original_size)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE._11_X_15:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize._11_X_15;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE._16K:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize._16K;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE._16K_R:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize._16K_R;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE._8_5_X_13_5:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize._8_5_X_13_5;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE._8K:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize._8K;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.A3:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.A3;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.A4:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.A4;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.A4_R:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.A4_R;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.A5:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.A5;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.A5_R:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.A5_R;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.A6:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.A6;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.AUTO:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.Auto;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.B4:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.B4;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.B5:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.B5;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.B5_ISO:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.B5_ISO;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.B5_R:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.B5_R;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.B6:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.B6;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.B6_R:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.B6_R;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.CUSTOM:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.CUSTOM;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.ENVELOPE_10:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.ENVELOPE_10;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.ENVELOPE_6:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.ENVELOPE_6;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.ENVELOPE_9:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.ENVELOPE_9;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.ENVELOPE_C5:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.ENVELOPE_C5;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.ENVELOPE_DL:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.ENVELOPE_DL;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.ENVELOPE_MONARCH:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.ENVELOPE_MONARCH;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.EXECUTIVE:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.EXECUTIVE;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.FOLIO:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.FOLIO;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.HAGAKI:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.HAGAKI;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.LEDGER:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.LEDGER;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.LEGAL:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.LEGAL;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.LETTER:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.LETTER;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.LETTER_R:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.LETTER_R;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.OFICIO_II:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.OFICIO_II;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.OUFUKU_HAGAKI:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.OUFUKU_HAGAKI;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.STATEMENT:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.STATEMENT;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.STATEMENT_R:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.STATEMENT_R;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.YOUKEI_2:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.YOUKEI_2;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.YOUKEI_4:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.YOUKEI_4;
                            break;
                        default:
                            cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.NotSet;
                            break;
                    }
                }
                else
                {
                    cmSetting.originalSize = WorkflowSettingsValue.OriginalSize.NotSet;
                }

                if (detailData.sending_job_settings.common_settings.original_orientationSpecified)
                {
                    // The two orientations map by name. Anything else, or a cleared flag, gives
                    // NotSet.
                    switch (detailData.sending_job_settings.common_settings.original_orientation)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_ORIENTATION_TYPE.ORIGINAL_ORIENTATION_TYPE_TOP_EDGE_LEFT:
                            cmSetting.originalOrientation = WorkflowSettingsValue.OriginalOrientation.TopEdgeLeft;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_ORIENTATION_TYPE.ORIGINAL_ORIENTATION_TYPE_TOP_EDGE_TOP:
                            cmSetting.originalOrientation = WorkflowSettingsValue.OriginalOrientation.TopEdgeTop;
                            break;
                        default:
                            cmSetting.originalOrientation = WorkflowSettingsValue.OriginalOrientation.NotSet;
                            break;
                    }
                }
                else
                {
                    cmSetting.originalOrientation = WorkflowSettingsValue.OriginalOrientation.NotSet;
                }

                if (detailData.sending_job_settings.common_settings.duplex_modeSpecified)
                {
                    // Book, duplex and simplex map by name. Anything else, or a cleared flag,
                    // gives NotSet.
                    switch (detailData.sending_job_settings.common_settings.duplex_mode)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.DUPLEX_MODE_TYPE.DUPLEX_MODE_TYPE_BOOK:
                            cmSetting.duplexMode = WorkflowSettingsValue.DuplexMode.Book;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.DUPLEX_MODE_TYPE.DUPLEX_MODE_TYPE_DUPLEX:
                            cmSetting.duplexMode = WorkflowSettingsValue.DuplexMode.Duplex;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.DUPLEX_MODE_TYPE.DUPLEX_MODE_TYPE_SIMPLEX:
                            cmSetting.duplexMode = WorkflowSettingsValue.DuplexMode.Simplex;
                            break;
                        default:
                            cmSetting.duplexMode = WorkflowSettingsValue.DuplexMode.NotSet;
                            break;
                    }
                }
                else
                {
                    cmSetting.duplexMode = WorkflowSettingsValue.DuplexMode.NotSet;
                }

                // exposure_level is read without a Specified test, and the switch has no default
                // branch. A value without a case leaves cmSetting.exposureLevel at whatever new
                // CommonSettings() gave it. The cases cover AUTO, NEUTRAL_0, and NEGATIVE and
                // POSITIVE levels from 0.5 to 7 in steps of 0.5.
                switch (detailData.sending_job_settings.common_settings.exposure_level)
                {
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_AUTO:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.AUTO;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_0_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_0_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_1:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_1;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_1_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_1_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_2:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_2;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_2_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_2_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_3:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_3;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_3_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_3_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_4:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_4;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_4_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_4_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_5_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_5_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_6:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_6;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_6_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_6_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_7:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEGATIVE_7;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEUTRAL_0:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.NEUTRAL_0;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_0_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_0_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_1:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_1;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_1_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_1_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_2:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_2;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_2_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_2_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_3:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_3;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_3_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_3_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_4:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_4;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_4_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_4_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_5_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_5_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_6:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_6;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_6_5:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_6_5;
                        break;
                    case BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_7:
                        cmSetting.exposureLevel = WorkflowSettingsValue.ExposureLevel.POSITIVE_7;
                        break;
                }

                if (detailData.sending_job_settings.common_settings.sending_sizeSpecified)
                {
                    // The sending-size set differs from the original-size set: it has no rotated
                    // _R sizes, no CUSTOM and no AUTO, and adds SAME_AS_ORIGINAL. Unmatched values
                    // and a cleared flag give NotSet.
                    switch (detailData.sending_job_settings.common_settings.sending_size)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE._11_X_15:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize._11_X_15;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE._16K:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize._16K;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE._8_5_X_13_5:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize._8_5_X_13_5;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE._8K:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize._8K;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.A3:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.A3;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.A4:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.A4;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.A5:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.A5;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.A6:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.A6;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.B4:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.B4;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.B5:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.B5;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.B5_ISO:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.B5_ISO;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.B6:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.B6;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.ENVELOPE_10:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.ENVELOPE_10;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.ENVELOPE_6:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.ENVELOPE_6;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.ENVELOPE_9:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.ENVELOPE_9;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.ENVELOPE_C5:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.ENVELOPE_C5;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.ENVELOPE_DL:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.ENVELOPE_DL;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.ENVELOPE_MONARCH:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.ENVELOPE_MONARCH;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.EXECUTIVE:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.EXECUTIVE;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.FOLIO:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.FOLIO;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.HAGAKI:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.HAGAKI;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.LEDGER:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.LEDGER;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.LEGAL:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.LEGAL;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.LETTER:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.LETTER;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.OFICIO_II:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.OFICIO_II;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.OUFUKU_HAGAKI:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.OUFUKU_HAGAKI;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.SAME_AS_ORIGINAL:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.SAME_AS_ORIGINAL;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.STATEMENT:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.STATEMENT;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.YOUKEI_2:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.YOUKEI_2;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.YOUKEI_4:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.YOUKEI_4;
                            break;
                        default:
                            cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.NotSet;
                            break;
                    }
                }
                else
                {
                    cmSetting.sendingSize = WorkflowSettingsValue.SendingSize.NotSet;
                }
                // Attached after every common field is filled. The black-and-white and color
                // entries follow the same pattern.
                wsv.CommonSettingsData = cmSetting;

                // For Black and White Mode
                WorkflowSettingsValue.BlackAndWhite black = new WorkflowSettingsValue.BlackAndWhite();
                // Black-and-white file type: the four formats map by name, and anything else or a
                // cleared flag gives NotSet.
                if (detailData.sending_job_settings.black_and_white.file_typeSpecified)
                {
                    BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE type = detailData.sending_job_settings.black_and_white.file_type;
                    switch (type)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_HIGHCOMPRESSEDPDF:
                            black.fileType = WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_JPEG:
                            black.fileType = WorkflowSettingsValue.FileType.JPEG;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_PDF:
                            black.fileType = WorkflowSettingsValue.FileType.PDF;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_TIFF:
                            black.fileType = WorkflowSettingsValue.FileType.TIFF;
                            break;
                        default:
                            black.fileType = WorkflowSettingsValue.FileType.NotSet;
                            break;
                    }
                }
                else
                {
                    black.fileType = WorkflowSettingsValue.FileType.NotSet;
                }

                if (detailData.sending_job_settings.black_and_white.original_imageSpecified)
                {
                    // The four original-image kinds map by name, and anything else or a cleared
                    // flag gives NotSet.
                    BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE type = detailData.sending_job_settings.black_and_white.original_image;
                    switch (type)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_FOR_OCR:
                            black.originalImage = WorkflowSettingsValue.OriginalImage.FOR_OCR;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_PHOTO:
                            black.originalImage = WorkflowSettingsValue.OriginalImage.PHOTO;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_TEXT:
                            black.originalImage = WorkflowSettingsValue.OriginalImage.TEXT;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_TEXT_AND_PHOTO:
                            black.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                            break;
                        default:
                            black.originalImage = WorkflowSettingsValue.OriginalImage.NotSet;
                            break;
                    }
                }
                else
                {
                    black.originalImage = WorkflowSettingsValue.OriginalImage.NotSet;
                }
                wsv.BlackAndWhiteData = black;

                // For Color/Grayscale Mode
                WorkflowSettingsValue.ColorGrayscale clGray = new WorkflowSettingsValue.ColorGrayscale();
                // The color file type must be mapped before jpeg_image, because the jpeg branch
                // below tests clGray.fileType to decide whether to also set highCompressPDF.
                if (detailData.sending_job_settings.color_grayscale_mode.file_typeSpecified)
                {
                    switch (detailData.sending_job_settings.color_grayscale_mode.file_type)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_HIGHCOMPRESSEDPDF:
                            clGray.fileType = WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_JPEG:
                            clGray.fileType = WorkflowSettingsValue.FileType.JPEG;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_PDF:
                            clGray.fileType = WorkflowSettingsValue.FileType.PDF;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_TIFF:
                            clGray.fileType = WorkflowSettingsValue.FileType.TIFF;
                            break;
                        default:
                            clGray.fileType = WorkflowSettingsValue.FileType.NotSet;
                            break;
                    }
                }
                else
                {
                    clGray.fileType = WorkflowSettingsValue.FileType.NotSet;
                }

                if (detailData.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified)
                {
                    // POSITIVE_1, POSITIVE_3 and POSITIVE_5 also set highCompressPDF to Low,
                    // Middle and High when the file type is HIGHCOMPRESSEDPDF. POSITIVE_2 and
                    // POSITIVE_4, or any other file type, leave highCompressPDF at its default.
                    // Example: HIGHCOMPRESSEDPDF with POSITIVE_3 gives jpegImage POSITIVE_3 and
                    // highCompressPDF Middle_Quality.
                    switch (detailData.sending_job_settings.color_grayscale_mode.jpeg_image)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_1:
                            clGray.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_1;
                            if (clGray.fileType == WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF)
                            {
                                clGray.highCompressPDF = WorkflowSettingsValue.HighCompressionPDFQuality.Low_Quality; //POSITIVE_1 = LOW_Quality
                            }
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_2:
                            clGray.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_2;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_3:
                            clGray.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_3;
                            if (clGray.fileType == WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF)
                            {
                                clGray.highCompressPDF = WorkflowSettingsValue.HighCompressionPDFQuality.Middle_Quality; //POSITIVE_3 = MIDIUM_Quality
                            }
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_4:
                            clGray.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_4;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_5:
                            clGray.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_5;
                            if (clGray.fileType == WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF)
                            {
                                clGray.highCompressPDF = WorkflowSettingsValue.HighCompressionPDFQuality.High_Quality; //POSITIVE_5 = HIGH_Quality
                            }
                            break;
                        default:
                            clGray.jpegImage = WorkflowSettingsValue.JpegImage.NotSet;
                            break;
                    }
                }
                else
                {
                    clGray.jpegImage = WorkflowSettingsValue.JpegImage.NotSet;
                }

                if (detailData.sending_job_settings.color_grayscale_mode.original_imageSpecified)
                {
                    // There is no else branch here, unlike the other fields, so an unspecified
                    // original_image leaves clGray.originalImage at the value new ColorGrayscale()
                    // gave it.
                    switch (detailData.sending_job_settings.color_grayscale_mode.original_image)
                    {
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_FOR_OCR:
                            clGray.originalImage = WorkflowSettingsValue.OriginalImage.FOR_OCR;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_PHOTO:
                            clGray.originalImage = WorkflowSettingsValue.OriginalImage.PHOTO;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_TEXT:
                            clGray.originalImage = WorkflowSettingsValue.OriginalImage.TEXT;
                            break;
                        case BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_TEXT_AND_PHOTO:
                            clGray.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                            break;
                        default:
                            clGray.originalImage = WorkflowSettingsValue.OriginalImage.NotSet;
                            break;
                    }
                }

                wsv.ColorGrayscaleData = clGray;
                // The workflow password is copied as the device returned it, not decrypted.
                wsv.SharePassword = detailData.password;
                workflowList.Add(wsv);
            }
        }

        /// <summary>
        /// Builds a complete SENDING_WORKFLOW_INFORMATION_ENTRY from data into req, the reverse of
        /// the detail converter. Every enum is mapped case by case, and NotSet or an unlisted value
        /// clears the matching Specified flag. Each sub-object (common, destination, job settings
        /// and its three parts) is created here, so req only has to exist. Passwords are encrypted
        /// on the way out: the share password when non-empty, the destination login password
        /// unconditionally.
        /// </summary>
        private void GetSoapDatafromWorkflowData(WorkflowSettingsValue data, ref BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_INFORMATION_ENTRY req)
        {
            List<BRAVALIA.SELLELORSendingWorkflow.WORKFLOW_SETTINGS_ENTRY> settingList = new List<BRAVALIA.SELLELORSendingWorkflow.WORKFLOW_SETTINGS_ENTRY>();
            // itemList is shared by all selection items. Each use copies it with ToArray before
            // Clear, so the arrays sent stay independent.
            List<String> itemList = new List<String>();

            // For Common
            BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_COMMON_ENTRY common = new BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_COMMON_ENTRY();
            req.common = common;
            // The id is always copied but is marked as specified only when non-zero. Example:
            // WorkflowNumber 0 gives idSpecified false; 12 gives true. SetWorkflowData clears the
            // flag again afterwards.
            req.common.id = data.WorkflowNumber;
            if (data.WorkflowNumber != 0)
            {
                req.common.idSpecified = true;
            }
            else
            {
                req.common.idSpecified = false;
            }
            req.common.workflow_name = data.WorkflowName;
            req.common.owner_name = data.OwnerName;
            // owner_type is never marked as specified, so data.OwnerTypeData is not sent.
            // owner_name is sent as given.
            req.common.owner_typeSpecified = false;


            BRAVALIA.SELLELORSendingWorkflow.WORKFLOW_SETTINGS_ENTRY workflowSettings;
            BRAVALIA.SELLELORSendingWorkflow.PROPERTY_ENTRY property;
            BRAVALIA.SELLELORSendingWorkflow.SELECT_ITEM_PROPERTY_ENTRY selectItemProperty;

            // None maps to PUBLICITY_TYPE_PRIVATE and Published to PUBLICITY_TYPE_PUBLIC. Reading
            // back, the detail converter turns any non-public value into None, so these two values
            // round-trip.
            switch (data.PublicityData)
            {

                case WorkflowSettingsValue.Publicity.NotSet:
                    req.common.published_settingSpecified = false;
                    break;
                case WorkflowSettingsValue.Publicity.None:
                    req.common.published_settingSpecified = true;
                    req.common.published_setting = BRAVALIA.SELLELORSendingWorkflow.PUBLICITY_TYPE.PUBLICITY_TYPE_PRIVATE;
                    break;
                case WorkflowSettingsValue.Publicity.Published:
                    req.common.published_settingSpecified = true;
                    req.common.published_setting = BRAVALIA.SELLELORSendingWorkflow.PUBLICITY_TYPE.PUBLICITY_TYPE_PUBLIC;
                    break;
                default:
                    req.common.published_settingSpecified = false;
                    break;
            }
            // A null or empty SharePassword is sent as an empty string, never null. Any other
            // value is replaced by the output of the one-argument getPasswordString.
            if (data.SharePassword != null && data.SharePassword.Length != 0)
            {
                BRAVALIA.SellelorPasswordEncrypt.SellelorPasswordEncrypt pwEncryptor = new BRAVALIA.SellelorPasswordEncrypt.SellelorPasswordEncrypt();
                string sEncryptPassword = pwEncryptor.getPasswordString(data.SharePassword);
                req.password = sEncryptPassword;
            }
            else
            {
                req.password = string.Empty;
            }
            // data.WorkFlowList is enumerated without a null check. Each WorkflowData becomes one
            // WORKFLOW_SETTINGS_ENTRY, in the same order.
            foreach (WorkflowSettingsValue.WorkflowData workFlowData in data.WorkFlowList)
            {
                workflowSettings = new BRAVALIA.SELLELORSendingWorkflow.WORKFLOW_SETTINGS_ENTRY();
                switch (workFlowData.indexCategory)
                {
                    case WorkflowSettingsValue.IndexCategory.NotSet:
                        workflowSettings.index_item_typeSpecified = false;
                        break;
                    case WorkflowSettingsValue.IndexCategory.EnterComment:
                        workflowSettings.index_item_typeSpecified = true;
                        workflowSettings.index_item_type = BRAVALIA.SELLELORSendingWorkflow.INDEX_ITEM_TYPE.INDEX_ITEM_TYPE_ENTER_COMMENT;
                        break;
                    case WorkflowSettingsValue.IndexCategory.EnterNumber:
                        workflowSettings.index_item_typeSpecified = true;
                        workflowSettings.index_item_type = BRAVALIA.SELLELORSendingWorkflow.INDEX_ITEM_TYPE.INDEX_ITEM_TYPE_ENTER_NUMBER;
                        break;
                    case WorkflowSettingsValue.IndexCategory.ItemSelection:
                        workflowSettings.index_item_typeSpecified = true;
                        workflowSettings.index_item_type = BRAVALIA.SELLELORSendingWorkflow.INDEX_ITEM_TYPE.INDEX_ITEM_TYPE_ITEM_SELECTION;

                        // property and select_item_property are built only for item selection.
                        // Other index types leave workflowSettings.property unset.
                        property = new BRAVALIA.SELLELORSendingWorkflow.PROPERTY_ENTRY();
                        selectItemProperty = new BRAVALIA.SELLELORSendingWorkflow.SELECT_ITEM_PROPERTY_ENTRY();
                        // Each OnOff flag sends On and Off with Specified true, and NotSet with
                        // Specified false. A value outside those three leaves the flag at the new
                        // entry's default.
                        if (workFlowData.bMultipleSelected == WorkflowSettingsValue.OnOff.NotSet)
                        {
                            selectItemProperty.multiple_item_selectedSpecified = false;
                        }
                        else if (workFlowData.bMultipleSelected == WorkflowSettingsValue.OnOff.On)
                        {
                            selectItemProperty.multiple_item_selectedSpecified = true;
                            selectItemProperty.multiple_item_selected = BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_ON;
                        }
                        else if (workFlowData.bMultipleSelected == WorkflowSettingsValue.OnOff.Off)
                        {
                            selectItemProperty.multiple_item_selectedSpecified = true;
                            selectItemProperty.multiple_item_selected = BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_OFF;
                        }

                        if (workFlowData.bMustSelect == WorkflowSettingsValue.OnOff.NotSet)
                        {
                            selectItemProperty.at_least_one_itemSpecified = false;
                        }
                        else if (workFlowData.bMustSelect == WorkflowSettingsValue.OnOff.On)
                        {
                            selectItemProperty.at_least_one_itemSpecified = true;
                            selectItemProperty.at_least_one_item = BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_ON;
                        }
                        else if (workFlowData.bMustSelect == WorkflowSettingsValue.OnOff.Off)
                        {
                            selectItemProperty.at_least_one_itemSpecified = true;
                            selectItemProperty.at_least_one_item = BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_OFF;
                        }

                        if (workFlowData.bNewItem == WorkflowSettingsValue.OnOff.NotSet)
                        {
                            selectItemProperty.allow_new_itemSpecified = false;
                        }
                        else if (workFlowData.bNewItem == WorkflowSettingsValue.OnOff.On)
                        {
                            selectItemProperty.allow_new_itemSpecified = true;
                            selectItemProperty.allow_new_item = BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_ON;
                        }
                        else if (workFlowData.bNewItem == WorkflowSettingsValue.OnOff.Off)
                        {
                            selectItemProperty.allow_new_itemSpecified = true;
                            selectItemProperty.allow_new_item = BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_OFF;
                        }

                        // A null itemDataList is treated as empty, so item_list becomes an empty
                        // array, not null.
                        foreach (String item in workFlowData.itemDataList ?? new List<String>())
                        {
                            itemList.Add(item);
                        }
                        // ToArray copies the collected names before Clear empties the shared list
                        // for the next selection item. Reversing the two lines would send an empty
                        // array.
                        selectItemProperty.item_list = itemList.ToArray();
                        itemList.Clear();
                        property.select_item_property = selectItemProperty;
                        workflowSettings.property = property;
                        break;
                    case WorkflowSettingsValue.IndexCategory.SettingDataAndTime:
                        workflowSettings.index_item_typeSpecified = true;
                        workflowSettings.index_item_type = BRAVALIA.SELLELORSendingWorkflow.INDEX_ITEM_TYPE.INDEX_ITEM_TYPE_SETTINGDATE_AND_TIME;
                        break;
                    default:
                        workflowSettings.index_item_typeSpecified = false;
                        break;
                }
                // The name and message are copied for every index type, including NotSet.
                workflowSettings.index_item_name = workFlowData.sItemName;
                workflowSettings.message = workFlowData.sInstructionMessage;

                settingList.Add(workflowSettings);
            }
            req.workflow_settings = settingList.ToArray();

            // For Destination Settings
            BRAVALIA.SELLELORSendingWorkflow.DESTINATION_ENTRY destination = new BRAVALIA.SELLELORSendingWorkflow.DESTINATION_ENTRY();
            // The destination is created here and filled from IPAddress, ShareFolder and
            // LoginUserName as given.
            req.destination_settings = destination;
            req.destination_settings.server_name = data.IPAddress;
            req.destination_settings.file_path = data.ShareFolder;
            req.destination_settings.login_name = data.LoginUserName;
            // The login password always passes through the one-argument getPasswordString, even
            // when null or empty. UpdateWorkflowData afterwards replaces the result with null when
            // LoginUserPasswordSpecified is false.
            BRAVALIA.SellelorPasswordEncrypt.SellelorPasswordEncrypt loginPwEncryptor = new BRAVALIA.SellelorPasswordEncrypt.SellelorPasswordEncrypt();
            string sLoginPassword = loginPwEncryptor.getPasswordString(data.LoginPassword);
            req.destination_settings.login_password = sLoginPassword;

            // For Sending Common Settings
            BRAVALIA.SELLELORSendingWorkflow.SENDING_JOB_SETTINGS_ENTRY scanningMode = new BRAVALIA.SELLELORSendingWorkflow.SENDING_JOB_SETTINGS_ENTRY();
            // The job-settings tree is created and linked before any field is written, because the
            // switches below assign through req.sending_job_settings.common_settings and the two
            // mode entries.
            BRAVALIA.SELLELORSendingWorkflow.COMMON_SETTINGS_ENTRY commonSetting = new BRAVALIA.SELLELORSendingWorkflow.COMMON_SETTINGS_ENTRY();
            BRAVALIA.SELLELORSendingWorkflow.BLACK_AND_WHITE_MODE_ENTRY blackAndWhitMode = new BRAVALIA.SELLELORSendingWorkflow.BLACK_AND_WHITE_MODE_ENTRY();
            BRAVALIA.SELLELORSendingWorkflow.COLOR_GRAYSCALE_MODE_ENTRY colorGrayScaleMode = new BRAVALIA.SELLELORSendingWorkflow.COLOR_GRAYSCALE_MODE_ENTRY();

            scanningMode.common_settings = commonSetting;
            scanningMode.black_and_white = blackAndWhitMode;
            scanningMode.color_grayscale_mode = colorGrayScaleMode;
            req.sending_job_settings = scanningMode;

            // The six image modes map by name and set image_modeSpecified. NotSet, or an unlisted
            // value, clears it.
            switch (data.ImageModeData)
            {
                case WorkflowSettingsValue.ImageMode.NotSet:
                    req.sending_job_settings.image_modeSpecified = false;
                    break;
                case WorkflowSettingsValue.ImageMode.Auto:
                    req.sending_job_settings.image_modeSpecified = true;
                    req.sending_job_settings.image_mode = BRAVALIA.SELLELORSendingWorkflow.IMAGE_MODE_TYPE.IMAGE_MODE_TYPE_AUTO;
                    break;
                case WorkflowSettingsValue.ImageMode.AutoBlackAndWhite:
                    req.sending_job_settings.image_modeSpecified = true;
                    req.sending_job_settings.image_mode = BRAVALIA.SELLELORSendingWorkflow.IMAGE_MODE_TYPE.IMAGE_MODE_TYPE_AUTO_BLACK_AND_WHITE;
                    break;
                case WorkflowSettingsValue.ImageMode.AutoGrayScale:
                    req.sending_job_settings.image_modeSpecified = true;
                    req.sending_job_settings.image_mode = BRAVALIA.SELLELORSendingWorkflow.IMAGE_MODE_TYPE.IMAGE_MODE_TYPE_AUTO_GRAYSCALE;
                    break;
                case WorkflowSettingsValue.ImageMode.BlackAndWhite:
                    req.sending_job_settings.image_modeSpecified = true;
                    req.sending_job_settings.image_mode = BRAVALIA.SELLELORSendingWorkflow.IMAGE_MODE_TYPE.IMAGE_MODE_TYPE_BLACK_AND_WHITE;
                    break;
                case WorkflowSettingsValue.ImageMode.FullColor:
                    req.sending_job_settings.image_modeSpecified = true;
                    req.sending_job_settings.image_mode = BRAVALIA.SELLELORSendingWorkflow.IMAGE_MODE_TYPE.IMAGE_MODE_TYPE_FULL_COLOR;
                    break;
                case WorkflowSettingsValue.ImageMode.GrayScale:
                    req.sending_job_settings.image_modeSpecified = true;
                    req.sending_job_settings.image_mode = BRAVALIA.SELLELORSendingWorkflow.IMAGE_MODE_TYPE.IMAGE_MODE_TYPE_GRAYSCALE;
                    break;
                default:
                    req.sending_job_settings.image_modeSpecified = false;
                    break;
            }

            // The six resolutions map one to one. NotSet, or an unlisted value, clears
            // resolutionSpecified.
            switch (data.CommonSettingsData.resolution)
            {
                case WorkflowSettingsValue.Resolution.NotSet:
                    req.sending_job_settings.common_settings.resolutionSpecified = false;
                    break;
                case WorkflowSettingsValue.Resolution.Resolution200X100:
                    req.sending_job_settings.common_settings.resolutionSpecified = true;
                    req.sending_job_settings.common_settings.resolution = BRAVALIA.SELLELORSendingWorkflow.SCAN_RESOLUTION_TYPE.SCAN_RESOLUTION_TYPE_200X100;
                    break;
                case WorkflowSettingsValue.Resolution.Resolution200X200:
                    req.sending_job_settings.common_settings.resolutionSpecified = true;
                    req.sending_job_settings.common_settings.resolution = BRAVALIA.SELLELORSendingWorkflow.SCAN_RESOLUTION_TYPE.SCAN_RESOLUTION_TYPE_200X200;
                    break;
                case WorkflowSettingsValue.Resolution.Resolution200X400:
                    req.sending_job_settings.common_settings.resolutionSpecified = true;
                    req.sending_job_settings.common_settings.resolution = BRAVALIA.SELLELORSendingWorkflow.SCAN_RESOLUTION_TYPE.SCAN_RESOLUTION_TYPE_200X400;
                    break;
                case WorkflowSettingsValue.Resolution.Resolution300X300:
                    req.sending_job_settings.common_settings.resolutionSpecified = true;
                    req.sending_job_settings.common_settings.resolution = BRAVALIA.SELLELORSendingWorkflow.SCAN_RESOLUTION_TYPE.SCAN_RESOLUTION_TYPE_300X300;
                    break;
                case WorkflowSettingsValue.Resolution.Resolution400X400:
                    req.sending_job_settings.common_settings.resolutionSpecified = true;
                    req.sending_job_settings.common_settings.resolution = BRAVALIA.SELLELORSendingWorkflow.SCAN_RESOLUTION_TYPE.SCAN_RESOLUTION_TYPE_400X400;
                    break;
                case WorkflowSettingsValue.Resolution.Resolution600X600:
                    req.sending_job_settings.common_settings.resolutionSpecified = true;
                    req.sending_job_settings.common_settings.resolution = BRAVALIA.SELLELORSendingWorkflow.SCAN_RESOLUTION_TYPE.SCAN_RESOLUTION_TYPE_600X600;
                    break;
                default:
                    req.sending_job_settings.common_settings.resolutionSpecified = false;
                    break;
            }
            // The same three-way rule as the select-item flags, written as an if/else chain. A
            // fourth value would leave output_per_pageSpecified false, the default of a new entry.
            if (data.CommonSettingsData.bOutputPerPage == WorkflowSettingsValue.OnOff.NotSet)
            {
                req.sending_job_settings.common_settings.output_per_pageSpecified = false;
            }
            else if (data.CommonSettingsData.bOutputPerPage == WorkflowSettingsValue.OnOff.On)
            {
                req.sending_job_settings.common_settings.output_per_pageSpecified = true;
                req.sending_job_settings.common_settings.output_per_page = BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_ON;
            }
            else if (data.CommonSettingsData.bOutputPerPage == WorkflowSettingsValue.OnOff.Off)
            {
                req.sending_job_settings.common_settings.output_per_pageSpecified = true;
                req.sending_job_settings.common_settings.output_per_page = BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_OFF;
            }

            // The file name is sent as given, null included.
            req.sending_job_settings.common_settings.file_name = data.CommonSettingsData.sFileName;

            // Continuous scan follows the same three-way rule as output per page.
            if (data.CommonSettingsData.bContinueScan == WorkflowSettingsValue.OnOff.NotSet)
            {
                req.sending_job_settings.common_settings.continuous_scan_modeSpecified = false;
            }
            else if (data.CommonSettingsData.bContinueScan == WorkflowSettingsValue.OnOff.On)
            {
                req.sending_job_settings.common_settings.continuous_scan_modeSpecified = true;
                req.sending_job_settings.common_settings.continuous_scan_mode = BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_ON;
            }
            else if (data.CommonSettingsData.bContinueScan == WorkflowSettingsValue.OnOff.Off)
            {
                req.sending_job_settings.common_settings.continuous_scan_modeSpecified = true;
                req.sending_job_settings.common_settings.continuous_scan_mode = BRAVALIA.SELLELORSendingWorkflow.ON_OFF_TYPE.ON_OFF_TYPE_OFF;
            }

            // Each local original size maps to the device value of the same name, with Auto
            // mapping to AUTO. NotSet, or an unlisted value, clears original_sizeSpecified.
            switch (data.CommonSettingsData.originalSize)
            {
                case WorkflowSettingsValue.OriginalSize.NotSet:
                    req.sending_job_settings.common_settings.original_sizeSpecified = false;
                    break;
                case WorkflowSettingsValue.OriginalSize._11_X_15:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE._11_X_15;
                    break;
                case WorkflowSettingsValue.OriginalSize._16K:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE._16K;
                    break;
                case WorkflowSettingsValue.OriginalSize._16K_R:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE._16K_R;
                    break;
                case WorkflowSettingsValue.OriginalSize._8_5_X_13_5:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE._8_5_X_13_5;
                    break;
                case WorkflowSettingsValue.OriginalSize._8K:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE._8K;
                    break;
                case WorkflowSettingsValue.OriginalSize.A3:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.A3;
                    break;
                case WorkflowSettingsValue.OriginalSize.A4:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.A4;
                    break;
                case WorkflowSettingsValue.OriginalSize.A4_R:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.A4_R;
                    break;
                case WorkflowSettingsValue.OriginalSize.A5:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.A5;
                    break;
                case WorkflowSettingsValue.OriginalSize.A5_R:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.A5_R;
                    break;
                case WorkflowSettingsValue.OriginalSize.A6:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.A6;
                    break;
                case WorkflowSettingsValue.OriginalSize.Auto:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.AUTO;
                    break;
                case WorkflowSettingsValue.OriginalSize.B4:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.B4;
                    break;
                case WorkflowSettingsValue.OriginalSize.B5:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.B5;
                    break;
                case WorkflowSettingsValue.OriginalSize.B5_ISO:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.B5_ISO;
                    break;
                case WorkflowSettingsValue.OriginalSize.B5_R:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.B5_R;
                    break;
                case WorkflowSettingsValue.OriginalSize.B6:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.B6;
                    break;
                case WorkflowSettingsValue.OriginalSize.B6_R:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.B6_R;
                    break;
                case WorkflowSettingsValue.OriginalSize.CUSTOM:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.CUSTOM;
                    break;
                case WorkflowSettingsValue.OriginalSize.ENVELOPE_10:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.ENVELOPE_10;
                    break;
                case WorkflowSettingsValue.OriginalSize.ENVELOPE_6:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.ENVELOPE_6;
                    break;
                case WorkflowSettingsValue.OriginalSize.ENVELOPE_9:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.ENVELOPE_9;
                    break;
                case WorkflowSettingsValue.OriginalSize.ENVELOPE_C5:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.ENVELOPE_C5;
                    break;
                case WorkflowSettingsValue.OriginalSize.ENVELOPE_DL:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.ENVELOPE_DL;
                    break;
                case WorkflowSettingsValue.OriginalSize.ENVELOPE_MONARCH:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.ENVELOPE_MONARCH;
                    break;
                case WorkflowSettingsValue.OriginalSize.EXECUTIVE:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.EXECUTIVE;
                    break;
                case WorkflowSettingsValue.OriginalSize.FOLIO:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.FOLIO;
                    break;
                case WorkflowSettingsValue.OriginalSize.HAGAKI:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.HAGAKI;
                    break;
                case WorkflowSettingsValue.OriginalSize.LEDGER:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.LEDGER;
                    break;
                case WorkflowSettingsValue.OriginalSize.LEGAL:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.LEGAL;
                    break;
                case WorkflowSettingsValue.OriginalSize.LETTER:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.LETTER;
                    break;
                case WorkflowSettingsValue.OriginalSize.LETTER_R:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.LETTER_R;
                    break;
                case WorkflowSettingsValue.OriginalSize.OFICIO_II:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.OFICIO_II;
                    break;
                case WorkflowSettingsValue.OriginalSize.OUFUKU_HAGAKI:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.OUFUKU_HAGAKI;
                    break;
                case WorkflowSettingsValue.OriginalSize.STATEMENT:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.STATEMENT;
                    break;
                case WorkflowSettingsValue.OriginalSize.STATEMENT_R:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.STATEMENT_R;
                    break;
                case WorkflowSettingsValue.OriginalSize.YOUKEI_2:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.YOUKEI_2;
                    break;
                case WorkflowSettingsValue.OriginalSize.YOUKEI_4:
                    req.sending_job_settings.common_settings.original_sizeSpecified = true;
                    req.sending_job_settings.common_settings.original_size = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_SIZE_TYPE.YOUKEI_4;
                    break;
                default:
                    req.sending_job_settings.common_settings.original_sizeSpecified = false;
                    break;
            }

            // The two orientations map by name. NotSet, or an unlisted value, clears the flag.
            switch (data.CommonSettingsData.originalOrientation)
            {
                case WorkflowSettingsValue.OriginalOrientation.NotSet:
                    req.sending_job_settings.common_settings.original_orientationSpecified = false;
                    break;
                case WorkflowSettingsValue.OriginalOrientation.TopEdgeLeft:
                    req.sending_job_settings.common_settings.original_orientationSpecified = true;
                    req.sending_job_settings.common_settings.original_orientation = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_ORIENTATION_TYPE.ORIGINAL_ORIENTATION_TYPE_TOP_EDGE_LEFT;
                    break;
                case WorkflowSettingsValue.OriginalOrientation.TopEdgeTop:
                    req.sending_job_settings.common_settings.original_orientationSpecified = true;
                    req.sending_job_settings.common_settings.original_orientation = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_ORIENTATION_TYPE.ORIGINAL_ORIENTATION_TYPE_TOP_EDGE_TOP;
                    break;
                default:
                    req.sending_job_settings.common_settings.original_orientationSpecified = false;
                    break;
            }

            // Book, duplex and simplex map by name. NotSet, or an unlisted value, clears the flag.
            switch (data.CommonSettingsData.duplexMode)
            {
                case WorkflowSettingsValue.DuplexMode.NotSet:
                    req.sending_job_settings.common_settings.duplex_modeSpecified = false;
                    break;
                case WorkflowSettingsValue.DuplexMode.Book:
                    req.sending_job_settings.common_settings.duplex_modeSpecified = true;
                    req.sending_job_settings.common_settings.duplex_mode = BRAVALIA.SELLELORSendingWorkflow.DUPLEX_MODE_TYPE.DUPLEX_MODE_TYPE_BOOK;
                    break;
                case WorkflowSettingsValue.DuplexMode.Duplex:
                    req.sending_job_settings.common_settings.duplex_modeSpecified = true;
                    req.sending_job_settings.common_settings.duplex_mode = BRAVALIA.SELLELORSendingWorkflow.DUPLEX_MODE_TYPE.DUPLEX_MODE_TYPE_DUPLEX;
                    break;
                case WorkflowSettingsValue.DuplexMode.Simplex:
                    req.sending_job_settings.common_settings.duplex_modeSpecified = true;
                    req.sending_job_settings.common_settings.duplex_mode = BRAVALIA.SELLELORSendingWorkflow.DUPLEX_MODE_TYPE.DUPLEX_MODE_TYPE_SIMPLEX;
                    break;
                default:
                    req.sending_job_settings.common_settings.duplex_modeSpecified = false;
                    break;
            }

            // exposure_level is assigned without any Specified flag being touched, and the switch
            // has no default branch. An exposureLevel without a case leaves the field at the value
            // new COMMON_SETTINGS_ENTRY() gave it.
            switch (data.CommonSettingsData.exposureLevel)
            {
                case WorkflowSettingsValue.ExposureLevel.AUTO:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_AUTO;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_0_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_0_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_1:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_1;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_1_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_1_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_2:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_2;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_2_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_2_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_3:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_3;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_3_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_3_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_4:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_4;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_4_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_4_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_5_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_5_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_6:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_6;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_6_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_6_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEGATIVE_7:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEGATIVE_7;
                    break;
                case WorkflowSettingsValue.ExposureLevel.NEUTRAL_0:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_NEUTRAL_0;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_0_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_0_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_1:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_1;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_1_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_1_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_2:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_2;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_2_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_2_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_3:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_3;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_3_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_3_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_4:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_4;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_4_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_4_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_5_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_5_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_6:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_6;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_6_5:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_6_5;
                    break;
                case WorkflowSettingsValue.ExposureLevel.POSITIVE_7:
                    req.sending_job_settings.common_settings.exposure_level = BRAVALIA.SELLELORSendingWorkflow.EXPOSURE_LEVEL_TYPE.EXPOSURE_LEVEL_TYPE_POSITIVE_7;
                    break;
            }

            // Mirrors the sending-size read mapping, SAME_AS_ORIGINAL included. NotSet, or an
            // unlisted value, clears sending_sizeSpecified.
            switch (data.CommonSettingsData.sendingSize)
            {

                case WorkflowSettingsValue.SendingSize.NotSet:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = false;
                    break;
                case WorkflowSettingsValue.SendingSize._11_X_15:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE._11_X_15;
                    break;
                case WorkflowSettingsValue.SendingSize._16K:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE._16K;
                    break;
                case WorkflowSettingsValue.SendingSize._8_5_X_13_5:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE._8_5_X_13_5;
                    break;
                case WorkflowSettingsValue.SendingSize._8K:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE._8K;
                    break;
                case WorkflowSettingsValue.SendingSize.A3:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.A3;
                    break;
                case WorkflowSettingsValue.SendingSize.A4:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.A4;
                    break;
                case WorkflowSettingsValue.SendingSize.A5:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.A5;
                    break;
                case WorkflowSettingsValue.SendingSize.A6:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.A6;
                    break;
                case WorkflowSettingsValue.SendingSize.B4:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.B4;
                    break;
                case WorkflowSettingsValue.SendingSize.B5:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.B5;
                    break;
                case WorkflowSettingsValue.SendingSize.B5_ISO:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.B5_ISO;
                    break;
                case WorkflowSettingsValue.SendingSize.B6:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.B6;
                    break;
                case WorkflowSettingsValue.SendingSize.ENVELOPE_10:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.ENVELOPE_10;
                    break;
                case WorkflowSettingsValue.SendingSize.ENVELOPE_6:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.ENVELOPE_6;
                    break;
                case WorkflowSettingsValue.SendingSize.ENVELOPE_9:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.ENVELOPE_9;
                    break;
                case WorkflowSettingsValue.SendingSize.ENVELOPE_C5:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.ENVELOPE_C5;
                    break;
                case WorkflowSettingsValue.SendingSize.ENVELOPE_DL:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.ENVELOPE_DL;
                    break;
                case WorkflowSettingsValue.SendingSize.ENVELOPE_MONARCH:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.ENVELOPE_MONARCH;
                    break;
                case WorkflowSettingsValue.SendingSize.EXECUTIVE:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.EXECUTIVE;
                    break;
                case WorkflowSettingsValue.SendingSize.FOLIO:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.FOLIO;
                    break;
                case WorkflowSettingsValue.SendingSize.HAGAKI:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.HAGAKI;
                    break;
                case WorkflowSettingsValue.SendingSize.LEDGER:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.LEDGER;
                    break;
                case WorkflowSettingsValue.SendingSize.LEGAL:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.LEGAL;
                    break;
                case WorkflowSettingsValue.SendingSize.LETTER:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.LETTER;
                    break;
                case WorkflowSettingsValue.SendingSize.OFICIO_II:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.OFICIO_II;
                    break;
                case WorkflowSettingsValue.SendingSize.OUFUKU_HAGAKI:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.OUFUKU_HAGAKI;
                    break;
                case WorkflowSettingsValue.SendingSize.SAME_AS_ORIGINAL:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.SAME_AS_ORIGINAL;
                    break;
                case WorkflowSettingsValue.SendingSize.STATEMENT:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.STATEMENT;
                    break;
                case WorkflowSettingsValue.SendingSize.YOUKEI_2:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.YOUKEI_2;
                    break;
                case WorkflowSettingsValue.SendingSize.YOUKEI_4:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = true;
                    req.sending_job_settings.common_settings.sending_size = BRAVALIA.SELLELORSendingWorkflow.SENDING_SIZE_TYPE.YOUKEI_4;
                    break;
                default:
                    req.sending_job_settings.common_settings.sending_sizeSpecified = false;
                    break;
            }

            // For Black and White Mode
            switch (data.BlackAndWhiteData.fileType)
            {
                // Black-and-white file type: the four formats map by name, and NotSet or an
                // unlisted value clears file_typeSpecified.
                case WorkflowSettingsValue.FileType.NotSet:
                    req.sending_job_settings.black_and_white.file_typeSpecified = false;
                    break;
                case WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF:
                    req.sending_job_settings.black_and_white.file_typeSpecified = true;
                    req.sending_job_settings.black_and_white.file_type = BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_HIGHCOMPRESSEDPDF;
                    break;
                case WorkflowSettingsValue.FileType.JPEG:
                    req.sending_job_settings.black_and_white.file_typeSpecified = true;
                    req.sending_job_settings.black_and_white.file_type = BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_JPEG;
                    break;
                case WorkflowSettingsValue.FileType.PDF:
                    req.sending_job_settings.black_and_white.file_typeSpecified = true;
                    req.sending_job_settings.black_and_white.file_type = BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_PDF;
                    break;
                case WorkflowSettingsValue.FileType.TIFF:
                    req.sending_job_settings.black_and_white.file_typeSpecified = true;
                    req.sending_job_settings.black_and_white.file_type = BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_TIFF;
                    break;
                default:
                    req.sending_job_settings.black_and_white.file_typeSpecified = false;
                    break;
            }

            // Black-and-white original image: the four kinds map by name, and NotSet or an
            // unlisted value clears the flag.
            switch (data.BlackAndWhiteData.originalImage)
            {
                case WorkflowSettingsValue.OriginalImage.NotSet:
                    req.sending_job_settings.black_and_white.original_imageSpecified = false;
                    break;
                case WorkflowSettingsValue.OriginalImage.FOR_OCR:
                    req.sending_job_settings.black_and_white.original_imageSpecified = true;
                    req.sending_job_settings.black_and_white.original_image = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_FOR_OCR;
                    break;
                case WorkflowSettingsValue.OriginalImage.PHOTO:
                    req.sending_job_settings.black_and_white.original_imageSpecified = true;
                    req.sending_job_settings.black_and_white.original_image = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_PHOTO;
                    break;
                case WorkflowSettingsValue.OriginalImage.TEXT:
                    req.sending_job_settings.black_and_white.original_imageSpecified = true;
                    req.sending_job_settings.black_and_white.original_image = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_TEXT;
                    break;
                case WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO:
                    req.sending_job_settings.black_and_white.original_imageSpecified = true;
                    req.sending_job_settings.black_and_white.original_image = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_TEXT_AND_PHOTO;
                    break;
                default:
                    req.sending_job_settings.black_and_white.original_imageSpecified = false;
                    break;
            }

            // For Color/Grayscale Mode
            switch (data.ColorGrayscaleData.fileType)
            {
                // The color file type maps like the black-and-white one, but into
                // color_grayscale_mode.
                case WorkflowSettingsValue.FileType.NotSet:
                    req.sending_job_settings.color_grayscale_mode.file_typeSpecified = false;
                    break;
                case WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF:
                    req.sending_job_settings.color_grayscale_mode.file_typeSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.file_type = BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_HIGHCOMPRESSEDPDF;
                    break;
                case WorkflowSettingsValue.FileType.JPEG:
                    req.sending_job_settings.color_grayscale_mode.file_typeSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.file_type = BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_JPEG;
                    break;
                case WorkflowSettingsValue.FileType.PDF:
                    req.sending_job_settings.color_grayscale_mode.file_typeSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.file_type = BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_PDF;
                    break;
                case WorkflowSettingsValue.FileType.TIFF:
                    req.sending_job_settings.color_grayscale_mode.file_typeSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.file_type = BRAVALIA.SELLELORSendingWorkflow.FILE_TYPE.FILE_TYPE_TIFF;
                    break;
                default:
                    req.sending_job_settings.color_grayscale_mode.file_typeSpecified = false;
                    break;
            }

            // An explicit jpegImage is mapped first. Whether it set jpeg_imageSpecified decides if
            // the high-compression quality below is consulted at all.
            switch (data.ColorGrayscaleData.jpegImage)
            {
                case WorkflowSettingsValue.JpegImage.NotSet:
                    req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = false;
                    break;
                case WorkflowSettingsValue.JpegImage.POSITIVE_1:
                    req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.jpeg_image = BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_1;
                    break;
                case WorkflowSettingsValue.JpegImage.POSITIVE_2:
                    req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.jpeg_image = BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_2;
                    break;
                case WorkflowSettingsValue.JpegImage.POSITIVE_3:
                    req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.jpeg_image = BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_3;
                    break;
                case WorkflowSettingsValue.JpegImage.POSITIVE_4:
                    req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.jpeg_image = BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_4;
                    break;
                case WorkflowSettingsValue.JpegImage.POSITIVE_5:
                    req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.jpeg_image = BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_5;
                    break;
                default:
                    req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = false;
                    break;
            }

            switch (data.ColorGrayscaleData.originalImage)
            {
                // The color original image maps like the black-and-white one. Here NotSet clears
                // the flag, whereas the read side leaves an unspecified value untouched.
                case WorkflowSettingsValue.OriginalImage.NotSet:
                    req.sending_job_settings.color_grayscale_mode.original_imageSpecified = false;
                    break;
                case WorkflowSettingsValue.OriginalImage.FOR_OCR:
                    req.sending_job_settings.color_grayscale_mode.original_imageSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.original_image = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_FOR_OCR;
                    break;
                case WorkflowSettingsValue.OriginalImage.PHOTO:
                    req.sending_job_settings.color_grayscale_mode.original_imageSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.original_image = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_PHOTO;
                    break;
                case WorkflowSettingsValue.OriginalImage.TEXT:
                    req.sending_job_settings.color_grayscale_mode.original_imageSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.original_image = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_TEXT;
                    break;
                case WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO:
                    req.sending_job_settings.color_grayscale_mode.original_imageSpecified = true;
                    req.sending_job_settings.color_grayscale_mode.original_image = BRAVALIA.SELLELORSendingWorkflow.ORIGINAL_IMAGE_TYPE.ORIGINAL_IMAGE_TYPE_TEXT_AND_PHOTO;
                    break;
                default:
                    req.sending_job_settings.color_grayscale_mode.original_imageSpecified = false;
                    break;
            }

            // The high-compression PDF quality fills jpeg_image only when jpegImage left it
            // unspecified, so an explicit jpegImage wins. Example: jpegImage NotSet with
            // Middle_Quality sends POSITIVE_3, while jpegImage POSITIVE_2 with High_Quality still
            // sends POSITIVE_2. This reverses the detail converter's mapping of POSITIVE_1,
            // POSITIVE_3 and POSITIVE_5.
            if (!req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified)
            {
                switch (data.ColorGrayscaleData.highCompressPDF)
                {
                    case WorkflowSettingsValue.HighCompressionPDFQuality.NotSet:
                        req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = false;
                        break;
                    case WorkflowSettingsValue.HighCompressionPDFQuality.Low_Quality:
                        req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                        req.sending_job_settings.color_grayscale_mode.jpeg_image = BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_1; //LOW_Quality = POSITIVE_1
                        break;
                    case WorkflowSettingsValue.HighCompressionPDFQuality.Middle_Quality:
                        req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                        req.sending_job_settings.color_grayscale_mode.jpeg_image = BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_3; //MIDIUM_Quality = POSITIVE_3
                        break;
                    case WorkflowSettingsValue.HighCompressionPDFQuality.High_Quality:
                        req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = true;
                        req.sending_job_settings.color_grayscale_mode.jpeg_image = BRAVALIA.SELLELORSendingWorkflow.JPEG_IMAGE_TYPE.JPEG_IMAGE_TYPE_POSITIVE_5; //HIGH_Quality = POSITIVE_5
                        break;
                    default:
                        req.sending_job_settings.color_grayscale_mode.jpeg_imageSpecified = false;
                        break;
                }
            }

        }

        /// <summary>
        /// Builds the update entry. identification carries data.WorkflowNumber and the current
        /// password, encrypted, or an empty string when none is given. information is the full
        /// entry from GetSoapDatafromWorkflowData. sendingInformation must already exist; only
        /// these two members are assigned.
        /// </summary>
        private void GetSoapDatafromWorkflowDataForUpdate(WorkflowSettingsValue data, string sOriginalPassword, ref BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY sendingInformation)
        {
            BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY sendingIdentification = new BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY();
            sendingIdentification.id = data.WorkflowNumber;
            // The current password is encrypted with the one-argument getPasswordString only when
            // non-empty. A null or empty value goes out as an empty string.
            if (sOriginalPassword != null && sOriginalPassword.Length != 0)
            {
                BRAVALIA.SellelorPasswordEncrypt.SellelorPasswordEncrypt pwEncryptor = new BRAVALIA.SellelorPasswordEncrypt.SellelorPasswordEncrypt();
                string sEncryptPassword = pwEncryptor.getPasswordString(sOriginalPassword);
                sendingIdentification.password = sEncryptPassword;
            }
            else
            {
                sendingIdentification.password = string.Empty;
            }
            sendingInformation.identification = sendingIdentification;

            BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_INFORMATION_ENTRY sendingWorkflowInfo = new BRAVALIA.SELLELORSendingWorkflow.SENDING_WORKFLOW_INFORMATION_ENTRY();
            // information is built by the same converter SetWorkflowData uses, so its
            // common.idSpecified is true for any non-zero WorkflowNumber, and the password fields
            // may be nulled afterwards by UpdateWorkflowData.
            GetSoapDatafromWorkflowData(data, ref sendingWorkflowInfo);
            sendingInformation.information = sendingWorkflowInfo;
        }
    }
}
