using System;
using System.Collections.Generic;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using log4net;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Controller.SoapController.Exceptions;
using SELLELOR.Controller.AuthServiceController;
using SELLELOR.Controller.PanelServiceController;
using SELLELOR.Controller.DeviceServiceController;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using BRAVALIA.PasswordEncrypt;
using SELLELOR.Data.SupportModels;

namespace SELLELOR.Controller.SoapController
{
    /// <summary>
    /// SESoapController Class (Inherits ISoapContoller)
    /// </summary>
    public class SESoapController : ISoapContoller
    {
        #region Constructor

        /// <summary>
        /// The constructor
        /// </summary>
        public SESoapController(DeviceSettingsValue deviceData, int nPortNumber)
        {
            // Construction copies the device settings, builds the binding and the three clients,
            // and then waits for the device to answer get_service_information. It throws by itself
            // only for a missing address; failures of the service-information probe are swallowed,
            // so a device that stays unreachable still yields an object whose later calls fail
            // instead.
            logger.Debug("SESoapController Call SESoapController constructor");

            // A null or empty IPAddress ends construction here, before the models, the binding or
            // any client is set up, so no partly built controller exists.
            if ((deviceData.IPAddress == null) || (deviceData.IPAddress.Length == 0))
            {
                logger.Error("SESoapController SESoapController(): failed IPAddress is not set");
                throw new SoapControllerException("Invalid argument");
            }

            //server certificate validation callback method is set for bypass the validation.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(validationCallBack);

            //Copy data received from DB
            deviceValue = deviceData;
            // The model record built from BaseModelName is kept for SetWorkflowData, where its
            // Home_Menu flag decides whether a newly added workflow also gets a home menu
            // shortcut.
            models = new SupportModels(deviceData.BaseModelName);

            CustomBinding deviceBinding = null;
            string strEndpoint = string.Empty;
            if(deviceValue.CommunicationMethod == DeviceSettingsValue.COMMUNICATION_METHOD.HTTP ||
                deviceValue.CommunicationMethod == DeviceSettingsValue.COMMUNICATION_METHOD.AUTO)
            {
                // set endpoint for HTTP connection and CustomBinding for HTTP connection
                strEndpoint = "http://" + deviceValue.IPAddress + ":" + nPortNumber + "/ws/km-wsdl/security/authentication_authorization";
                // MaxReceivedMessageSize is raised from the WCF default of 65536 bytes to
                // int.MaxValue so large responses, such as long workflow pages or detailed
                // workflow settings, are accepted; Buffered mode reads each whole message into
                // memory before it is processed.
                HttpTransportBindingElement httpTransportBindingElement = new HttpTransportBindingElement();
                httpTransportBindingElement.MaxReceivedMessageSize = int.MaxValue;
                httpTransportBindingElement.TransferMode = TransferMode.Buffered;

                // SOAP 1.2 with WS-Addressing 1.0 in UTF-8 is the message format for every call on
                // every client; MaxStringContentLength lets a single string element in a response
                // hold up to 1,000,000 characters before the reader quota rejects it.
                TextMessageEncodingBindingElement encoder = new TextMessageEncodingBindingElement();
                encoder.MessageVersion = MessageVersion.Soap12WSAddressing10;
                encoder.WriteEncoding = System.Text.Encoding.UTF8;
                encoder.ReaderQuotas.MaxStringContentLength = 1000000;
                deviceBinding = new CustomBinding(encoder, httpTransportBindingElement);
                // The 30-second send timeout bounds each request-reply call on every client built
                // on this binding, so a device that never answers fails that call after about 30
                // seconds instead of blocking the caller indefinitely.
                deviceBinding.SendTimeout = new TimeSpan(0, 0, 30);
            }
            else if (deviceValue.CommunicationMethod == DeviceSettingsValue.COMMUNICATION_METHOD.HTTPS)
            {
                // set endpoint for HTTPS connection and CustomBinding for HTTPS connection
                strEndpoint = "https://" + deviceValue.IPAddress + ":9091/ws/km-wsdl/security/authentication_authorization";
                // The HTTPS branch uses the fixed port 9091 and does not read nPortNumber; its
                // encoder settings match the HTTP branch exactly, so only the transport element
                // and the URL scheme differ between the two.
                HttpsTransportBindingElement httpsTransportBindingElement = new HttpsTransportBindingElement();
                httpsTransportBindingElement.TransferMode = TransferMode.Buffered;
                httpsTransportBindingElement.MaxReceivedMessageSize = int.MaxValue;

                TextMessageEncodingBindingElement httpsEncoder = new TextMessageEncodingBindingElement();
                httpsEncoder.MessageVersion = MessageVersion.Soap12WSAddressing10;
                httpsEncoder.WriteEncoding = System.Text.Encoding.UTF8;
                httpsEncoder.ReaderQuotas.MaxStringContentLength = 1000000;
                deviceBinding = new CustomBinding(httpsEncoder, httpsTransportBindingElement);
                deviceBinding.SendTimeout = new TimeSpan(0, 0, 30);
            }

            //Create Authentication Client
            m_AuthClient = new authentication_authorizationClient(deviceBinding,
                                                                  new EndpointAddress(parseURI(strEndpoint)));
            // The panel and device clients reuse the same binding and the same endpoint string as
            // the authentication client, each passed through parseURI so a doubled bracket pair
            // around the address is reduced to a single pair before the EndpointAddress is built.
            m_PanelClient = new panel_settingClient(deviceBinding,
                                                    new EndpointAddress(parseURI(strEndpoint)));
            m_DeviceClient = new device_settingClient(deviceBinding, new EndpointAddress(parseURI(strEndpoint)));

            //Initialize User Token
            m_strUserToken = "";

            // In "Deep sleep" mode, we should wait to get the server information until libraries are loaded
            // Because of avoiding "COMMAND_NOT_EXECUTED_NOW" error in get_service_information request 
            int nLoopCount = 0;
            // Probe loop: each DEEP_SLEEP_NOW_ERROR raises nLoopCount and sleeps 500 ms, so counts
            // 1 to 120 each wait and the 121st such error ends the loop, giving at most 121 calls
            // and about 60 seconds of waiting. Success, any other result code, or any other
            // SoapControllerException leaves the loop at once without rethrowing, so the
            // constructor still completes.
            while (true)
            {
                try
                {
                    // On SUCCESS the returned information is discarded; InitProc requests it again
                    // when it needs the version and information string.
                    GetServiceInformation();
                    break;
                }
                catch (SoapControllerException soapEx)
                {
                    //wait until functions available
                    if (soapEx.ResultCode == "DEEP_SLEEP_NOW_ERROR")
                    {
                        nLoopCount++;
                        // Past 120 deep-sleep answers the constructor stops waiting and returns
                        // normally, leaving the device's state to be found out by the next call
                        // such as InitProc.
                        if (nLoopCount > 120) //about 60 seconds
                        {
                            break;
                        }
                        Thread.Sleep(500);
                    }
                    else
                    {
                        // Errors other than deep sleep end the wait silently, including
                        // communication failures, which GetServiceInformation wraps without a
                        // ResultCode so they can never match the deep-sleep string.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// server certificate validation callback method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        public static bool validationCallBack(object sender, X509Certificate certificate, X509Chain chain,
                       SslPolicyErrors sslPolicyErrors)
        {                   
            switch (sslPolicyErrors)
            {
                case SslPolicyErrors.RemoteCertificateNameMismatch:
                    return true;
                case SslPolicyErrors.None:
                    return true;
                case SslPolicyErrors.RemoteCertificateNotAvailable:
                default:
                    return true;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Opens a session: checks the stored settings, fetches service information, decides on an
        /// authentication mode from the settings and the device, and logs in when a mode requires
        /// it. It returns false for missing settings, a missing version or information string, or a
        /// Login that returns false, while exceptions from the SOAP calls propagate unchanged. True
        /// also covers the case where no login is needed at all.
        /// </summary>
        public bool InitProc()
        {
            if (deviceValue == null)
            {
                logger.Error("SESoapController initProc(): failed deviceValue is null");
                return false;
            }

            //Get challenge code
            ServiceInformation srvInfo = this.GetServiceInformation();
            // A SUCCESS response can still lack version or information; either one being null
            // counts as failure, and sInformation is what is later handed to Login as its
            // information argument.
            if (srvInfo.sVersion == null || srvInfo.sInformation == null)
            {
                //Error occurred
                return false;
            }

            //Get authentication status
            //Authentication Type:  0 MFP, 1 Network, 2 SmartSDK
            AuthenticationStatus auth = AuthenticationStatus.OFF;
            // auth ends up holding the mode the device reports (or NETWORK when the settings ask
            // for it), while authStatus holds what the settings ask for: NETWORK for NW, LOCAL for
            // MFP and OFF for any other type.
            AuthenticationStatus authStatus = AuthenticationStatus.OFF;

            // With network authentication configured the device is not asked for its mode at all;
            // both variables become NETWORK and GetAuthStatus is skipped.
            if (deviceValue.CommunicationData.authtype == DeviceSettingsValue.AUTHENTICATION_TYPE.NW)
            {
                //Network Authentication
                auth = AuthenticationStatus.NETWORK;
                authStatus = AuthenticationStatus.NETWORK;
            }
            else
            {
                if (deviceValue.CommunicationData.authtype == DeviceSettingsValue.AUTHENTICATION_TYPE.MFP)
                {
                    // MFP settings mark a local login as wanted; below, every login made for MFP
                    // settings ends up as LOCAL_AUTHENTICATION, whether the device reports LOCAL,
                    // NETWORK, or OFF with credentials present.
                    authStatus = AuthenticationStatus.LOCAL;
                }
                // GetAuthStatus replaces auth with the device's reported mode; a null or
                // unrecognised answer maps to OFF, and a failed call throws straight out of
                // InitProc.
                this.GetAuthStatus(ref auth);
            }

            //Authentication
            bool bRet = false;
            // Login runs when the device reports NETWORK or LOCAL, or when it reports OFF but MFP
            // settings hold a user name or password. Examples: NW settings log in with NETWORK;
            // MFP settings against a device reporting OFF with user "a" and an empty password log
            // in locally; any other settings against a device reporting OFF skip login and return
            // true. A null user name counts as given here because null differs from "".
            if (auth == AuthenticationStatus.NETWORK ||
                auth == AuthenticationStatus.LOCAL   || 
                (auth == AuthenticationStatus.OFF && 
                 authStatus == AuthenticationStatus.LOCAL && 
                 (deviceValue.CommunicationData.strUserName != "" ||
                  deviceValue.CommunicationData.strPassword != "")))
            {
                UserInfo userinfo = new UserInfo();
                userinfo.loginUserName = deviceValue.CommunicationData.strUserName;
                // A null password is not copied, so UserInfo keeps its own default for that field;
                // Login returns false whenever the password it receives is null.
                if (deviceValue.CommunicationData.strPassword != null)
                {
                    userinfo.password = deviceValue.CommunicationData.strPassword;
                }

                // The device reports network authentication but the settings ask for MFP, so the
                // login uses LOCAL as authStatus says rather than the device's mode.
                if (auth == AuthenticationStatus.NETWORK && authStatus == AuthenticationStatus.LOCAL)
                {
                    //select MFP authentication
                    bRet = this.Login(userinfo, authStatus, srvInfo.sInformation);
                }
                else 
                {
                    // Every other case logs in with auth; auth is OFF here only for MFP settings
                    // with credentials, and Login then refuses an empty user name or sends
                    // LOCAL_AUTHENTICATION, because OFF falls into its local branch.
                    bRet = this.Login(userinfo, auth, srvInfo.sInformation);
                }
                // A false result from Login means its argument checks failed; SOAP failures reach
                // the caller as exceptions instead of a false return.
                if (bRet == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Get service information (model name, challenge code, DeviceBase version etc.)
        /// </summary>
        /// <returns>ServiceInformation Structure</returns>
        public ServiceInformation GetServiceInformation()
        {
            // Fetches model name, release date, version and the information string, which is
            // logged as the challenge code. A non-SUCCESS result throws SoapControllerException
            // with ResultCode set to the result string, which is how the constructor recognises
            // DEEP_SLEEP_NOW_ERROR and keeps polling.
            get_service_informationRequest request = new get_service_informationRequest();
            get_service_informationResponse response = new get_service_informationResponse();
            try
            {
                // Fields are nulled up front, but ret leaves the method only after SUCCESS, so a
                // caller sees null in a field only where the response itself carried null.
                ServiceInformation ret = new ServiceInformation();
                ret.sModelName = null;
                ret.sReleaseData = null;
                ret.sVersion = null;
                ret.sInformation = null;
                response = m_AuthClient.get_service_information(request);
                if (response.result != "SUCCESS")
				{
                    logger.Error("SESoapController getServiceInformation(): failed: get_service_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
				logger.Debug("SESoapController getServiceInformation(): challenge code: " + response.information);
				ret.sModelName = response.model_name;
				ret.sReleaseData = response.release_date;
				ret.sVersion = response.version;
				ret.sInformation = response.information;
                return ret;
            }
            catch (FaultException fex)
            {
                // FaultException derives from CommunicationException, so this catch must stay
                // ahead of the CommunicationException one; the compiler rejects the reverse order.
                // The same catch ladder recurs in every public SOAP method below, and the subcode
                // name and reason are copied onto the new exception so callers can inspect them.
                logger.Error("SESoapController getServiceInformation(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController getServiceInformation(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController getServiceInformation(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                // Code.SubCode is null for faults without a subcode, so the null-conditional
                // leaves SubCode null instead of throwing inside the handler and hiding the
                // original fault.
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                // Transport failures keep only their message and get no ResultCode; timeouts are
                // not CommunicationException and fall through to the general catch, which wraps
                // them the same way.
                logger.Error("SESoapController getServiceInformation(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                // Catching SoapControllerException before Exception lets the non-SUCCESS exception
                // thrown inside the try keep its ResultCode; without this catch the general
                // handler would wrap it in a new exception carrying only the message.
                logger.Error("SESoapController getServiceInformation(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                // Thread aborts are logged as a cancelled progress operation and passed on without
                // wrapping, so the abort still reaches the thread's owner as a
                // ThreadAbortException.
                logger.Debug("SESoapController getServiceInformation(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                // Anything not caught above, timeouts included, becomes a SoapControllerException
                // holding only the original message, with no result code, subcode or reason.
                logger.Error("SESoapController GetServiceInformation():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }
        }

        #region 認証関係

        /// <summary>
        /// Get authentication status (Building Block)
        /// </summary>
        public void GetAuthStatus(ref AuthenticationStatus o_Auth)
        {
            // Asks the device which authentication method it uses and writes the mapped enum into
            // o_Auth. The ref argument is written only after SUCCESS, so when the call throws the
            // caller's variable keeps its previous value.
            get_authentication_statusRequest request = new get_authentication_statusRequest();
            get_authentication_statusResponse response = new get_authentication_statusResponse();

            try
            {
                response = m_AuthClient.get_authentication_status(request);
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController getAuthStatus(): failed: get_authentication_status(). result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
                // The string overload of MapAuthStatus turns "LOCAL_AUTHENTICATION" and
                // "NETWORK_AUTHENTICATION" into LOCAL and NETWORK; "OFF", null and any other
                // string give OFF.
                o_Auth = MapAuthStatus(response.authentication_method);
                logger.Debug("SESoapController getAuthStatus(): challenge code: " + response.authentication_method);
                return;
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController getAuthStatus(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController getAuthStatus(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController getAuthStatus(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController getAuthStatus(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                logger.Error("SESoapController getAuthStatus(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController getAuthStatus(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController getAuthStatus():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }

        }

        /// <summary>
        /// Login (Building Block)
        /// </summary>
        /// <param name="userInfo"></param>
        /// <param name="authStatus"></param>
        /// <param name="information"></param>
        /// <returns></returns>
        public bool Login(UserInfo userInfo, AuthenticationStatus authStatus, string information)
        {
            // Logs in with the given user and mode and stores the returned token in UserToken for
            // later calls. It returns false without contacting the device for a null user name or
            // password, or for an empty user name with mode OFF; device errors and non-SUCCESS
            // results throw SoapControllerException.
            login_systemRequest request = new login_systemRequest();
            login_systemResponse response = new login_systemResponse();

            try
            {
                // Argument checking
                if (userInfo.loginUserName == null || userInfo.password == null)
                {
                    // Both fields must be non-null; an empty string passes this check and is
                    // handled separately below.
                    logger.Error("SESoapController login(): failed: necessary informatin is null");
                    return false;
                }
                // An empty user name is accepted for LOCAL and NETWORK and refused only for OFF,
                // the mode InitProc passes when the device reports authentication off.
                if (userInfo.loginUserName.Length == 0 && authStatus == AuthenticationStatus.OFF)
                {
                    logger.Error("SESoapController login(): failed: necessary string is empty");
                    return false;
                }

                // Set information method
                if (authStatus == AuthenticationStatus.NETWORK)
                {
                    request.authentication_method = "NETWORK_AUTHENTICATION";
                }
                else {  // AuthenticationStatus.LOCAL
                    // Every mode other than NETWORK, OFF included, is sent as
                    // LOCAL_AUTHENTICATION.
                    request.authentication_method = "LOCAL_AUTHENTICATION";
                }

                // Set userid
                request.userid = userInfo.loginUserName;

                // Set Password
                if (userInfo.password.Length > 0)
                {
                    //Encrypt pain text
                    PasswordEncrypt passwordEncrypt = new PasswordEncrypt();
                    // A non-empty password is sent only after PasswordEncrypt.getPasswordString
                    // combines it with the user name; an empty password leaves request.password at
                    // its request default, so a blank password is never passed to the encryption
                    // step.
                    string sEncryptedPassword = passwordEncrypt.getPasswordString(userInfo.loginUserName, userInfo.password);
                    request.password = sEncryptedPassword;
                }

                // Access Control Processing (External Authentication, Network Authentication)
                response = m_AuthClient.login_system(request);
                // Only a SUCCESS result reaches the token assignment; any other result throws with
                // ResultCode set, leaving UserToken as it was before this call.
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController login(): failed: login_system() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }

                // Store the token which is necessary for future command execution.
                UserToken = response.usertoken.token;
                // From here on UserToken holds the device's token; later panel and device calls
                // attach it whenever it is non-empty, and Logout and GetUserInfomation send it in
                // their request bodies.
                logger.Debug("SESoapController login(): Token received");
                logger.Debug("SESoapController login(): Encoding: " + response.usertoken.encode.ToString());
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController login(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController login(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController login(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController login(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                // A failed login leaves through here with UserToken unchanged, so a token from an
                // earlier successful login is still used by later calls.
                logger.Error("SESoapController login(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController login(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController login():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }
            // Reached only after a successful login; every failure has either returned false above
            // or thrown.
            return true;
        }

        /// <summary>
        /// Logout (Building Block)
        /// </summary>
        /// <returns></returns>
        public bool Logout()
        {
            // Ends the session named by UserToken. With an empty token there is nothing to end and
            // it returns true without any device call; a non-SUCCESS result throws with ResultCode
            // set.
            logout_systemRequest request = new logout_systemRequest();
            logout_systemResponse response = new logout_systemResponse();

            try
            {
                // Argument checking
                if (UserToken.Length == 0)
                {
                    logger.Debug("SESoapController logout(): UserToken.Length = 0 ");
                    return true;
                }

                // Set UserToken
                USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();
                // The token travels in the request body as a USERTOKEN_ENTRY here, not through the
                // WS-Security header step used by the panel and device calls.
                userToken.token = UserToken;
                request.usertoken = userToken;

                // Logout Processing (Unlogin)
                response = m_AuthClient.logout_system(request);
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController logout(): failed: logout_system() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController logout(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController logout(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController logout(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController logout(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                logger.Error("SESoapController logout(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController logout(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController logout():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Get User Information (Building Block)
        /// </summary>
        /// <param name="o_UserInfo"></param>
        public void GetUserInfomation(ref UserInformation o_UserInfo)
        {
            // Fills o_UserInfo with access level, user name and e-mail address for the logged-in
            // user. Without a token it logs and returns with no exception and no device call, so
            // an untouched o_UserInfo is the only sign of that case.
            try
            {
                // Check whether login or not
                if (UserToken.Length == 0)
                {
                    logger.Error("SESoapController GetUserInfomation(): failed: user token is empty ");
                    return;
                }

                get_user_informationRequest request = new get_user_informationRequest();
                get_user_informationResponse response = new get_user_informationResponse();
                USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();

                //Set UserToken
                userToken.token = UserToken;
                request.usertoken = userToken;

                // User information Process
                response = m_AuthClient.get_user_information(request);

                // Access level strings map as ADMINISTRATOR to Admin, DEFAULT_ADMINISTRATOR to
                // DefaultAdmin and USER to User; any other string, null included, gives NotSet,
                // while name and address are copied whatever the level.
                if (response.result == "SUCCESS")
                {
                    // Set access level
                    if (response.user_information.access_level == "ADMINISTRATOR")
                    {
                        o_UserInfo.accessLevel = AccessLevel.Admin;
                    }
                    else if (response.user_information.access_level == "DEFAULT_ADMINISTRATOR")
                    {
                        o_UserInfo.accessLevel = AccessLevel.DefaultAdmin;
                    }
                    else if (response.user_information.access_level == "USER")
                    {
                        o_UserInfo.accessLevel = AccessLevel.User;
                    }
                    else
                    {
                        o_UserInfo.accessLevel = AccessLevel.NotSet;
                    }

                        // Set User name
                        o_UserInfo.sUserName = response.user_information.user_name;

                        // Set e-Mail Address
                        o_UserInfo.sEmailAddress = response.user_information.email_address;
                    }
                else
                {
                    logger.Error("SESoapController GetUserInfomation(): failed get_user_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController GetUserInfomation(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController GetUserInfomation(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController GetUserInfomation(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController GetUserInfomation(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                logger.Error("SESoapController GetUserInfomation(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController GetUserInfomation(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController GetUserInfomation():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }
        }

        #endregion


        #region ワークフロー
        /// <summary>
        /// Get the workflow list (Building Block)
        /// </summary>
        public List<WorkflowSettingsValue> GetWorkflowList()
        {
            // Reads every workflow through the panel enumeration protocol: create an enumeration,
            // fetch pages until the device reports completion, then destroy the enumeration. Only
            // entries with job type EXT_SEND are kept by the reference mapper, so the list can be
            // shorter than the count GetWorkflowCount reports.
            logger.Debug("SESoapController GetWorkflowList(): starting GetWorkflowList");
            List<WorkflowSettingsValue> workflowSettingsList = new List<WorkflowSettingsValue>();
            bool bDataAvailable = false;

            try
            {
                create_workflow_information_enumerationRequest request = new create_workflow_information_enumerationRequest();
                create_workflow_information_enumerationResponse response = new create_workflow_information_enumerationResponse();

                // The token is attached only when one exists, once before the first panel call of
                // the enumeration.
                if (UserToken.Length > 0)
                {
                    //Set UserToken into SOAP header
                    WsseSecurity.AttachSecurityHeader(UserToken, m_PanelClient.InnerChannel);
                }
                request.number = 1; //get number of workflow list : 0 < 1 < limit number received from SELLELOR

                // Create enumeration
                response = m_PanelClient.create_workflow_information_enumeration(request);
                // The enumeration handle in response is reused by every page request and by the
                // final destroy call, so response must not be reassigned inside the loop.
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController GetWorkflowList(): failed create_workflow_information_enumeration() result = " + response.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }

                // GET
                get_workflow_information_listRequest request_getter = new get_workflow_information_listRequest();
                get_workflow_information_listResponse response_getter = new get_workflow_information_listResponse();
                //Store data about workflow Count From Response
                while (true)
                {
                    //Get Data
                    request_getter.enumeration = response.enumeration;
                    // Page results: PREPARING_NOW sleeps nWaitingTime (1000 ms) and asks again
                    // with no retry limit; SUCCESS stores the page and asks for the next;
                    // ALL_GET_COMPLETE with entries stores them and stops; ALL_GET_COMPLETE
                    // without entries stops at once; anything else throws. For example SUCCESS,
                    // SUCCESS, then ALL_GET_COMPLETE with three entries stores all three pages and
                    // leaves the loop.
                    response_getter = m_PanelClient.get_workflow_information_list(request_getter);

                    // In case prepare workflow data is not completed
                    if (response_getter.result == "PREPARING_NOW")
                    {
                        // A device that keeps answering PREPARING_NOW keeps this loop running, one
                        // request about every second.
                        logger.Debug("SESoapController GetWorkflowList(): Go to sleep for a while");
                        Thread.Sleep(SESoapController.nWaitingTime);
                        continue;
                    }

                    // Check if there is no more data
                    if (response_getter.result == "ALL_GET_COMPLETE")
                    {
                        // A final page that is null or empty ends the loop before the mapper runs,
                        // so nothing is added for it.
                        if (response_getter.workflow_information == null || response_getter.workflow_information.Length == 0)
                        {
                            logger.Debug("SESoapController GetWorkflowList(): \"ALL_GET_COMPLETE\" is returned from MFP");
                            break;
                        }
                        // The flag defers the break until this last page has been stored below.
                        bDataAvailable = true;
                    }

                    // Fail error
                    if (response_getter.result != "SUCCESS" && response_getter.result != "ALL_GET_COMPLETE")
                    {
                        // Only SUCCESS and ALL_GET_COMPLETE reach the store step; every other
                        // result string is thrown as ResultCode.
                        logger.Error("SESoapController GetWorkflowList(): failed get_workflow_information_list() result = " + response_getter.result.ToString());
                        SoapControllerException ex = new SoapControllerException();
                        ex.ResultCode = response_getter.result.ToString();
                        throw ex;
                    }

                    // Store data
                    GetWorkflowReferenceDataListfromSoapData(response_getter.workflow_information, ref workflowSettingsList);

                    // bDataAvailable is set only by an ALL_GET_COMPLETE page with entries, so
                    // SUCCESS pages go round the loop again for the next page.
                    if (bDataAvailable == true)
                    {
                        logger.Debug("SESoapController GetWorkflowList(): \"ALL_GET_COMPLETE\" is returned from MFP");
                        break;
                    }
                }

                // Delete enumeration
                destroy_workflow_information_enumerationRequest request_destroyer = new destroy_workflow_information_enumerationRequest();
                // The enumeration is destroyed only after the loop finishes normally; a
                // non-SUCCESS destroy result throws even though every page was already read, so
                // the caller then gets the exception rather than the list.
                destroy_workflow_information_enumerationResponse response_destroyer = new destroy_workflow_information_enumerationResponse();
                request_destroyer.enumeration = response.enumeration;
                response_destroyer = m_PanelClient.destroy_workflow_information_enumeration(request_destroyer);
                if (response_destroyer.result != "SUCCESS")
                {
                    logger.Error("SESoapController GetWorkflowList(): failed destroy_workflow_information_enumeration() result = " + response_destroyer.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response_destroyer.result.ToString();
                    throw ex;
                }
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController GetWorkflowList(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController GetWorkflowList(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController GetWorkflowList(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController GetWorkflowList(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                // Any exception raised between the create and destroy calls also leaves through
                // these handlers, so no partial list is returned.
                logger.Error("SESoapController GetWorkflowList(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController GetWorkflowList(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController GetWorkflowList():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }
            // Returns the accumulated list; it is empty, not null, when no EXT_SEND workflow was
            // found.
            return workflowSettingsList;
        }

        /// <summary>
        /// Get Workflow detail data (Building Block)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public WorkflowSettingsValue GetWorkflowDetailData(int id, string password)
        {
            // Reads the full settings of one workflow by id and password and returns them mapped
            // to WorkflowSettingsValue, or null when the response held no detail entries.
            // INDIVIDUAL_ERROR and every other non-SUCCESS result throw with ResultCode set, so a
            // mapped entry is returned only after SUCCESS.
            logger.Debug("SESoapController GetWorkflowDetailData(): starting GetWorkflowDetailData");
            // Collects the mapped detail entries; only the first one is returned at the end.
            List<WorkflowSettingsValue> workflowSettingsList = new List<WorkflowSettingsValue>();

            try
            {
                get_detail_workflow_informationRequest request = new get_detail_workflow_informationRequest();
                get_detail_workflow_informationResponse response = new get_detail_workflow_informationResponse();
                WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY metaInfo = new WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY();
                List<WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY> arrMetaInfo = new List<WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY>();

                if (UserToken.Length > 0)
                {
                    //Set UserToken into SOAP header
                    WsseSecurity.AttachSecurityHeader(UserToken, m_PanelClient.InnerChannel);
                }

                // Workflow identification
                metaInfo.id = id;
                // The id and password go as the only entry of the identification array sent to the
                // device.
                metaInfo.password = password;
                arrMetaInfo.Add(metaInfo);

                //Get Data
                response = m_PanelClient.get_detail_workflow_information(arrMetaInfo.ToArray());

                // Store data
                GetWorkflowDetailDataListfromSoapData(response.detail_information, ref workflowSettingsList);

                // Result code checking
                if (response.result == "INDIVIDUAL_ERROR")
                {
                    // INDIVIDUAL_ERROR and other failures are handled identically, each throwing
                    // with the result string as ResultCode; the mapping done just above is
                    // discarded in both cases.
                    logger.Error("SESoapController GetWorkflowDetailData(): failed get_detail_worklow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }

                // Result code checking
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController GetWorkflowDetailData(): failed get_detail_worklow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController GetWorkflowDetailData(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController GetWorkflowDetailData(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController GetWorkflowDetailData(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController GetWorkflowDetailData(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                logger.Error("SESoapController GetWorkflowDetailData(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController GetWorkflowDetailData(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController GetWorkflowDetailData():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }
            // Only the first mapped entry is returned; null when the device sent no detail
            // entries.
            if (workflowSettingsList.Count != 0)
            {
                return workflowSettingsList[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Add Workflow data (Building Block)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int SetWorkflowData(WorkflowSettingsValue data)
        {
            // Adds a new workflow and returns the id the device assigns, or 0 when the response
            // carries no id. When the model supports a home menu the new workflow is also placed
            // there, and if the device refuses that placement the new workflow is deleted again
            // and the method throws.
            logger.Debug("SESoapController SetWorkflowData(): starting SetWorkflowData");
            try
            {
                //Set UserToken into SOAP header
                if (UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(UserToken, m_PanelClient.InnerChannel);
                }

                add_workflow_informationRequest request = new add_workflow_informationRequest();
                add_workflow_informationResponse response = new add_workflow_informationResponse();
                WORKFLOW_INFORMATION_ENTRY dataInformation = new WORKFLOW_INFORMATION_ENTRY();

                // The conversion also queries the device's scan-original setting, and possibly its
                // scan job setting, through the device client, so this step can throw before
                // anything is added.
                GetSoapDatafromWorkflowData(data, ref dataInformation);
                // idSpecified is cleared even when the data carried a positive WorkflowNumber, so
                // the add request never names an id and the device picks one.
                dataInformation.common.idSpecified = false;
                // For VARIOUSMFP devices a non-empty name is trimmed, e.g. "  Invoices " becomes
                // "Invoices"; other support types send the name unchanged.
                if (deviceValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.VARIOUSMFP
                    && dataInformation.common.workflow_name != "")
                {
                    dataInformation.common.workflow_name = dataInformation.common.workflow_name.Trim();
                }

                //Set UserToken into SOAP header
                if (UserToken.Length > 0)
                {
                    // The token is attached to the panel channel again after the conversion, which
                    // made its own calls on the device client.
                    WsseSecurity.AttachSecurityHeader(UserToken, m_PanelClient.InnerChannel);
                }
                request.workflow_information = dataInformation;

                // Set information on SOAP command
                response = m_PanelClient.add_workflow_information(request);

                // Result code checking
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController SetWorkflowData(): failed add_workflow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
                // Without an id in the response the add still counts as done, but no home menu
                // shortcut is made and 0 is returned.
                if (response.idSpecified == true)
                {
                    // Create shortcut of the Workflow on HomeMenu
                    if ((null != models) && models.Home_Menu)
                    {
                        // SetWorkflowDataInHomeMenu returns -1 only when the device refuses the
                        // final set call; 0 also covers a device whose capability or menu query
                        // did not succeed.
                        int homeMenuResult = SetWorkflowDataInHomeMenu(response.id);
                        if (homeMenuResult == -1)
                        {
                            // Go back to the original status since HomeMenu setting failed
                            DeleteWorkflowData(response.id, dataInformation.password);

                            // The rollback delete runs with the password the conversion placed in
                            // the request before this exception is thrown; if that delete throws,
                            // its exception leaves instead.
                            SoapControllerException ex = new SoapControllerException();
                            ex.ResultCode = response.result.ToString();
                            throw ex;
                        }
                    }

                    // Success
                    return response.id;
                }
                else
                {
                    // 0 tells the caller the add happened but no id came back.
                    return 0;
                }
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController SetWorkflowData(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController SetWorkflowData(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController SetWorkflowData(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController SetWorkflowData(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                // A SoapControllerException from the conversion's device query, the add call, the
                // home menu step or the rollback delete leaves through here unchanged.
                logger.Error("SESoapController SetWorkflowData(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController SetWorkflowData(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController SetWorkflowData():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }
        }

        /// <summary>
        /// Set workflow data on device HomeMenu (Leave 1 blank on HomeMenu)
        /// </summary>
        /// <param name="workflowId"></param>
        /// <returns></returns>
        public int SetWorkflowDataInHomeMenu(int workflowId)
        {
            // Appends the workflow as a WIZARD item at the end of the main area of the device's
            // home menu. It returns -1 only when set_panel_home_menu_item fails; when the
            // capability or current-menu query does not return SUCCESS it logs and returns 0
            // without changing the menu, and transport or fault errors throw.
            logger.Debug("SESoapController SetWorkflowDataInHomeMenu(): starting SetWorkflowDataInHomeMenu...");
            try
            {
                //Set UserToken into SOAP header
                if (UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(UserToken, m_PanelClient.InnerChannel);
                }

                //  First command
                get_panel_home_menu_item_capabilityRequest request = new get_panel_home_menu_item_capabilityRequest();
                get_panel_home_menu_item_capabilityResponse response = new get_panel_home_menu_item_capabilityResponse();
                // A non-SUCCESS capability answer skips the whole update and still returns 0.
                response = m_PanelClient.get_panel_home_menu_item_capability(request);

                // Result code checking
                if (response.result == "SUCCESS")
                {
                    logger.Debug("SESoapController SetWorkflowDataInHomeMenu(): SetWorkflowDataInHomeMenu : get_panel_home_menu_item_capability success. ");

                    //Create variable
                    get_panel_home_menu_itemRequest getItemRequest = new get_panel_home_menu_itemRequest();
                    get_panel_home_menu_itemResponse getItemResponse = new get_panel_home_menu_itemResponse();
                    // The current menu is read so that its existing items are carried over into
                    // the array sent back with the new item.
                    getItemResponse = m_PanelClient.get_panel_home_menu_item(getItemRequest);
                    if (getItemResponse.result == "SUCCESS")
                    {
                        logger.Debug("SESoapController SetWorkflowDataInHomeMenu(): SetWorkflowDataInHomeMenu : get_panel_home_menu_item success. ");

                        // Setting
                        set_panel_home_menu_itemRequest setItemRequest = new set_panel_home_menu_itemRequest();
                        set_panel_home_menu_itemResponse setItemResponse = new set_panel_home_menu_itemResponse();
                        HOME_MENU_ITEM_INFORMATION_ENTRY info = new HOME_MENU_ITEM_INFORMATION_ENTRY();

                        // Background image and utility area are copied unchanged from the current
                        // menu.
                        info.background_image = getItemResponse.information.background_image;
                        info.utility_area = getItemResponse.information.utility_area;
                        // The new array has one slot more than the current area: three existing
                        // items give arraySize 4, indexes 0 to 2 copied and index 3 for the
                        // workflow; a null area gives arraySize 1, the copy loop runs zero times
                        // and only the new item is sent.
                        int arraySize = 1;
                        if (getItemResponse.information.main_functionality_area != null)
                        {
                            arraySize = getItemResponse.information.main_functionality_area.Length + 1;
                        }

                        info.main_functionality_area = new HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY[arraySize];
                        for(int i = 0; i < arraySize - 1; i++){
                            info.main_functionality_area[i] = new HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY();
                            info.main_functionality_area[i].program_id = getItemResponse.information.main_functionality_area[i].program_id;
                            info.main_functionality_area[i].program_idSpecified = getItemResponse.information.main_functionality_area[i].program_idSpecified;
                            // An existing SCENARIO item that has a program id is sent back as
                            // WIZARD; every other item keeps its item type.
                            if(info.main_functionality_area[i].program_idSpecified
                                && getItemResponse.information.main_functionality_area[i].item_type == HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY.ITEM_TYPE.SCENARIO)
                            {
                                // Workaround for MFP5
                                info.main_functionality_area[i].item_type = HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY.ITEM_TYPE.WIZARD;
                            }
                            else{
                                info.main_functionality_area[i].item_type = getItemResponse.information.main_functionality_area[i].item_type;
                            }
                            info.main_functionality_area[i].application_id = getItemResponse.information.main_functionality_area[i].application_id;
                            info.main_functionality_area[i].option = getItemResponse.information.main_functionality_area[i].option;
                        }

                        // Add
                        info.main_functionality_area[arraySize - 1] = new HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY();
                        // The new item is a WIZARD whose program id is the workflow id just added,
                        // with option OFF and no application id.
                        info.main_functionality_area[arraySize - 1].item_type = HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY.ITEM_TYPE.WIZARD;
                        info.main_functionality_area[arraySize - 1].program_idSpecified = true;
                        info.main_functionality_area[arraySize - 1].program_id = workflowId;
                        info.main_functionality_area[arraySize - 1].option = HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY.OPTION.OFF;

                        //Set UserToken into SOAP header
                        if (UserToken.Length > 0)
                        {
                            // The token is attached once more right before the set call.
                            WsseSecurity.AttachSecurityHeader(UserToken, m_PanelClient.InnerChannel);
                        }
                        setItemRequest.information = info;

                        // Set information on HomeMenu
                        setItemResponse = m_PanelClient.set_panel_home_menu_item(setItemRequest);
                        // Only this failure yields -1, which makes SetWorkflowData delete the
                        // workflow it just added.
                        if (setItemResponse.result != "SUCCESS")
                        {
                            logger.Error("SESoapController SetWorkflowDataInHomeMenu(): SetWorkflowDataInHomeMenu end: set_panel_home_menu_item result = " + setItemResponse.result);
                            return -1;
                        }
                    }
                    else
                    {
                        // Logged at debug level and followed by return 0, so a failed read of the
                        // current menu leaves the menu as it was and triggers no rollback in
                        // SetWorkflowData.
                        logger.Debug("SESoapController SetWorkflowDataInHomeMenu(): SetWorkflowDataInHomeMenu end: get_panel_home_menu_item result = " + getItemResponse.result);
                    }
                }
                else
                {
                    logger.Debug("SESoapController SetWorkflowDataInHomeMenu(): SetWorkflowDataInHomeMenu end: get_panel_home_menu_item_capability result = " + response.result);
                }
                return 0;
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController SetWorkflowDataInHomeMenu(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController SetWorkflowDataInHomeMenu(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController SetWorkflowDataInHomeMenu(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController SetWorkflowDataInHomeMenu(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                // When SetWorkflowData is the caller, exceptions leaving here skip its rollback
                // delete, because that rollback runs only on a -1 return.
                logger.Error("SESoapController SetWorkflowDataInHomeMenu(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController SetWorkflowDataInHomeMenu(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController SetWorkflowDataInHomeMenu():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }
        }

        /// <summary>
        /// Update workflow data (Building Block)
        /// </summary>
        /// <param name="data">Workflow Data</param>
        /// <param name="sOriginalPassword">Old password</param>
        public void UpdateWorkflowData(WorkflowSettingsValue data, string sOriginalPassword)
        {
            // Replaces an existing workflow's settings. The request identifies the workflow by
            // data.WorkflowNumber and sOriginalPassword and carries the new settings built by the
            // same mapper SetWorkflowData uses; INDIVIDUAL_ERROR and other non-SUCCESS results
            // throw with ResultCode set.
            logger.Debug("SESoapController UpdateWorkflowData(): starting UpdateWorkflowData");
            try
            {
                //Set UserToken into SOAP header
                if (UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(UserToken, m_PanelClient.InnerChannel);
                }

                update_workflow_informationResponse response = new update_workflow_informationResponse();
                List<WORKFLOW_UPDATE_INFORMATION_ENTRY> arrData = new List<WORKFLOW_UPDATE_INFORMATION_ENTRY>();
                WORKFLOW_UPDATE_INFORMATION_ENTRY dataInformation = new WORKFLOW_UPDATE_INFORMATION_ENTRY();

                // The mapper sets information.password from data.SharePassword (an empty string
                // when none) and identification.password from sOriginalPassword.
                GetSoapDatafromWorkflowDataForUpdate(data, sOriginalPassword, ref dataInformation);
                // When the caller did not specify a new workflow password, the password built from
                // SharePassword is replaced by null.
                if(!data.WorkflowPasswordSpecified)
                {
                    dataInformation.information.password = null;
                }
                // Likewise the SMB login password is sent as null when LoginUserPasswordSpecified
                // is false, instead of whatever LoginPassword holds.
                if (!data.LoginUserPasswordSpecified)
                {
                    dataInformation.information.job_workflow_settings.
                        ext_send_workflow_settings.destination_settings.smb_settings.login_password = null;
                }
                // Same name trimming as in SetWorkflowData for VARIOUSMFP devices.
                if (deviceValue.SupportType == DeviceSettingsValue.SUPPORT_TYPE.VARIOUSMFP
                    && dataInformation.information.common.workflow_name != "")
                {
                    dataInformation.information.common.workflow_name = dataInformation.information.common.workflow_name.Trim();
                }

                //Set UserToken into SOAP header
                if (UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(UserToken, m_PanelClient.InnerChannel);
                }

                // One entry in an array of one; the device returns a single result for the whole
                // array.
                arrData.Add(dataInformation);

                response = m_PanelClient.update_workflow_information(arrData.ToArray());

                // Result code checking
                if (response.result == "INDIVIDUAL_ERROR")
                {
                    // Both failure branches throw the same way, with the result string as
                    // ResultCode.
                    logger.Error("SESoapController UpdateWorkflowData(): failed update_workflow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }

                // Result code checking
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController UpdateWorkflowData(): failed update_workflow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController UpdateWorkflowData(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController UpdateWorkflowData(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController UpdateWorkflowData(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController UpdateWorkflowData(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                // Failures of the original-size query made during conversion arrive here too,
                // before any update has been sent.
                logger.Error("SESoapController UpdateWorkflowData(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController UpdateWorkflowData(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController UpdateWorkflowData():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }
        }


        /// <summary>
        /// Delete Workflow data (Building Block)
        /// </summary>
        /// <param name="id">ID of the workflow to be deleted</param>
        /// <param name="password">Password of the workflow to be deleted</param>
        public void DeleteWorkflowData(int id, string password)
        {
            // Deletes one workflow identified by id and password, sent as a single-entry array.
            // SetWorkflowData also calls it to undo an add when the home menu step fails.
            logger.Debug("SESoapController DeleteWorkflowData(): starting DeleteWorkflowData");
            try
            {
                //Set UserToken into SOAP header
                if (UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(UserToken, m_PanelClient.InnerChannel);
                }

                delete_workflow_informationResponse response = new delete_workflow_informationResponse();
                List<WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY> arrData = new List<WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY>();
                WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY dataInformation = new WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY();

                dataInformation.id = id;
                dataInformation.password = password;
                arrData.Add(dataInformation);

                //Set information into SOAP Command
                response = m_PanelClient.delete_workflow_information(arrData.ToArray());

                // Result code checking
                if (response.result == "INDIVIDUAL_ERROR")
                {
                    // INDIVIDUAL_ERROR and any other non-SUCCESS result both throw with the result
                    // string as ResultCode.
                    logger.Error("SESoapController DeleteWorkflowData(): failed delete_workflow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }

                // Result code checking
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController DeleteWorkflowData(): failed delete_workflow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController DeleteWorkflowData(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController DeleteWorkflowData(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController DeleteWorkflowData(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController DeleteWorkflowData(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                logger.Error("SESoapController DeleteWorkflowData(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController DeleteWorkflowData(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController DeleteWorkflowData():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }
        }

        /// <summary>
        /// Delete all Workflow data
        /// </summary>
        public void DeleteAllWorkflowData()
        {
            // Removes every workflow on the device in one call with no per-workflow password; a
            // non-SUCCESS result throws with ResultCode set.
            logger.Debug("SESoapController DeleteAllWorkflowData(): starting DeleteAllWorkflowData");
            try
            {
                //Set UserToken into SOAP header
                if (UserToken.Length > 0)
                {
                    WsseSecurity.AttachSecurityHeader(UserToken, m_PanelClient.InnerChannel);
                }

                delete_all_workflow_informationRequest request = new delete_all_workflow_informationRequest();
                delete_all_workflow_informationResponse response = new delete_all_workflow_informationResponse();

                response = m_PanelClient.delete_all_workflow_information(request);

                // Result code checking
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController GetWorkflowList(): failed delete_all_workflow_information() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController DeleteAllWorkflowData(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController DeleteAllWorkflowData(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController DeleteAllWorkflowData(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController DeleteAllWorkflowData(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                logger.Error("SESoapController DeleteAllWorkflowData(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController DeleteAllWorkflowData(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController DeleteAllWorkflowData():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }
        }

        /// <summary>
        /// Set Device Information Data
        /// </summary>
        /// <param name="deviceSettingsValue"></param>
        /// <returns></returns>
        public bool SetDeviceInfoData(DeviceSettingsValue deviceSettingsValue)
        {
            // Replaces the stored settings read by InitProc, SetWorkflowData and
            // UpdateWorkflowData. The clients, endpoint and models built in the constructor are
            // not rebuilt, so a changed address or communication method does not take effect
            // through this call. Returns false only for null.
            if (deviceSettingsValue == null)
            {
                return false;
            }

            deviceValue = deviceSettingsValue;
            return true;
        }

        /// <summary>
        /// Get the workflow count (Building Block)
        /// </summary>
        /// <returns>Count</returns>
        public int GetWorkflowCount()
        {
            // Returns the device's workflow count, or -1 when a SUCCESS response carries no count;
            // other failures throw.
            logger.Debug("SESoapController GetWorkflowCount(): starting GetWorkflowCount");
            get_workflow_information_countResponse response = new get_workflow_information_countResponse();
            try
            {
                if (UserToken.Length > 0)
                {
                    //Set UserToken into SOAP header
                    WsseSecurity.AttachSecurityHeader(UserToken, m_PanelClient.InnerChannel);
                }

                get_workflow_information_countRequest request = new get_workflow_information_countRequest();

                // Get workflow count
                response = m_PanelClient.get_workflow_information_count(request);

                // Result code checking
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController GetWorkflowCount(): failed get_workflow_information_count() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }

            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController GetWorkflowCount(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController GetWorkflowCount(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController GetWorkflowCount(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController GetWorkflowCount(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                logger.Error("SESoapController GetWorkflowCount(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController GetWorkflowCount(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController GetWorkflowCount():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }
            // countSpecified separates a real count of 0 from an absent count, which returns -1.
            if (response.countSpecified == true)
            {
                return response.count;
            }
            return -1;
        }

        /// <summary>
        /// Search the "workflow setting information" by Workflow name (supports * and ?)
        /// </summary>
        /// <param name="sName">Workflow name</param>
        /// <returns></returns>
        public List<WorkflowSettingsValue> SearchWorkflowByName(string sName)
        {
            // Searches by name and maps the results with the common-entry mapper, so only id,
            // name, owner and publicity fields are filled. The name goes to the device as given,
            // so any pattern characters are interpreted there. Returns a list, empty when nothing
            // matched.
            logger.Debug("SESoapController SearchWorkflowByName(): starting SearchWorkflowByName");
            List<WorkflowSettingsValue> workflowSettingsList = null;
            try
            {
                search_workflow_information_by_nameRequest request = new search_workflow_information_by_nameRequest();
                search_workflow_information_by_nameResponse response = new search_workflow_information_by_nameResponse();

                request.workflow_name = sName;

                // Search
                response = m_PanelClient.search_workflow_information_by_name(request);

                // Result code checking
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController SearchWorkflowByName(): failed search_workflow_information_by_name() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }

                // Store data
                workflowSettingsList = new List<WorkflowSettingsValue>();
                // A null workflow_information only makes the mapper log and return, so the list
                // stays empty instead of null.
                GetWorkflowCommonDataListfromSoapData(response.workflow_information, ref workflowSettingsList);
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController SearchWorkflowByName(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController SearchWorkflowByName(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController SearchWorkflowByName(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController SearchWorkflowByName(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                logger.Error("SESoapController SearchWorkflowByName(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController SearchWorkflowByName(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController SearchWorkflowByName():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }

            return workflowSettingsList;
        }

        /// <summary>
        /// Search the "workflow setting information" by Workflow setting id
        /// </summary>
        /// <param name="nID">Workflow setting Id</param>
        /// <returns></returns>
        public WorkflowSettingsValue SearchWorkflowById(int nID)
        {
            logger.Debug("SESoapController SearchWorkflowById(): starting SearchWorkflowById");
            // Stays null until the search succeeds; every failure path throws, so the count check
            // at the end always reads a list that exists.
            List<WorkflowSettingsValue> workflowSettingsList = null;

            try
            {
                search_workflow_information_by_idRequest request = new search_workflow_information_by_idRequest();
                search_workflow_information_by_idResponse response = new search_workflow_information_by_idResponse();

                // make a command structure
                request.workflow_id = nID;

                // Search
                response = m_PanelClient.search_workflow_information_by_id(request);

                // Result code checking
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController SearchWorkflowById(): failed search_sending_workflow_information_by_name() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }

                // Store data
                List<WORKFLOW_COMMON_ENTRY> arrWorkflowById = new List<WORKFLOW_COMMON_ENTRY>();
                // The single entry returned for an id is wrapped in an array so the common-entry
                // mapper used by the name search can be reused.
                arrWorkflowById.Add(response.workflow_information);
                workflowSettingsList = new List<WorkflowSettingsValue>();
                GetWorkflowCommonDataListfromSoapData(arrWorkflowById.ToArray(), ref workflowSettingsList);
            }
            catch (FaultException fex)
            {
                logger.Error("SESoapController SearchWorkflowById(): FaultException occurred: " + fex.Message);
                logger.Error("SESoapController SearchWorkflowById(): Subcode:  " + fex.Code.SubCode);
                logger.Error("SESoapController SearchWorkflowById(): Reason:  " + fex.Reason);
                SoapControllerException ex = new SoapControllerException(fex.Message);
                ex.SubCode = fex.Code.SubCode?.Name;
                ex.Reason = fex.Reason.ToString();
                throw ex;
            }
            catch (CommunicationException cex)
            {
                logger.Error("SESoapController SearchWorkflowById(): CommunicationException occurred: " + cex.Message);
                throw new SoapControllerException(cex.Message);
            }
            catch (SoapControllerException exSOAP)
            {
                logger.Error("SESoapController SearchWorkflowById(): SoapControllerException occurred: " + exSOAP.Message);
                throw exSOAP;
            }
            catch (ThreadAbortException e)
            {
                logger.Debug("SESoapController SearchWorkflowById(): Progress bar canceled.");
                throw e;
            }
            catch (Exception ex)
            {
                logger.Error("SESoapController SearchWorkflowById():Exception occurred: " + ex.Message);
                throw new SoapControllerException(ex.Message);
            }

            // First mapped entry, or null when nothing was mapped.
            if (workflowSettingsList.Count != 0)
            {
                return workflowSettingsList[0];
            }
            else
            {
                return null;
            }
        }

        #endregion

        #endregion


        #region Properties

        /// <summary>
        /// Empty string after construction until Login stores the device's token; the setter lets
        /// callers replace it directly, which changes what every later call attaches.
        /// </summary>
        public string UserToken
        {
            get { return m_strUserToken; }
            set { m_strUserToken = value; }
        }

        /// <summary>
        /// The same field SetDeviceInfoData assigns; setting it here bypasses that method's null
        /// check.
        /// </summary>
        public DeviceSettingsValue DeviceValue
        {
            get { return deviceValue; }
            set { deviceValue = value; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Turns the enum back into the device's method string; OFF and any unknown value give
        /// "OFF".
        /// </summary>
        private string MapAuthStatus(AuthenticationStatus authStatus)
        {
            string retAuthMethod = "OFF";
            switch (authStatus)
            {
                case AuthenticationStatus.LOCAL:
                    retAuthMethod = "LOCAL_AUTHENTICATION";
                    break;

                case AuthenticationStatus.NETWORK:
                    retAuthMethod = "NETWORK_AUTHENTICATION";
                    break;

                case AuthenticationStatus.OFF:
                default:
                    break;
            }
            return retAuthMethod;
        }

        /// <summary>
        /// Reverse mapping used by GetAuthStatus: null, "OFF" and unknown strings all give OFF, so
        /// any new method string from a device is read as authentication off.
        /// </summary>
        private AuthenticationStatus MapAuthStatus(string authStatus)
        {
            AuthenticationStatus retAuthStatus = AuthenticationStatus.OFF;
            if (authStatus != null)
            {
                switch (authStatus)
                {
                    case "OFF":
                        break;
                    case "LOCAL_AUTHENTICATION":
                        retAuthStatus = AuthenticationStatus.LOCAL;
                        break;
                    case "NETWORK_AUTHENTICATION":
                        retAuthStatus = AuthenticationStatus.NETWORK;
                        break;
                }
            }
            return retAuthStatus;
        }

        /// <summary>
        /// Change from SOAP API data format to SupportModelsValue format
        /// </summary>
        /// <param name="workflow_common"></param>
        /// <param name="workflowList"></param>
        private void GetWorkflowCommonDataListfromSoapData(WORKFLOW_COMMON_ENTRY[] workflow_common, ref List<WorkflowSettingsValue> workflowList)
        {
            // Appends one WorkflowSettingsValue per common entry to workflowList; a null array or
            // list only logs and adds nothing.
            if ((workflowList == null) || (workflow_common == null))
            {
                logger.Error("SESoapController GetWorkflowCommonDataListfromSoapData(): one of arguments is null");
                return;
            }

            foreach (WORKFLOW_COMMON_ENTRY dataInfo in workflow_common)
            {
                WorkflowSettingsValue workflow = new WorkflowSettingsValue();
                // When the entry has no id, WorkflowNumber keeps whatever default
                // WorkflowSettingsValue gives it.
                if (dataInfo.idSpecified == true)
                {
                    workflow.WorkflowNumber = dataInfo.id;
                }
                workflow.WorkflowName = dataInfo.workflow_name;
                workflow.OwnerName = dataInfo.owner_name;
                // Owner type: LOCAL_USER gives Local, NETWORK_USER gives Network, any other
                // non-empty string and null or empty give NotSet.
                if ((dataInfo.owner_type != null) && (dataInfo.owner_type.Length != 0))
                {
                    if (dataInfo.owner_type == WORKFLOW_COMMON_ENTRY.OWNER_TYPE.LOCAL_USER)
                    {
                        workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.Local;
                    }
                    else if (dataInfo.owner_type == WORKFLOW_COMMON_ENTRY.OWNER_TYPE.NETWORK_USER)
                    {
                        workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.Network;
                    }
                    else
                    {
                        workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.NotSet;
                    }
                }
                else
                {
                    workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.NotSet;
                }

                // SHARED maps to Published; any other non-empty value, such as PRIVATE, maps to
                // None; null or empty maps to NotSet.
                if ((dataInfo.published_setting != null) && (dataInfo.published_setting.Length != 0))
                {
                    if (dataInfo.published_setting == WORKFLOW_COMMON_ENTRY.PUBLISHED_SETTING.SHARED)
                    {
                        workflow.PublicityData = WorkflowSettingsValue.Publicity.Published;
                    }
                    else
                    {
                        workflow.PublicityData = WorkflowSettingsValue.Publicity.None;
                    }
                }
                else
                {
                    workflow.PublicityData = WorkflowSettingsValue.Publicity.NotSet;
                }

                workflowList.Add(workflow);
            }
        }

        /// <summary>
        /// Change from SOAP API data format to SupportModelsValue format
        /// </summary>
        /// <param name="workflow_reference"></param>
        /// <param name="workflowList"></param>
        private void GetWorkflowReferenceDataListfromSoapData(WORKFLOW_REFERENCE_ENTRY[] workflow_reference, ref List<WorkflowSettingsValue> workflowList)
        {
            // Like the common mapper but for enumeration pages: only EXT_SEND entries are
            // converted and appended, and access permission is mapped as well.
            if ((workflowList == null) || (workflow_reference == null))
            {
                logger.Error("SESoapController GetWorkflowReferenceDataListfromSoapData(): one of arguments is null");
                return;
            }
            foreach (WORKFLOW_REFERENCE_ENTRY dataInfo in workflow_reference)
            {
                WorkflowSettingsValue workflow = new WorkflowSettingsValue();
                // Entries of any other job type are skipped without logging; e.g. a page of five
                // entries with two EXT_SEND entries adds two.
                if (dataInfo.common.job_type != WORKFLOW_COMMON_ENTRY.JOB_TYPE.EXT_SEND)
                {
                    continue;
                }
                else
                {
                    // Here the id is copied without an idSpecified check, unlike the common
                    // mapper.
                    workflow.WorkflowNumber = dataInfo.common.id;
                    workflow.WorkflowName = dataInfo.common.workflow_name;
                    workflow.OwnerName = dataInfo.common.owner_name;

                    if ((dataInfo.common.owner_type != null) && (dataInfo.common.owner_type.Length != 0))
                    {
                        if (dataInfo.common.owner_type == WORKFLOW_COMMON_ENTRY.OWNER_TYPE.LOCAL_USER)
                        {
                            workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.Local;
                        }
                        else if (dataInfo.common.owner_type == WORKFLOW_COMMON_ENTRY.OWNER_TYPE.NETWORK_USER)
                        {
                            workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.Network;
                        }
                        else 
                        {
                            workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.NotSet;
                        }
                    }
                    else
                    {
                        workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.NotSet;
                    }

                    if ((dataInfo.common.published_setting != null) && (dataInfo.common.published_setting.Length != 0))
                    {
                        if (dataInfo.common.published_setting == WORKFLOW_COMMON_ENTRY.PUBLISHED_SETTING.SHARED)
                        {
                            workflow.PublicityData = WorkflowSettingsValue.Publicity.Published;
                        }
                        else
                        {
                            workflow.PublicityData = WorkflowSettingsValue.Publicity.None;
                        }
                    }
                    else
                    {
                        workflow.PublicityData = WorkflowSettingsValue.Publicity.NotSet;
                    }

                    // FREE gives Free, PASSWORD gives Password, anything else gives NotSet.
                    if (dataInfo.access_permission == WORKFLOW_REFERENCE_ENTRY.ACCESS_PERMISSION.FREE)
                    {
                        workflow.AccessPermissionData = WorkflowSettingsValue.AccessPermission.Free;
                    }
                    else if (dataInfo.access_permission == WORKFLOW_REFERENCE_ENTRY.ACCESS_PERMISSION.PASSWORD)
                    {
                        workflow.AccessPermissionData = WorkflowSettingsValue.AccessPermission.Password;
                    }
                    else
                    {
                        workflow.AccessPermissionData = WorkflowSettingsValue.AccessPermission.NotSet;
                    }
                    workflowList.Add(workflow);
                }
            }
        }

        /// <summary>
        /// Change from SOAP API data format to SupportModelsValue format
        /// </summary>
        /// <param name="workflow_information"></param>
        /// <param name="workflowList"></param>
        private void GetWorkflowDetailDataListfromSoapData(WORKFLOW_INFORMATION_ENTRY[] workflow_information, ref List<WorkflowSettingsValue> workflowList)
        {
            // Builds the full WorkflowSettingsValue for each detail entry: header fields, index
            // items, SMB destination, scan and file settings, display items and password. Several
            // device values collapse onto fewer local values, so reading a workflow and writing it
            // back through GetSoapDatafromWorkflowData can change it; e.g. a 1200X1200 resolution
            // is written back as 300X300.
            List<WorkflowSettingsValue.WorkflowData> subList = new List<WorkflowSettingsValue.WorkflowData>();
            List<string> items = new List<string>();
            if ((workflowList == null) || (workflow_information == null))
            {
                logger.Error("SESoapController GetWorkflowCommonDataListfromSoapData(): one of arguments is null");
                return;
            }
            foreach (WORKFLOW_INFORMATION_ENTRY dataInfo in workflow_information)
            {
                WorkflowSettingsValue workflow = new WorkflowSettingsValue();
                // A fresh item list per workflow, so two workflows never share the same index
                // items.
                subList = new List<WorkflowSettingsValue.WorkflowData>();
                workflow.WorkflowNumber = dataInfo.common.id;
                workflow.WorkflowName = dataInfo.common.workflow_name;
                workflow.OwnerName = dataInfo.common.owner_name;
                if ((dataInfo.common.owner_type != null) && (dataInfo.common.owner_type.Length != 0))
                {
                    if (dataInfo.common.owner_type == WORKFLOW_INFORMATION_ENTRY.OWNER_TYPE.LOCAL_USER)
                    {
                        workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.Local;
                    }
                    else if (dataInfo.common.owner_type == WORKFLOW_INFORMATION_ENTRY.OWNER_TYPE.NETWORK_USER)
                    {
                        workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.Network;
                    }
                    else
                    {
                        workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.NotSet;
                    }
                }
                else
                {
                    workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.NotSet;
                }

                if ((dataInfo.common.published_setting != null) && (dataInfo.common.published_setting.Length != 0))
                {
                    if (dataInfo.common.published_setting == WORKFLOW_COMMON_ENTRY.PUBLISHED_SETTING.SHARED)
                    {
                        workflow.PublicityData = WorkflowSettingsValue.Publicity.Published;
                    }
                    else
                    {
                        workflow.PublicityData = WorkflowSettingsValue.Publicity.None;
                    }
                }
                else
                {
                    workflow.PublicityData = WorkflowSettingsValue.Publicity.NotSet;
                }

                // A null workflow_settings array leaves WorkFlowList as an empty list rather than
                // null.
                if (dataInfo.job_workflow_settings.ext_send_workflow_settings.workflow_settings != null)
                {
                    foreach (WORKFLOW_SETTINGS_ENTRY dataCategory in dataInfo.job_workflow_settings.ext_send_workflow_settings.workflow_settings)
                    {
                        WorkflowSettingsValue.WorkflowData category = new WorkflowSettingsValue.WorkflowData();
                        category.sItemName = dataCategory.title;
                        category.sInstructionMessage = dataCategory.message;
                        if ((dataCategory.template_type != null) && (dataCategory.template_type.Length != 0))
                        {
                            if (dataCategory.template_type == WORKFLOW_SETTINGS_ENTRY.WORKFLOW_TEMPLATE_TYPE.TEXT)
                            {
                                // Text items: prohibit_input TEXT gives EnterComment, NUMERICAL
                                // gives EnterNumber, and null, empty or any other value gives
                                // NotSet.
                                if ((dataCategory.property.workflow_text_settings.prohibit_input == null)
                                    || (dataCategory.property.workflow_text_settings.prohibit_input.Length == 0))
                                {
                                    category.indexCategory = WorkflowSettingsValue.IndexCategory.NotSet;
                                }
                                else if (dataCategory.property.workflow_text_settings.prohibit_input == WORKFLOW_TEXT_SETTINGS_ENTRY.PROHIBIT_INPUT.TEXT)
                                {
                                    category.indexCategory = WorkflowSettingsValue.IndexCategory.EnterComment;
                                }
                                else if (dataCategory.property.workflow_text_settings.prohibit_input == WORKFLOW_TEXT_SETTINGS_ENTRY.PROHIBIT_INPUT.NUMERICAL)
                                {
                                    category.indexCategory = WorkflowSettingsValue.IndexCategory.EnterNumber;
                                }
                                else
                                {
                                    category.indexCategory = WorkflowSettingsValue.IndexCategory.NotSet;
                                }
                            }
                            else if (dataCategory.template_type == WORKFLOW_SETTINGS_ENTRY.WORKFLOW_TEMPLATE_TYPE.LIST)
                            {
                                // upper_limit decides multiple selection: unspecified gives
                                // NotSet, 1 gives Off, anything above 1 gives On, and 0 or a
                                // negative value gives Off.
                                if (dataCategory.property.workflow_list_settings.upper_limitSpecified == false)
                                {
                                    category.bMultipleSelected = WorkflowSettingsValue.OnOff.NotSet;
                                }
                                else if (dataCategory.property.workflow_list_settings.upper_limit == 1)
                                {
                                    category.bMultipleSelected = WorkflowSettingsValue.OnOff.Off;
                                }
                                else if (dataCategory.property.workflow_list_settings.upper_limit > 1)
                                {
                                    category.bMultipleSelected = WorkflowSettingsValue.OnOff.On;
                                }
                                else
                                {
                                    category.bMultipleSelected = WorkflowSettingsValue.OnOff.Off;
                                }

                                // at_least_one_item ON gives On, any other non-empty value Off,
                                // and null or empty NotSet.
                                if ((dataCategory.property.workflow_list_settings.at_least_one_item != null)
                                    && (dataCategory.property.workflow_list_settings.at_least_one_item.Length != 0))
                                {
                                    if (dataCategory.property.workflow_list_settings.at_least_one_item == WORKFLOW_LIST_SETTINGS_ENTRY.AT_LEAST_ONE_ITEM.ON)
                                    {
                                        category.bMustSelect = WorkflowSettingsValue.OnOff.On;
                                    }
                                    else
                                    {
                                        category.bMustSelect = WorkflowSettingsValue.OnOff.Off;
                                    }
                                }
                                else
                                {
                                    category.bMustSelect = WorkflowSettingsValue.OnOff.NotSet;
                                }

                                // A null item_list yields an empty items list instead of a null
                                // one.
                                items = new List<string>();
                                foreach (string dataElement in dataCategory.property.workflow_list_settings.item_list ?? new string[0])
                                {
                                    items.Add(dataElement);
                                }
                                category.itemDataList = items;
                                category.indexCategory = WorkflowSettingsValue.IndexCategory.ItemSelection;
                            }
                            else if (dataCategory.template_type == WORKFLOW_SETTINGS_ENTRY.WORKFLOW_TEMPLATE_TYPE.DATETIME)
                            {
                                category.indexCategory = WorkflowSettingsValue.IndexCategory.SettingDataAndTime;
                            }
                            else
                            {
                                category.indexCategory = WorkflowSettingsValue.IndexCategory.NotSet;
                            }
                        }
                        else
                        {
                            category.indexCategory = WorkflowSettingsValue.IndexCategory.NotSet;
                        }
                        subList.Add(category);
                    }
                }
                // Assigned for every workflow, even when no index items were found.
                workflow.WorkFlowList = subList;

                // The SMB destination fields, including the login password, are copied exactly as
                // the device sent them.
                workflow.IPAddress = dataInfo.job_workflow_settings.ext_send_workflow_settings.destination_settings.smb_settings.server_name;
                workflow.ShareFolder = dataInfo.job_workflow_settings.ext_send_workflow_settings.destination_settings.smb_settings.file_path;
                workflow.LoginUserName = dataInfo.job_workflow_settings.ext_send_workflow_settings.destination_settings.smb_settings.login_name;
                workflow.LoginPassword = dataInfo.job_workflow_settings.ext_send_workflow_settings.destination_settings.smb_settings.login_password;

                if ((dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.color_setting.color_mode != null) 
                    && (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.color_setting.color_mode.Length != 0))
                {

                    // Color mode: the six modes with local equivalents map directly; MIXED,
                    // ONE_WAY_COLOR and TWO_WAY_COLOR all become BlackAndWhite; unknown values
                    // become NotSet, and null or empty also gives NotSet.
                    switch (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.color_setting.color_mode)
                    {
                        case SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.FULL_COLOR:
                            workflow.ImageModeData = WorkflowSettingsValue.ImageMode.FullColor;
                            break;
                        case SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.GRAYSCALE:
                            workflow.ImageModeData = WorkflowSettingsValue.ImageMode.GrayScale;
                            break;
                        case SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.BLACK_AND_WHITE:
                            workflow.ImageModeData = WorkflowSettingsValue.ImageMode.BlackAndWhite;
                            break;
                        case SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.AUTO_COLOR:
                            workflow.ImageModeData = WorkflowSettingsValue.ImageMode.Auto;
                            break;
                        case SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.AUTO_COLOR_BLACK_AND_WHITE:
                            workflow.ImageModeData = WorkflowSettingsValue.ImageMode.AutoBlackAndWhite;
                            break;
                        case SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.AUTO_COLOR_GRAYSCALE:
                            workflow.ImageModeData = WorkflowSettingsValue.ImageMode.AutoGrayScale;
                            break;
                        case SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.MIXED:
                            workflow.ImageModeData = WorkflowSettingsValue.ImageMode.BlackAndWhite;
                            break;
                        case SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.ONE_WAY_COLOR:
                            workflow.ImageModeData = WorkflowSettingsValue.ImageMode.BlackAndWhite;
                            break;
                        case SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.TWO_WAY_COLOR:
                            workflow.ImageModeData = WorkflowSettingsValue.ImageMode.BlackAndWhite;
                            break;
                        default:
                            workflow.ImageModeData = WorkflowSettingsValue.ImageMode.NotSet;
                            break;
                    }
                }
                else
                {
                    workflow.ImageModeData = WorkflowSettingsValue.ImageMode.NotSet;
                }

                // commonSettings gathers resolution, file separation, file name and continuous
                // scan before being stored on the workflow.
                WorkflowSettingsValue.CommonSettings commonSettings = new WorkflowSettingsValue.CommonSettings();
                if (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.image_setting.scan_resolution != null)
                {

                    if (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.image_setting.scan_resolution.Length != 0)
                    {

                        // Resolutions map one to one except 1200X1200 and FIT_600, which both
                        // become Resolution300X300; null, empty or unknown values give NotSet.
                        switch (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.image_setting.scan_resolution)
                        {
                            case SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._200X100:
                                commonSettings.resolution = WorkflowSettingsValue.Resolution.Resolution200X100;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._200X200:
                                commonSettings.resolution = WorkflowSettingsValue.Resolution.Resolution200X200;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._200X400:
                                commonSettings.resolution = WorkflowSettingsValue.Resolution.Resolution200X400;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._300X300:
                                commonSettings.resolution = WorkflowSettingsValue.Resolution.Resolution300X300;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._400X400:
                                commonSettings.resolution = WorkflowSettingsValue.Resolution.Resolution400X400;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._600X600:
                                commonSettings.resolution = WorkflowSettingsValue.Resolution.Resolution600X600;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._1200X1200:
                                commonSettings.resolution = WorkflowSettingsValue.Resolution.Resolution300X300;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._FIT_600:
                                commonSettings.resolution = WorkflowSettingsValue.Resolution.Resolution300X300;
                                break;
                            default:
                                commonSettings.resolution = WorkflowSettingsValue.Resolution.NotSet;
                                break;
                        }
                    }
                    else
                    {
                        commonSettings.resolution = WorkflowSettingsValue.Resolution.NotSet;
                    }
                }
                else
                {
                    commonSettings.resolution = WorkflowSettingsValue.Resolution.NotSet;
                }


                // OFF gives Off, EACH_PAGE gives On, any other value and null or empty give
                // NotSet.
                if (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.file_separation != null
                    && dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.file_separation.Length != 0)
                {

                    switch (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.file_separation)
                    {
                        case SCAN_SETTING_ENTRY.FILE_SEPARATION.OFF:
                            commonSettings.bOutputPerPage = WorkflowSettingsValue.OnOff.Off;
                            break;
                        case SCAN_SETTING_ENTRY.FILE_SEPARATION.EACH_PAGE:
                            commonSettings.bOutputPerPage = WorkflowSettingsValue.OnOff.On;
                            break;
                        default:
                            commonSettings.bOutputPerPage = WorkflowSettingsValue.OnOff.NotSet;
                            break;
                    }
                }
                else
                {
                    commonSettings.bOutputPerPage = WorkflowSettingsValue.OnOff.NotSet;
                }

                // Job names written by GetSoapDatafromWorkflowData start with "@SET@"; the
                // 5-character prefix (nSheetExtHeaderLen) is stripped, so "@SET@Invoice" yields
                // "Invoice", while names without it pass through whole.
                if (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.job_name.job_name.StartsWith("@SET@"))
                {
                    StringBuilder sbJobName = new StringBuilder(dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.job_name.job_name);
                    sbJobName.Remove(0, nSheetExtHeaderLen);
                    commonSettings.sFileName = sbJobName.ToString();
                }
                else
                {
                    commonSettings.sFileName = dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.job_name.job_name;
                }


                // OFF and APPLICATION both give Off, ON gives On, anything else and null or empty
                // give NotSet.
                if (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.continuous_scan.mode != null
                    && dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.continuous_scan.mode.Length != 0)
                {
                    switch (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.continuous_scan.mode)
                    {
                        case CONTINUOUS_SCAN_ENTRY.MODE.OFF:
                            commonSettings.bContinueScan = WorkflowSettingsValue.OnOff.Off;
                            break;
                        case CONTINUOUS_SCAN_ENTRY.MODE.ON:
                            commonSettings.bContinueScan = WorkflowSettingsValue.OnOff.On;
                            break;
                        case CONTINUOUS_SCAN_ENTRY.MODE.APPLICATION:
                            commonSettings.bContinueScan = WorkflowSettingsValue.OnOff.Off;
                            break;
                        default:
                            commonSettings.bContinueScan = WorkflowSettingsValue.OnOff.NotSet;
                            break;
                    }
                }
                else
                {
                    commonSettings.bContinueScan = WorkflowSettingsValue.OnOff.NotSet;
                }

                workflow.CommonSettingsData = commonSettings;

                // Black-and-white settings are read only for BlackAndWhite and AutoBlackAndWhite,
                // which includes the three color modes folded into BlackAndWhite above.
                WorkflowSettingsValue.BlackAndWhite BWImageData = new WorkflowSettingsValue.BlackAndWhite();

                if (workflow.ImageModeData == WorkflowSettingsValue.ImageMode.BlackAndWhite ||
                    workflow.ImageModeData == WorkflowSettingsValue.ImageMode.AutoBlackAndWhite)
                {
                    if (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.file_setting.file_format != null
                        && dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.file_setting.file_format.Length != 0)
                    {
                        // Only TIFF and PDF are recognised for black and white; e.g. a JPEG format
                        // on a black-and-white workflow reads back as NotSet.
                        switch (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.file_setting.file_format)
                        {
                            case FILE_SETTING_ENTRY.FILE_FORMAT.TIFF:
                                BWImageData.fileType = WorkflowSettingsValue.FileType.TIFF;
                                break;
                            case FILE_SETTING_ENTRY.FILE_FORMAT.PDF:
                                BWImageData.fileType = WorkflowSettingsValue.FileType.PDF;
                                break;
                            default:
                                BWImageData.fileType = WorkflowSettingsValue.FileType.NotSet;
                                break;
                        }
                    }
                    else
                    {
                        BWImageData.fileType = WorkflowSettingsValue.FileType.NotSet;
                    }

                    // Original image: FOR_OCR, PHOTO, TEXT and TEXT_AND_PHOTO map directly;
                    // CUSTOM, MAP, PRINT_DOCUMENT and PRINT_PHOTO become TEXT_AND_PHOTO; unknown
                    // values give NotSet.
                    if (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.image_setting.original_image != null
                        && dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.image_setting.original_image.Length != 0)
                    {
                        switch (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.image_setting.original_image)
                        {
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.FOR_OCR:
                                BWImageData.originalImage = WorkflowSettingsValue.OriginalImage.FOR_OCR;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.PHOTO:
                                BWImageData.originalImage = WorkflowSettingsValue.OriginalImage.PHOTO;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.TEXT:
                                BWImageData.originalImage = WorkflowSettingsValue.OriginalImage.TEXT;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.TEXT_AND_PHOTO:
                                BWImageData.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.CUSTOM:
                                BWImageData.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.MAP:
                                BWImageData.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.PRINT_DOCUMENT:
                                BWImageData.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.PRINT_PHOTO:
                                BWImageData.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                                break;
                            default:
                                BWImageData.originalImage = WorkflowSettingsValue.OriginalImage.NotSet;
                                break;
                        }
                    }
                    else
                    {
                        BWImageData.originalImage = WorkflowSettingsValue.OriginalImage.NotSet;
                    }
                }
                else
                {
                    BWImageData.fileType = WorkflowSettingsValue.FileType.NotSet;
                    BWImageData.originalImage = WorkflowSettingsValue.OriginalImage.NotSet;
                }
                // BlackAndWhiteData is assigned in every case, with NotSet fields when the
                // workflow is a color or grayscale one.
                workflow.BlackAndWhiteData = BWImageData;

                WorkflowSettingsValue.ColorGrayscale CGColorImageData = new WorkflowSettingsValue.ColorGrayscale();
                // Color and grayscale settings are read only for modes other than the two
                // black-and-white ones, NotSet included.
                if (workflow.ImageModeData != WorkflowSettingsValue.ImageMode.BlackAndWhite &&
                    workflow.ImageModeData != WorkflowSettingsValue.ImageMode.AutoBlackAndWhite)
                {

                    // Four formats are recognised here: HIGH_COMPRESSION_PDF, JPEG, PDF and TIFF;
                    // others and null or empty give NotSet.
                    if (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.file_setting.file_format != null
                        && dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.file_setting.file_format.Length != 0)
                    {
                        switch (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.file_setting.file_format)
                        {
                            case FILE_SETTING_ENTRY.FILE_FORMAT.HIGH_COMPRESSION_PDF:
                                CGColorImageData.fileType = WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF;
                                break;
                            case FILE_SETTING_ENTRY.FILE_FORMAT.JPEG:
                                CGColorImageData.fileType = WorkflowSettingsValue.FileType.JPEG;
                                break;
                            case FILE_SETTING_ENTRY.FILE_FORMAT.PDF:
                                CGColorImageData.fileType = WorkflowSettingsValue.FileType.PDF;
                                break;
                            case FILE_SETTING_ENTRY.FILE_FORMAT.TIFF:
                                CGColorImageData.fileType = WorkflowSettingsValue.FileType.TIFF;
                                break;
                            default:
                                CGColorImageData.fileType = WorkflowSettingsValue.FileType.NotSet;
                                break;
                        }
                    }
                    else
                    {
                        CGColorImageData.fileType = WorkflowSettingsValue.FileType.NotSet;
                    }

                    // JPEG quality levels POSITIVE_1 to POSITIVE_5 map by name; unknown or absent
                    // values give NotSet.
                    if (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.
                        file_setting.jpeg_image_compression_quality != null
                        && dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.
                        file_setting.jpeg_image_compression_quality.Length != 0)
                    {
                        switch (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.
                            file_setting.jpeg_image_compression_quality)
                        {
                            case FILE_SETTING_ENTRY.JPEG_IMAGE_COMPRESSION_QUALITY.POSITIVE_1:
                                CGColorImageData.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_1;
                                break;
                            case FILE_SETTING_ENTRY.JPEG_IMAGE_COMPRESSION_QUALITY.POSITIVE_2:
                                CGColorImageData.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_2;
                                break;
                            case FILE_SETTING_ENTRY.JPEG_IMAGE_COMPRESSION_QUALITY.POSITIVE_3:
                                CGColorImageData.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_3;
                                break;
                            case FILE_SETTING_ENTRY.JPEG_IMAGE_COMPRESSION_QUALITY.POSITIVE_4:
                                CGColorImageData.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_4;
                                break;
                            case FILE_SETTING_ENTRY.JPEG_IMAGE_COMPRESSION_QUALITY.POSITIVE_5:
                                CGColorImageData.jpegImage = WorkflowSettingsValue.JpegImage.POSITIVE_5;
                                break;
                            default:
                                CGColorImageData.jpegImage = WorkflowSettingsValue.JpegImage.NotSet;
                                break;
                        }
                    }
                    else
                    {
                        CGColorImageData.jpegImage = WorkflowSettingsValue.JpegImage.NotSet;
                    }

                    if (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.
                        scan_setting.image_setting.original_image != null
                        && dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.
                        scan_setting.image_setting.original_image.Length != 0)
                    {
                        switch (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.image_setting.original_image)
                        {
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.FOR_OCR:
                                CGColorImageData.originalImage = WorkflowSettingsValue.OriginalImage.FOR_OCR;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.PHOTO:
                                CGColorImageData.originalImage = WorkflowSettingsValue.OriginalImage.PHOTO;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.TEXT:
                                CGColorImageData.originalImage = WorkflowSettingsValue.OriginalImage.TEXT;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.TEXT_AND_PHOTO:
                                CGColorImageData.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.CUSTOM:
                                CGColorImageData.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.MAP:
                                CGColorImageData.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.PRINT_DOCUMENT:
                                CGColorImageData.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                                break;
                            case SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.PRINT_PHOTO:
                                CGColorImageData.originalImage = WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO;
                                break;
                            default:
                                CGColorImageData.originalImage = WorkflowSettingsValue.OriginalImage.NotSet;
                                break;
                        }
                    }
                    else
                    {
                        CGColorImageData.originalImage = WorkflowSettingsValue.OriginalImage.NotSet;
                    }

                    // High-compression PDF quality LOW, MIDDLE and HIGH map by name; other and
                    // absent values give NotSet.
                    if (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.
                        file_setting.high_compression_pdf_quality != null
                        && dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.
                        file_setting.high_compression_pdf_quality.Length != 0)
                    {
                        switch (dataInfo.job_workflow_settings.ext_send_workflow_settings.job_settings.
                            file_setting.high_compression_pdf_quality)
                        {
                            case FILE_SETTING_ENTRY.HIGH_COMPRESSION_PDF_QUALITY.LOW_QUALITY:
                                CGColorImageData.highCompressPDF = WorkflowSettingsValue.HighCompressionPDFQuality.Low_Quality;
                                break;
                            case FILE_SETTING_ENTRY.HIGH_COMPRESSION_PDF_QUALITY.MIDDLE_QUALITY:
                                CGColorImageData.highCompressPDF = WorkflowSettingsValue.HighCompressionPDFQuality.Middle_Quality;
                                break;
                            case FILE_SETTING_ENTRY.HIGH_COMPRESSION_PDF_QUALITY.HIGH_QUALITY:
                                CGColorImageData.highCompressPDF = WorkflowSettingsValue.HighCompressionPDFQuality.High_Quality;
                                break;
                            default:
                                CGColorImageData.highCompressPDF = WorkflowSettingsValue.HighCompressionPDFQuality.NotSet;
                                break;
                        }
                    }
                    else
                    {
                        CGColorImageData.highCompressPDF = WorkflowSettingsValue.HighCompressionPDFQuality.NotSet;
                    }
                    workflow.ColorGrayscaleData = CGColorImageData;
                }
                else
                {
                    CGColorImageData.fileType = WorkflowSettingsValue.FileType.NotSet;
                    CGColorImageData.jpegImage = WorkflowSettingsValue.JpegImage.NotSet;
                    CGColorImageData.originalImage = WorkflowSettingsValue.OriginalImage.NotSet;
                }

                // Display items: null stays null, an empty array gives an empty list, and known
                // values are converted in order with unknown ones dropped; e.g. FILE_FORMAT, an
                // unknown value, SCAN_RESOLUTION yields FileFormat, ScanResolution.
                if (dataInfo.job_workflow_settings.common_workflow_settings.display_item == null)
                {
                    workflow.DisplaySheetList = null;
                }
                else if (dataInfo.job_workflow_settings.common_workflow_settings.display_item.Length == 0)
                {
                    workflow.DisplaySheetList = new List<WorkflowSettingsValue.DisplaySheet>();
                }
                else
                {
                    List<WorkflowSettingsValue.DisplaySheet> itemList = new List<WorkflowSettingsValue.DisplaySheet>();
                    foreach (string dataItems in dataInfo.job_workflow_settings.common_workflow_settings.display_item)
                    {
                        switch (dataItems)
                        {
                            case WORKFLOW_INFORMATION_ENTRY.DISPLAY_ITEM.COLOR_SELECTION:
                                itemList.Add(WorkflowSettingsValue.DisplaySheet.ColorSelection);
                                break;
                            case WORKFLOW_INFORMATION_ENTRY.DISPLAY_ITEM.CONTINUOUS_SCAN:
                                itemList.Add(WorkflowSettingsValue.DisplaySheet.ContinuousScan);
                                break;
                            case WORKFLOW_INFORMATION_ENTRY.DISPLAY_ITEM.ORIGINAL_IMAGE:
                                itemList.Add(WorkflowSettingsValue.DisplaySheet.OriginalImage);
                                break;
                            case WORKFLOW_INFORMATION_ENTRY.DISPLAY_ITEM.SCAN_RESOLUTION:
                                itemList.Add(WorkflowSettingsValue.DisplaySheet.ScanResolution);
                                break;
                            case WORKFLOW_INFORMATION_ENTRY.DISPLAY_ITEM.FILE_FORMAT:
                                itemList.Add(WorkflowSettingsValue.DisplaySheet.FileFormat);
                                break;
                            case WORKFLOW_INFORMATION_ENTRY.DISPLAY_ITEM.FILE_SEPARATION:
                                itemList.Add(WorkflowSettingsValue.DisplaySheet.FileSeparation);
                                break;
                            default:
                                break;
                        }
                    }
                    workflow.DisplaySheetList = itemList;
                }

                // The workflow password from the response becomes SharePassword, which the
                // outbound mapper sends back as the workflow password.
                workflow.SharePassword = dataInfo.password;

                // Store to class variable
                workflowList.Add(workflow);
            }
        }


        /// <summary>
        /// Change from SupportModelValue to SOAP API data format
        /// </summary>
        /// <param name="data"></param>
        /// <param name="req"></param>
        private void GetSoapDatafromWorkflowData(WorkflowSettingsValue data, ref WORKFLOW_INFORMATION_ENTRY req)
        {
            // Fills req with a complete WORKFLOW_INFORMATION_ENTRY built from data, for both add
            // and update requests. Beyond pure mapping it calls
            // ProcessOriginalSizeByAutoDetection, which asks the device for its scan-original
            // setting, so it needs a working connection and can throw SoapControllerException.
            // data.WorkFlowList and data.CommonSettingsData must be non-null, since both are read
            // directly.
            List<WORKFLOW_SETTINGS_ENTRY> settingList = new List<WORKFLOW_SETTINGS_ENTRY>();
            List<string> itemList = new List<string>();
            WORKFLOW_COMMON_ENTRY common = new WORKFLOW_COMMON_ENTRY();
            EXT_SEND_WORKFLOW_INFORMATION_ENTRY sendWorkflowInfo = new EXT_SEND_WORKFLOW_INFORMATION_ENTRY();
            JOB_WORKFLOW_INFORMATION_ENTRY jobworkflowinfo = new JOB_WORKFLOW_INFORMATION_ENTRY();
            COMMON_WORKFLOW_INFORMATION_ENTRY commonInfo = new COMMON_WORKFLOW_INFORMATION_ENTRY();

            // common_workflow_settings is linked to jobworkflowinfo before req points at it, so
            // later writes through req.job_workflow_settings reach these same objects.
            jobworkflowinfo.common_workflow_settings = commonInfo;

            req.job_workflow_settings = jobworkflowinfo;
            List<string> displayItems = new List<string>();
            // Display sheets map one to one to device display items; NotSet and unknown values are
            // dropped, and a null list sends an empty array rather than null.
            if (data.DisplaySheetList != null)
            {
                foreach (WorkflowSettingsValue.DisplaySheet dataInfo in data.DisplaySheetList)
                {
                    switch (dataInfo)
                    {
                        case WorkflowSettingsValue.DisplaySheet.ColorSelection:
                            displayItems.Add(WORKFLOW_INFORMATION_ENTRY.DISPLAY_ITEM.COLOR_SELECTION);
                            break;
                        case WorkflowSettingsValue.DisplaySheet.ContinuousScan:
                            displayItems.Add(WORKFLOW_INFORMATION_ENTRY.DISPLAY_ITEM.CONTINUOUS_SCAN);
                            break;
                        case WorkflowSettingsValue.DisplaySheet.OriginalImage:
                            displayItems.Add(WORKFLOW_INFORMATION_ENTRY.DISPLAY_ITEM.ORIGINAL_IMAGE);
                            break;
                        case WorkflowSettingsValue.DisplaySheet.ScanResolution:
                            displayItems.Add(WORKFLOW_INFORMATION_ENTRY.DISPLAY_ITEM.SCAN_RESOLUTION);
                            break;
                        case WorkflowSettingsValue.DisplaySheet.FileFormat:
                            displayItems.Add(WORKFLOW_INFORMATION_ENTRY.DISPLAY_ITEM.FILE_FORMAT);
                            break;
                        case WorkflowSettingsValue.DisplaySheet.FileSeparation:
                            displayItems.Add(WORKFLOW_INFORMATION_ENTRY.DISPLAY_ITEM.FILE_SEPARATION);
                            break;
                        case WorkflowSettingsValue.DisplaySheet.NotSet:
                        default:
                            break;
                    }
                }
            }
            jobworkflowinfo.common_workflow_settings.display_item = displayItems.ToArray();

            req.common = common;
            // An id is marked present only when positive: WorkflowNumber 12 sends id 12, while 0
            // or a negative number sends no id.
            req.common.id = data.WorkflowNumber;
            if (data.WorkflowNumber > 0)
            {
                req.common.idSpecified = true;
            }
            else
            {
                req.common.idSpecified = false;
            }

            // Every workflow written here is an EXT_SEND job, matching the filter GetWorkflowList
            // applies when reading.
            req.common.job_type = WORKFLOW_COMMON_ENTRY.JOB_TYPE.EXT_SEND;
            req.common.workflow_name = data.WorkflowName;
            if (data.OwnerName == null)
            {
                req.common.owner_name = null;
            }
            else {
                req.common.owner_name = data.OwnerName;
            }
            // NotSet and unknown owner types send null; Local and Network send LOCAL_USER and
            // NETWORK_USER.
            switch(data.OwnerTypeData)
            {
                case WorkflowSettingsValue.OwnerType.NotSet:
                    req.common.owner_type = null;
                    break;
                case WorkflowSettingsValue.OwnerType.Local:
                    req.common.owner_type = WORKFLOW_INFORMATION_ENTRY.OWNER_TYPE.LOCAL_USER;
                    break;
                case WorkflowSettingsValue.OwnerType.Network:
                    req.common.owner_type = WORKFLOW_INFORMATION_ENTRY.OWNER_TYPE.NETWORK_USER;
                    break;
                default:
                    req.common.owner_type = null;
                    break;
            }
            // None is sent as PRIVATE and Published as SHARED; NotSet and unknown values send
            // null.
            switch(data.PublicityData)
            {
                case WorkflowSettingsValue.Publicity.NotSet:
                    req.common.published_setting = null;
                    break;
                case WorkflowSettingsValue.Publicity.None:
                    req.common.published_setting = WORKFLOW_COMMON_ENTRY.PUBLISHED_SETTING.PRIVATE;
                    break;
                case WorkflowSettingsValue.Publicity.Published:
                    req.common.published_setting = WORKFLOW_COMMON_ENTRY.PUBLISHED_SETTING.SHARED;
                    break;
                default:
                    req.common.published_setting = null;
                    break;
            }

            // A null or empty share password is sent as an empty string, not null;
            // UpdateWorkflowData may later replace it with null.
            if (data.SharePassword != null && data.SharePassword.Length != 0)
            {
                req.password = data.SharePassword;
            }
            else 
            {
                req.password = string.Empty;
            }

            // These holders are reassigned for each index item; listSetting is only created for
            // list items.
            WORKFLOW_SETTINGS_ENTRY wf_settings;
            PROPERTY_ENTRY property;
            WORKFLOW_TEXT_SETTINGS_ENTRY textSetting;
            WORKFLOW_LIST_SETTINGS_ENTRY listSetting;

            // Each index item becomes one WORKFLOW_SETTINGS_ENTRY in the same order, carrying its
            // title and message.
            foreach (WorkflowSettingsValue.WorkflowData workFlowData in data.WorkFlowList)
            {
                wf_settings = new WORKFLOW_SETTINGS_ENTRY();
                property = new PROPERTY_ENTRY();
                textSetting = new WORKFLOW_TEXT_SETTINGS_ENTRY();
                // Text items always go single-line, and EnterComment and EnterNumber differ only
                // in prohibit_input. SettingDataAndTime sends the DATETIME type with no property,
                // and NotSet or unknown sends no template type.
                switch (workFlowData.indexCategory)
                {
                    case WorkflowSettingsValue.IndexCategory.NotSet:
                        wf_settings.template_type = null;
                        break;
                    case WorkflowSettingsValue.IndexCategory.EnterComment:
                        wf_settings.template_type = WORKFLOW_SETTINGS_ENTRY.WORKFLOW_TEMPLATE_TYPE.TEXT;
                        textSetting.prohibit_input = WORKFLOW_TEXT_SETTINGS_ENTRY.PROHIBIT_INPUT.TEXT;
                        textSetting.multi_line = WORKFLOW_TEXT_SETTINGS_ENTRY.MULTI_LINE.OFF;
                        property.workflow_text_settings = textSetting;
                        wf_settings.property = property;
                        break;
                    case WorkflowSettingsValue.IndexCategory.EnterNumber:
                        wf_settings.template_type = WORKFLOW_SETTINGS_ENTRY.WORKFLOW_TEMPLATE_TYPE.TEXT;
                        textSetting.prohibit_input = WORKFLOW_TEXT_SETTINGS_ENTRY.PROHIBIT_INPUT.NUMERICAL;
                        textSetting.multi_line = WORKFLOW_TEXT_SETTINGS_ENTRY.MULTI_LINE.OFF;
                        property.workflow_text_settings = textSetting;
                        wf_settings.property = property;
                        break;
                    case WorkflowSettingsValue.IndexCategory.ItemSelection:
                        wf_settings.template_type = WORKFLOW_SETTINGS_ENTRY.WORKFLOW_TEMPLATE_TYPE.LIST;
                        listSetting = new WORKFLOW_LIST_SETTINGS_ENTRY();

                        // Multiple selection sets upper_limit to the number of items, e.g. four
                        // items give 4; with no items there is nothing to count and the limit goes
                        // unspecified. Off gives limit 1; NotSet leaves it unspecified.
                        if (workFlowData.bMultipleSelected == WorkflowSettingsValue.OnOff.On)
                        {
                            if (workFlowData.itemDataList != null && workFlowData.itemDataList.Count > 0) 
                            {
                                listSetting.upper_limit = workFlowData.itemDataList.Count;
                                listSetting.upper_limitSpecified = true;
                            }
                            else
                            {
                                listSetting.upper_limitSpecified = false;
                                logger.Debug("SESoapController GetSoapDatafromWorkflowData(): can't set allow multi select, becase itemDataList is not available");
                            }
                        }
                        else if (workFlowData.bMultipleSelected == WorkflowSettingsValue.OnOff.Off)
                        {
                            listSetting.upper_limit = 1;
                            listSetting.upper_limitSpecified = true;
                        }
                        else
                        {
                            listSetting.upper_limitSpecified = false;
                        }

                        // bMustSelect On and Off map to ON and OFF; NotSet and unknown values send
                        // null.
                        if (workFlowData.bMustSelect == WorkflowSettingsValue.OnOff.On)
                        {
                            listSetting.at_least_one_item = WORKFLOW_LIST_SETTINGS_ENTRY.AT_LEAST_ONE_ITEM.ON;
                        }
                        else if (workFlowData.bMustSelect == WorkflowSettingsValue.OnOff.Off)
                        {
                            listSetting.at_least_one_item = WORKFLOW_LIST_SETTINGS_ENTRY.AT_LEAST_ONE_ITEM.OFF;
                        }
                        else
                        {
                            listSetting.at_least_one_item = null;
                        }

                        // Items are gathered in the shared itemList and it is cleared after
                        // copying to an array, so each list item sends only its own entries; a
                        // null itemDataList sends an empty array.
                        foreach (string dataItems in workFlowData.itemDataList ?? new List<string>())
                        {
                            itemList.Add(dataItems);
                        }
                        listSetting.item_list = itemList.ToArray();
                        itemList.Clear();

                        property.workflow_list_settings = listSetting;
                        wf_settings.property = property;
                        break;
                    case WorkflowSettingsValue.IndexCategory.SettingDataAndTime:

                        wf_settings.template_type = WORKFLOW_SETTINGS_ENTRY.WORKFLOW_TEMPLATE_TYPE.DATETIME;
                        break;
                    default:
                        wf_settings.template_type = null;
                        break;
                }

                wf_settings.title = workFlowData.sItemName;
                wf_settings.message = workFlowData.sInstructionMessage;

                settingList.Add(wf_settings);
            }
            sendWorkflowInfo.workflow_settings = settingList.ToArray();

            // One destination entry holds the SMB server, folder, login name and login password.
            DESTINATION_ENTRY destinationentry = new DESTINATION_ENTRY();
            JOB_CHILD_ELEMENT_SMB_ENTRY smbSetting = new JOB_CHILD_ELEMENT_SMB_ENTRY();
            destinationentry.smb_settings = smbSetting;

            destinationentry.smb_settings.server_name = data.IPAddress;
            destinationentry.smb_settings.file_path = data.ShareFolder;
            destinationentry.smb_settings.login_name = data.LoginUserName;
            destinationentry.smb_settings.login_password = data.LoginPassword;

            sendWorkflowInfo.destination_settings = destinationentry;

            // The same destination object is also set as the metadata destination, so both
            // settings refer to one SMB entry.
            req.job_workflow_settings.common_workflow_settings.metadata_destination_settings = destinationentry;

            PANEL_PROGRAM_JOB_SETTING_ENTRY jobSetting = new PANEL_PROGRAM_JOB_SETTING_ENTRY();
            JOB_NAME_ENTRY jobName = new JOB_NAME_ENTRY();
            SCAN_SETTING_ENTRY scanSetting = new SCAN_SETTING_ENTRY();
            CONTINUOUS_SCAN_ENTRY continuousScan = new CONTINUOUS_SCAN_ENTRY();
            IMAGE_SETTING_ENTRY imageScan = new IMAGE_SETTING_ENTRY();
            SCAN_COLOR_SETTING_ENTRY colorScan = new SCAN_COLOR_SETTING_ENTRY();
            FILE_SETTING_ENTRY fileSetting = new FILE_SETTING_ENTRY();

            // job_name and file_setting are linked now; scan_setting is attached to jobSetting
            // only at the end.
            jobSetting.job_name = jobName;
            jobSetting.file_setting = fileSetting;
            scanSetting.continuous_scan = continuousScan;
            scanSetting.color_setting = colorScan;
            scanSetting.image_setting = imageScan;

            // Local image modes map one to one back to device color modes; NotSet and unknown send
            // null.
            switch (data.ImageModeData)
            {
                case WorkflowSettingsValue.ImageMode.NotSet:
                    scanSetting.color_setting.color_mode = null;
                    break;
                case WorkflowSettingsValue.ImageMode.Auto:
                    scanSetting.color_setting.color_mode = SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.AUTO_COLOR;
                    break;
                case WorkflowSettingsValue.ImageMode.AutoBlackAndWhite:
                    scanSetting.color_setting.color_mode = SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.AUTO_COLOR_BLACK_AND_WHITE;
                    break;
                case WorkflowSettingsValue.ImageMode.AutoGrayScale:
                    scanSetting.color_setting.color_mode = SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.AUTO_COLOR_GRAYSCALE;
                    break;
                case WorkflowSettingsValue.ImageMode.BlackAndWhite:
                    scanSetting.color_setting.color_mode = SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.BLACK_AND_WHITE;
                    break;
                case WorkflowSettingsValue.ImageMode.FullColor:
                    scanSetting.color_setting.color_mode = SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.FULL_COLOR;
                    break;
                case WorkflowSettingsValue.ImageMode.GrayScale:
                    scanSetting.color_setting.color_mode = SCAN_COLOR_SETTING_ENTRY.COLOR_MODE.GRAYSCALE;
                    break;
                default:
                    scanSetting.color_setting.color_mode = null;
                    break;
            }

            // The six local resolutions map back one to one; NotSet and unknown send null.
            switch (data.CommonSettingsData.resolution)
            {
                case WorkflowSettingsValue.Resolution.NotSet:
                    scanSetting.image_setting.scan_resolution = null;
                    break;
                case WorkflowSettingsValue.Resolution.Resolution200X100:
                    scanSetting.image_setting.scan_resolution = SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._200X100;
                    break;
                case WorkflowSettingsValue.Resolution.Resolution200X200:
                    scanSetting.image_setting.scan_resolution = SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._200X200;
                    break;
                case WorkflowSettingsValue.Resolution.Resolution200X400:
                    scanSetting.image_setting.scan_resolution = SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._200X400;
                    break;
                case WorkflowSettingsValue.Resolution.Resolution300X300:
                    scanSetting.image_setting.scan_resolution = SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._300X300;
                    break;
                case WorkflowSettingsValue.Resolution.Resolution400X400:
                    scanSetting.image_setting.scan_resolution = SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._400X400;
                    break;
                case WorkflowSettingsValue.Resolution.Resolution600X600:
                    scanSetting.image_setting.scan_resolution = SCAN_IMAGE_SETTING_ENTRY.SCAN_RESOLUTION._600X600;
                    break;
                default:
                    scanSetting.image_setting.scan_resolution = null;
                    break;
            }

            // On sends EACH_PAGE, Off sends OFF, NotSet and unknown values send null.
            if (data.CommonSettingsData.bOutputPerPage == WorkflowSettingsValue.OnOff.NotSet)
            {
                scanSetting.file_separation = null;
            }
            else if (data.CommonSettingsData.bOutputPerPage == WorkflowSettingsValue.OnOff.On)
            {
                scanSetting.file_separation = SCAN_SETTING_ENTRY.FILE_SEPARATION.EACH_PAGE;
            }
            else if (data.CommonSettingsData.bOutputPerPage == WorkflowSettingsValue.OnOff.Off)
            {
                scanSetting.file_separation = SCAN_SETTING_ENTRY.FILE_SEPARATION.OFF;
            }
            else
            {
                scanSetting.file_separation = null;
            }

            // The "@SET@" prefix is always added to the file name, e.g. "Invoice" becomes
            // "@SET@Invoice"; the detail mapper strips those 5 characters when reading it back.
            jobSetting.job_name.job_name = "@SET@" + data.CommonSettingsData.sFileName;
            
            //[Valid] for workflow after DN5, [Invalid] for workflow versions earlier than DN5
            jobSetting.job_name.additional_information = JOB_NAME_ENTRY.ADDITIONAL_INFORMATION.JOB_NUMBER_AND_DATE_TIME;

            // NotSet removes the continuous scan element altogether; On and Off set its mode.
            if (data.CommonSettingsData.bContinueScan == WorkflowSettingsValue.OnOff.NotSet)
            {
                scanSetting.continuous_scan = null;
            }
            else if (data.CommonSettingsData.bContinueScan == WorkflowSettingsValue.OnOff.On)
            {
                scanSetting.continuous_scan.mode = CONTINUOUS_SCAN_ENTRY.MODE.ON;
            }
            else if (data.CommonSettingsData.bContinueScan == WorkflowSettingsValue.OnOff.Off)
            {
                scanSetting.continuous_scan.mode = CONTINUOUS_SCAN_ENTRY.MODE.OFF;
            }
            else
            {
                scanSetting.continuous_scan.mode = null;
            }

            // Runs after the other scan settings are set, and adds an original_size element only
            // when the device does not auto-detect original size.
            ProcessOriginalSizeByAutoDetection(ref scanSetting);

            // Black-and-white modes take file format and original image from BlackAndWhiteData;
            // every other mode, NotSet included, uses ColorGrayscaleData.
            if (data.ImageModeData == WorkflowSettingsValue.ImageMode.AutoBlackAndWhite ||
                data.ImageModeData == WorkflowSettingsValue.ImageMode.BlackAndWhite)
            {
                switch (data.BlackAndWhiteData.fileType)
                {
                    case WorkflowSettingsValue.FileType.NotSet:
                        jobSetting.file_setting.file_format = null;
                        break;
                    case WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF:
                        jobSetting.file_setting.file_format = FILE_SETTING_ENTRY.FILE_FORMAT.HIGH_COMPRESSION_PDF;
                        break;
                    case WorkflowSettingsValue.FileType.JPEG:
                        jobSetting.file_setting.file_format = FILE_SETTING_ENTRY.FILE_FORMAT.JPEG;
                        break;
                    case WorkflowSettingsValue.FileType.PDF:
                        jobSetting.file_setting.file_format = FILE_SETTING_ENTRY.FILE_FORMAT.PDF;
                        break;
                    case WorkflowSettingsValue.FileType.TIFF:
                        jobSetting.file_setting.file_format = FILE_SETTING_ENTRY.FILE_FORMAT.TIFF;
                        break;
                    // An unknown file type falls back to JPEG, whereas NotSet sends null.
                    default:
                        jobSetting.file_setting.file_format = FILE_SETTING_ENTRY.FILE_FORMAT.JPEG;
                        break;
                }

                switch (data.BlackAndWhiteData.originalImage)
                {
                    case WorkflowSettingsValue.OriginalImage.NotSet:
                        scanSetting.image_setting.original_image = null;
                        break;
                    case WorkflowSettingsValue.OriginalImage.FOR_OCR:
                        scanSetting.image_setting.original_image = SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.FOR_OCR;
                        break;
                    case WorkflowSettingsValue.OriginalImage.PHOTO:
                        scanSetting.image_setting.original_image = SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.PHOTO;
                        break;
                    case WorkflowSettingsValue.OriginalImage.TEXT:
                        scanSetting.image_setting.original_image = SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.TEXT;
                        break;
                    case WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO:
                        scanSetting.image_setting.original_image = SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.TEXT_AND_PHOTO;
                        break;
                    default:
                        scanSetting.image_setting.original_image = null;
                        break;
                }
            }
            else
            {
                switch (data.ColorGrayscaleData.fileType)
                {
                    case WorkflowSettingsValue.FileType.NotSet:
                        jobSetting.file_setting.file_format = null;
                        break;
                    case WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF:
                        jobSetting.file_setting.file_format = FILE_SETTING_ENTRY.FILE_FORMAT.HIGH_COMPRESSION_PDF;
                        break;
                    case WorkflowSettingsValue.FileType.JPEG:
                        jobSetting.file_setting.file_format = FILE_SETTING_ENTRY.FILE_FORMAT.JPEG;
                        break;
                    case WorkflowSettingsValue.FileType.PDF:
                        jobSetting.file_setting.file_format = FILE_SETTING_ENTRY.FILE_FORMAT.PDF;
                        break;
                    case WorkflowSettingsValue.FileType.TIFF:
                        jobSetting.file_setting.file_format = FILE_SETTING_ENTRY.FILE_FORMAT.TIFF;
                        break;
                    default:
                        jobSetting.file_setting.file_format = FILE_SETTING_ENTRY.FILE_FORMAT.JPEG;
                        break;
                }

                // JPEG quality is sent only when the file type is not high-compression PDF, and
                // high-compression quality only when it is; e.g. a JPEG workflow with High_Quality
                // set sends no PDF quality.
                if (data.ColorGrayscaleData.fileType != WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF)
                {
                    switch (data.ColorGrayscaleData.jpegImage)
                    {
                        case WorkflowSettingsValue.JpegImage.NotSet:
                            jobSetting.file_setting.jpeg_image_compression_quality = null;
                            break;
                        case WorkflowSettingsValue.JpegImage.POSITIVE_1:
                            jobSetting.file_setting.jpeg_image_compression_quality = FILE_SETTING_ENTRY.JPEG_IMAGE_COMPRESSION_QUALITY.POSITIVE_1;
                            break;
                        case WorkflowSettingsValue.JpegImage.POSITIVE_2:
                            jobSetting.file_setting.jpeg_image_compression_quality = FILE_SETTING_ENTRY.JPEG_IMAGE_COMPRESSION_QUALITY.POSITIVE_2;
                            break;
                        case WorkflowSettingsValue.JpegImage.POSITIVE_3:
                            jobSetting.file_setting.jpeg_image_compression_quality = FILE_SETTING_ENTRY.JPEG_IMAGE_COMPRESSION_QUALITY.POSITIVE_3;
                            break;
                        case WorkflowSettingsValue.JpegImage.POSITIVE_4:
                            jobSetting.file_setting.jpeg_image_compression_quality = FILE_SETTING_ENTRY.JPEG_IMAGE_COMPRESSION_QUALITY.POSITIVE_4;
                            break;
                        case WorkflowSettingsValue.JpegImage.POSITIVE_5:
                            jobSetting.file_setting.jpeg_image_compression_quality = FILE_SETTING_ENTRY.JPEG_IMAGE_COMPRESSION_QUALITY.POSITIVE_5;
                            break;
                        default:
                            jobSetting.file_setting.jpeg_image_compression_quality = null;
                            break;
                    }
                }

                if (data.ColorGrayscaleData.fileType == WorkflowSettingsValue.FileType.HIGHCOMPRESSEDPDF)
                {
                    switch (data.ColorGrayscaleData.highCompressPDF)
                    {
                        case WorkflowSettingsValue.HighCompressionPDFQuality.NotSet:
                            jobSetting.file_setting.high_compression_pdf_quality = null;
                            break;
                        case WorkflowSettingsValue.HighCompressionPDFQuality.High_Quality:
                            jobSetting.file_setting.high_compression_pdf_quality = FILE_SETTING_ENTRY.HIGH_COMPRESSION_PDF_QUALITY.HIGH_QUALITY;
                            break;
                        case WorkflowSettingsValue.HighCompressionPDFQuality.Middle_Quality:
                            jobSetting.file_setting.high_compression_pdf_quality = FILE_SETTING_ENTRY.HIGH_COMPRESSION_PDF_QUALITY.MIDDLE_QUALITY;
                            break;
                        case WorkflowSettingsValue.HighCompressionPDFQuality.Low_Quality:
                            jobSetting.file_setting.high_compression_pdf_quality = FILE_SETTING_ENTRY.HIGH_COMPRESSION_PDF_QUALITY.LOW_QUALITY;
                            break;
                        default:
                            jobSetting.file_setting.high_compression_pdf_quality = null;
                            break;
                    }
                }

                // The four local original-image values map back one to one; NotSet and unknown
                // send null.
                switch (data.ColorGrayscaleData.originalImage)
                {
                    case WorkflowSettingsValue.OriginalImage.NotSet:
                        scanSetting.image_setting.original_image = null;
                        break;
                    case WorkflowSettingsValue.OriginalImage.FOR_OCR:
                        scanSetting.image_setting.original_image = SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.FOR_OCR;
                        break;
                    case WorkflowSettingsValue.OriginalImage.PHOTO:
                        scanSetting.image_setting.original_image = SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.PHOTO;
                        break;
                    case WorkflowSettingsValue.OriginalImage.TEXT:
                        scanSetting.image_setting.original_image = SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.TEXT;
                        break;
                    case WorkflowSettingsValue.OriginalImage.TEXT_AND_PHOTO:
                        scanSetting.image_setting.original_image = SCAN_IMAGE_SETTING_ENTRY.ORIGINAL_IMAGE.TEXT_AND_PHOTO;
                        break;
                    default:
                        scanSetting.image_setting.original_image = null;
                        break;
                }
            }
            // The scan settings and job settings are attached last, after
            // ProcessOriginalSizeByAutoDetection may have added original_size.
            jobSetting.scan_setting = scanSetting;
            sendWorkflowInfo.job_settings = jobSetting;
            req.job_workflow_settings.ext_send_workflow_settings = sendWorkflowInfo;
        }

        /// <summary>
        /// Change from SupportModelValue to SOAP API data format
        /// (for Update Process && MFPv3.5 or later)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="sOriginalPassword"></param>
        /// <param name="sendingInformation"></param>
       private void GetSoapDatafromWorkflowDataForUpdate(WorkflowSettingsValue data,string sOriginalPassword,ref WORKFLOW_UPDATE_INFORMATION_ENTRY sendingInformation)
        {
            // Wraps the full conversion with an identification entry for the update: the id comes
            // from data.WorkflowNumber and the password from sOriginalPassword, or an empty string
            // when that is null or empty.
            WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY blockInfo = new WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY();

            blockInfo.id = data.WorkflowNumber;

            // Set password
            if (sOriginalPassword != null && sOriginalPassword.Length != 0)
            {
                blockInfo.password = sOriginalPassword;
            }
            else
            {
                blockInfo.password = string.Empty;
            }
            sendingInformation.identification = blockInfo;

            WORKFLOW_INFORMATION_ENTRY dataInformation = new WORKFLOW_INFORMATION_ENTRY();
            // The information part is the same entry SetWorkflowData would build, including its
            // device query for original size.
            GetSoapDatafromWorkflowData(data, ref dataInformation);
            sendingInformation.information = dataInformation;
        }

        /// <summary>
        /// Processing for when device is " Auto-detect original size" for MFPv3.0 or later
        /// </summary>
        /// <param name="scanSettings"></param>
        private void ProcessOriginalSizeByAutoDetection(ref SCAN_SETTING_ENTRY scanSettings)
        {
            // When "Auto-detect original size" is disabled on the device,
            // ORIGINAL_SIZE SCAN_SETTING should be set ("SIZE_SELECT" and the device's original size).
            get_system_settingRequest get_system_settingRequest = new get_system_settingRequest();
            // Asks the device for its SCAN_ORIGINAL system setting; when auto-detect original size
            // is OFF, it reads the device's SCAN job setting and sets scanSettings.original_size
            // to the selected size in SIZE_SELECT mode. Any other detect value leaves
            // original_size unset. Non-SUCCESS results throw SoapControllerException; other
            // exceptions pass unwrapped to the calling method's catch ladder.
            get_system_settingResponse get_system_settingResponse = new get_system_settingResponse();
            SYSTEM_SETTING_ENTRY entrySystemSetting = new SYSTEM_SETTING_ENTRY();

            //Set UserToken into SOAP header
            if (UserToken.Length > 0)
            {
                // These calls go through the device client, so the token is attached to its
                // channel rather than the panel channel.
                WsseSecurity.AttachSecurityHeader(UserToken, m_DeviceClient.InnerChannel);
            }

            // Receiving parameter configuration
            get_system_settingRequest.type = "SCAN_ORIGINAL";

            // Send message
            get_system_settingResponse = m_DeviceClient.get_system_setting(get_system_settingRequest);
            if (get_system_settingResponse.result != "SUCCESS")
            {
                logger.Error("SESoapController GetSoapDatafromWorkflowData(): failed get_system_setting() result = " + get_system_settingResponse.result.ToString());
                SoapControllerException ex = new SoapControllerException();
                ex.ResultCode = get_system_settingResponse.result.ToString();
                throw ex;
            }
            string originalDetect = get_system_settingResponse.information.scan_original_setting.scan_original_dp_auto_detect_original_size;
            if (originalDetect == SCAN_ORIGINAL_SETTING_ENTRY.SCAN_ORIGINAL_DP_AUTO_DETECT_ORIGINAL_SIZE.OFF)
            {
                // Get original size from device job setting
                get_job_settingRequest request = new get_job_settingRequest();
                get_job_settingResponse response = new get_job_settingResponse();

                // Receiving parameter configuration
                request = new get_job_settingRequest();
                request.type = "SCAN";

                // Send message
                response = m_DeviceClient.get_job_setting(request);
                if (response.result != "SUCCESS")
                {
                    logger.Error("SESoapController GetSoapDatafromWorkflowData(): failed get_job_setting() result = " + response.result.ToString());
                    SoapControllerException ex = new SoapControllerException();
                    ex.ResultCode = response.result.ToString();
                    throw ex;
                }
                ORIGINAL_SIZE_SETTING_ENTRY originalSizeSetting = new ORIGINAL_SIZE_SETTING_ENTRY();
                scanSettings.original_size = originalSizeSetting;
                // The size comes straight from the device's current scan job setting.
                scanSettings.original_size.original_size = response.information.scan_setting_entry.original_size_selection;
                scanSettings.original_size.original_size_mode = ORIGINAL_SIZE_SETTING_ENTRY.ORIGINAL_SIZE_MODE.SIZE_SELECT;
            }
        }

        private string parseURI(string strEndPointAddress)
        {
            string strParsedEP = strEndPointAddress;
            if (strEndPointAddress.Contains("[["))
            {
                strParsedEP = strEndPointAddress.Replace("[[", "[");
                if (strParsedEP.Contains("]]"))
                {
                    strParsedEP = strParsedEP.Replace("]]", "]");
                }
            }
            return strParsedEP;
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// Milliseconds GetWorkflowList sleeps between PREPARING_NOW answers.
        /// </summary>
        protected const int nWaitingTime = 1000;

        private const int nSheetExtHeaderLen = 5;

        /// <summary>
        /// Holds the session token; empty until Login and read through UserToken.
        /// </summary>
        private string m_strUserToken;
        /// <summary>
        /// Built once in the constructor; the three clients point at the same endpoint and are
        /// reused for every call.
        /// </summary>
        private authentication_authorizationClient m_AuthClient;
        private panel_settingClient m_PanelClient;

        private device_settingClient m_DeviceClient;
        /// <summary>
        /// Settings copied at construction and replaceable through SetDeviceInfoData or
        /// DeviceValue.
        /// </summary>
        private DeviceSettingsValue deviceValue;
        private static readonly object lockObject = new object();
        /// <summary>
        /// Built from BaseModelName in the constructor; only its Home_Menu flag is read here.
        /// </summary>
        private SupportModels models;

        #endregion

        #region other member varivales

        /// <summary>
        /// One static logger shared by all instances.
        /// </summary>
        internal static ILog logger = LogManager.GetLogger("SELLELOR.log");

        #endregion
    }
}
