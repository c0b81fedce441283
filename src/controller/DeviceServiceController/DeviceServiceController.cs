/*
 * Declares the SOAP contract for reading the device's system settings and default job settings,
 * the XmlSerializer message classes for it, and a WCF client that forwards each call to its
 * channel. Each call sends a type string and gets back result plus an information block. Only the
 * scan-related child of that block is mapped: scan_original_setting for system settings and
 * scan_setting_entry for job settings.
 */
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Xml.Serialization;

namespace SELLELOR.Controller.DeviceServiceController
{
    /// <summary>Device setting service of the SE device.</summary>
    [ServiceContract(Namespace = "urn:sellelor:km:device_setting", ConfigurationName = "SELLELOR.Controller.DeviceServiceController.device_setting")]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface device_setting
    {
        [OperationContract(Action = "urn:sellelor:km:device_setting/get_system_setting", ReplyAction = "*")]
        get_system_settingResponse get_system_setting(get_system_settingRequest request);

        [OperationContract(Action = "urn:sellelor:km:device_setting/get_job_setting", ReplyAction = "*")]
        get_job_settingResponse get_job_setting(get_job_settingRequest request);
    }

    /// <summary>System settings of the type asked for.</summary>
    [XmlType(Namespace = "urn:sellelor:km:device_setting")]
    public class SYSTEM_SETTING_ENTRY
    {
        /// <summary>
        /// Elements other than scan_original_setting inside information have no field here, so
        /// XmlSerializer skips them when reading.
        /// </summary>
        public SCAN_ORIGINAL_SETTING_ENTRY scan_original_setting;
    }

    /// <summary>System settings for scanning originals.</summary>
    [XmlType(Namespace = "urn:sellelor:km:device_setting")]
    public class SCAN_ORIGINAL_SETTING_ENTRY
    {
        public static class SCAN_ORIGINAL_DP_AUTO_DETECT_ORIGINAL_SIZE
        {
            /// <summary>
            /// Compared or sent as the exact text "OFF"; string comparison is case-sensitive.
            /// </summary>
            public const string OFF = "OFF";
        }

        /// <summary>
        /// A plain string rather than an enum, so a value outside the named constants still
        /// deserializes.
        /// </summary>
        public string scan_original_dp_auto_detect_original_size;
    }

    /// <summary>Default job settings of the type asked for.</summary>
    [XmlType(Namespace = "urn:sellelor:km:device_setting")]
    public class JOB_SETTING_ENTRY
    {
        public SCAN_JOB_SETTING_ENTRY scan_setting_entry;
    }

    /// <summary>Default scan job settings.</summary>
    [XmlType(Namespace = "urn:sellelor:km:device_setting")]
    public class SCAN_JOB_SETTING_ENTRY
    {
        /// <summary>
        /// Also a plain string, with no named values in this class.
        /// </summary>
        public string original_size_selection;
    }

    [MessageContract(WrapperName = "get_system_setting", WrapperNamespace = "urn:sellelor:km:device_setting", IsWrapped = true)]
    public class get_system_settingRequest
    {
        /// <summary>
        /// Sent as given; this code does not restrict it to any list of values.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:device_setting", Order = 0)]
        public string type;

        public get_system_settingRequest() { }
    }

    [MessageContract(WrapperName = "get_system_settingResponse", WrapperNamespace = "urn:sellelor:km:device_setting", IsWrapped = true)]
    public class get_system_settingResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:device_setting", Order = 0)]
        public string result;
        /// <summary>
        /// Null when the reply has no information element, and scan_original_setting inside it can
        /// be null the same way.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:device_setting", Order = 1)]
        public SYSTEM_SETTING_ENTRY information;

        public get_system_settingResponse() { }
    }

    [MessageContract(WrapperName = "get_job_setting", WrapperNamespace = "urn:sellelor:km:device_setting", IsWrapped = true)]
    public class get_job_settingRequest
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:device_setting", Order = 0)]
        public string type;

        public get_job_settingRequest() { }
    }

    [MessageContract(WrapperName = "get_job_settingResponse", WrapperNamespace = "urn:sellelor:km:device_setting", IsWrapped = true)]
    public class get_job_settingResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:device_setting", Order = 0)]
        public string result;
        /// <summary>
        /// Same pattern for job settings: information and its scan_setting_entry each stay null if
        /// their elements are absent.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:device_setting", Order = 1)]
        public JOB_SETTING_ENTRY information;

        public get_job_settingResponse() { }
    }

    /// <summary>Client of the device_setting service.</summary>
    public partial class device_settingClient : ClientBase<device_setting>, device_setting
    {
        /// <summary>
        /// Binding and address come only from the caller; no endpoint configuration is read.
        /// </summary>
        public device_settingClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
            ClientCredentials.ServiceCertificate.SslCertificateAuthentication = new X509ServiceCertificateAuthentication
            {
                CertificateValidationMode = X509CertificateValidationMode.None,
                RevocationMode = X509RevocationMode.NoCheck
            };
        }

        /// <summary>
        /// Forwards to Channel without catching anything, so communication errors and SOAP fault
        /// replies reach the caller.
        /// </summary>
        public get_system_settingResponse get_system_setting(get_system_settingRequest request)
        {
            return Channel.get_system_setting(request);
        }

        /// <summary>
        /// Same forwarding as get_system_setting.
        /// </summary>
        public get_job_settingResponse get_job_setting(get_job_settingRequest request)
        {
            return Channel.get_job_setting(request);
        }
    }
}
