/*
 * Declares the SOAP contract of the device's panel service, along with its XmlSerializer types for
 * workflow and home menu data and a WCF client. The contract's operations cover workflow
 * enumeration, detail, add, update, delete, count and search, plus reading and writing the home
 * menu. Workflow data nests from WORKFLOW_INFORMATION_ENTRY through job, external-send and scan
 * settings down to single string values, and the nested static classes hold the text those strings
 * may take. Several ints carry a Specified flag so they are omitted when unset. The client
 * forwards each request to its channel, and for detail, update and delete it also offers overloads
 * that build the request from an array.
 */
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Xml.Serialization;

namespace SELLELOR.Controller.PanelServiceController
{
    /// <summary>Panel setting service of the SE device (workflows and home menu).</summary>
    [ServiceContract(Namespace = "urn:sellelor:km:panel_setting", ConfigurationName = "SELLELOR.Controller.PanelServiceController.panel_setting")]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface panel_setting
    {
        /// <summary>
        /// The three enumeration operations fit together by message shape: create takes a number
        /// and returns an enumeration string, and get_workflow_information_list and
        /// destroy_workflow_information_enumeration each take such a string.
        /// </summary>
        [OperationContract(Action = "urn:sellelor:km:panel_setting/create_workflow_information_enumeration", ReplyAction = "*")]
        create_workflow_information_enumerationResponse create_workflow_information_enumeration(create_workflow_information_enumerationRequest request);

        [OperationContract(Action = "urn:sellelor:km:panel_setting/get_workflow_information_list", ReplyAction = "*")]
        get_workflow_information_listResponse get_workflow_information_list(get_workflow_information_listRequest request);

        [OperationContract(Action = "urn:sellelor:km:panel_setting/destroy_workflow_information_enumeration", ReplyAction = "*")]
        destroy_workflow_information_enumerationResponse destroy_workflow_information_enumeration(destroy_workflow_information_enumerationRequest request);

        /// <summary>
        /// Detail, update and delete each send an array of entries, so one call can cover several
        /// workflows. Add sends a single WORKFLOW_INFORMATION_ENTRY and returns at most one id.
        /// </summary>
        [OperationContract(Action = "urn:sellelor:km:panel_setting/get_detail_workflow_information", ReplyAction = "*")]
        get_detail_workflow_informationResponse get_detail_workflow_information(get_detail_workflow_informationRequest request);

        [OperationContract(Action = "urn:sellelor:km:panel_setting/add_workflow_information", ReplyAction = "*")]
        add_workflow_informationResponse add_workflow_information(add_workflow_informationRequest request);

        [OperationContract(Action = "urn:sellelor:km:panel_setting/update_workflow_information", ReplyAction = "*")]
        update_workflow_informationResponse update_workflow_information(update_workflow_informationRequest request);

        [OperationContract(Action = "urn:sellelor:km:panel_setting/delete_workflow_information", ReplyAction = "*")]
        delete_workflow_informationResponse delete_workflow_information(delete_workflow_informationRequest request);

        [OperationContract(Action = "urn:sellelor:km:panel_setting/delete_all_workflow_information", ReplyAction = "*")]
        delete_all_workflow_informationResponse delete_all_workflow_information(delete_all_workflow_informationRequest request);

        /// <summary>
        /// The count reply holds result and an optional count; countElement in the response class
        /// shows how a missing count is told apart from zero.
        /// </summary>
        [OperationContract(Action = "urn:sellelor:km:panel_setting/get_workflow_information_count", ReplyAction = "*")]
        get_workflow_information_countResponse get_workflow_information_count(get_workflow_information_countRequest request);

        /// <summary>
        /// Search by name returns an array of WORKFLOW_COMMON_ENTRY and search by id a single one;
        /// both give only the common part, with no job settings.
        /// </summary>
        [OperationContract(Action = "urn:sellelor:km:panel_setting/search_workflow_information_by_name", ReplyAction = "*")]
        search_workflow_information_by_nameResponse search_workflow_information_by_name(search_workflow_information_by_nameRequest request);

        [OperationContract(Action = "urn:sellelor:km:panel_setting/search_workflow_information_by_id", ReplyAction = "*")]
        search_workflow_information_by_idResponse search_workflow_information_by_id(search_workflow_information_by_idRequest request);

        /// <summary>
        /// Its response class holds only result, so any other element in the reply is skipped.
        /// </summary>
        [OperationContract(Action = "urn:sellelor:km:panel_setting/get_panel_home_menu_item_capability", ReplyAction = "*")]
        get_panel_home_menu_item_capabilityResponse get_panel_home_menu_item_capability(get_panel_home_menu_item_capabilityRequest request);

        [OperationContract(Action = "urn:sellelor:km:panel_setting/get_panel_home_menu_item", ReplyAction = "*")]
        get_panel_home_menu_itemResponse get_panel_home_menu_item(get_panel_home_menu_itemRequest request);

        [OperationContract(Action = "urn:sellelor:km:panel_setting/set_panel_home_menu_item", ReplyAction = "*")]
        set_panel_home_menu_itemResponse set_panel_home_menu_item(set_panel_home_menu_itemRequest request);
    }

    #region Workflow entries

    /// <summary>Common part of a workflow (id, name, owner, publication, job type).</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class WORKFLOW_COMMON_ENTRY
    {
        /// <summary>
        /// Values for owner_type. Like every constant in this file, each value is the same text as
        /// its name, so the wire text is exactly, for example, "LOCAL_USER".
        /// </summary>
        public static class OWNER_TYPE
        {
            public const string LOCAL_USER = "LOCAL_USER";
            public const string NETWORK_USER = "NETWORK_USER";
        }

        public static class PUBLISHED_SETTING
        {
            public const string SHARED = "SHARED";
            public const string PRIVATE = "PRIVATE";
        }

        /// <summary>
        /// EXT_SEND is the only job type named; EXT_SEND_WORKFLOW_INFORMATION_ENTRY is the settings
        /// class this file defines for it.
        /// </summary>
        public static class JOB_TYPE
        {
            public const string EXT_SEND = "EXT_SEND";
        }

        /// <summary>
        /// XmlSerializer writes id only while idSpecified is true, and sets idSpecified when it
        /// reads an id element. A new entry therefore omits id unless the caller sets both. A read
        /// entry with no id element keeps id 0 and idSpecified false.
        /// </summary>
        public int id;
        /// <summary>
        /// XmlIgnore stops the flag itself from becoming an element; it only steers whether id is
        /// written.
        /// </summary>
        [XmlIgnore]
        public bool idSpecified;
        /// <summary>
        /// Null strings are left out of the XML, while an empty string is written as an empty
        /// element, so null and "" reach the device differently.
        /// </summary>
        public string workflow_name;
        public string owner_name;
        public string owner_type;
        public string published_setting;
        public string job_type;
    }

    /// <summary>Workflow as listed by an enumeration.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class WORKFLOW_REFERENCE_ENTRY
    {
        /// <summary>
        /// Values for access_permission, compared as exact text.
        /// </summary>
        public static class ACCESS_PERMISSION
        {
            public const string FREE = "FREE";
            public const string PASSWORD = "PASSWORD";
        }

        /// <summary>
        /// Null if the listed entry has no common element.
        /// </summary>
        public WORKFLOW_COMMON_ENTRY common;
        public string access_permission;
    }

    /// <summary>Identifies one workflow (id and its password).</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY
    {
        /// <summary>
        /// There is no idSpecified companion here, so id is always written, as 0 when the caller
        /// never set it.
        /// </summary>
        public int id;
        /// <summary>
        /// The one-argument SellelorPasswordEncrypt.getPasswordString produces a value of this
        /// shape: Base64 SHA-256 of the UTF-8 text. It returns "" for null or empty input, so that
        /// case is sent as an empty element rather than omitted.
        /// </summary>
        public string password;
    }

    /// <summary>Full workflow information.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class WORKFLOW_INFORMATION_ENTRY
    {
        /// <summary>
        /// Same values as WORKFLOW_COMMON_ENTRY.OWNER_TYPE; the owner_type field of a full entry
        /// sits in its common member.
        /// </summary>
        public static class OWNER_TYPE
        {
            public const string LOCAL_USER = "LOCAL_USER";
            public const string NETWORK_USER = "NETWORK_USER";
        }

        /// <summary>
        /// Names matching the display_item strings in COMMON_WORKFLOW_INFORMATION_ENTRY; each of
        /// the six is sent as its own text.
        /// </summary>
        public static class DISPLAY_ITEM
        {
            public const string COLOR_SELECTION = "COLOR_SELECTION";
            public const string CONTINUOUS_SCAN = "CONTINUOUS_SCAN";
            public const string ORIGINAL_IMAGE = "ORIGINAL_IMAGE";
            public const string SCAN_RESOLUTION = "SCAN_RESOLUTION";
            public const string FILE_FORMAT = "FILE_FORMAT";
            public const string FILE_SEPARATION = "FILE_SEPARATION";
        }

        /// <summary>
        /// common carries the id and name. When an entry is added, leaving common.idSpecified false
        /// keeps id out of the request.
        /// </summary>
        public WORKFLOW_COMMON_ENTRY common;
        public JOB_WORKFLOW_INFORMATION_ENTRY job_workflow_settings;
        public string password;
    }

    /// <summary>Workflow to update: which one, and its new information.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class WORKFLOW_UPDATE_INFORMATION_ENTRY
    {
        /// <summary>
        /// identification picks the existing workflow by id and password, and information is the
        /// content sent for it; update sends an array of these pairs.
        /// </summary>
        public WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identification;
        public WORKFLOW_INFORMATION_ENTRY information;
    }

    /// <summary>Job part of a workflow.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class JOB_WORKFLOW_INFORMATION_ENTRY
    {
        /// <summary>
        /// common_workflow_settings carries display items and the metadata destination.
        /// ext_send_workflow_settings carries index items, the destination and job settings.
        /// </summary>
        public COMMON_WORKFLOW_INFORMATION_ENTRY common_workflow_settings;
        /// <summary>
        /// Either member may be null, and a null member is omitted.
        /// </summary>
        public EXT_SEND_WORKFLOW_INFORMATION_ENTRY ext_send_workflow_settings;
    }

    /// <summary>Settings common to all workflow job types.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class COMMON_WORKFLOW_INFORMATION_ENTRY
    {
        /// <summary>
        /// XmlElement makes each array item a sibling display_item element with no wrapper. For
        /// example, {"COLOR_SELECTION", "FILE_FORMAT"} becomes two display_item elements in that
        /// order, and a null or empty array writes none.
        /// </summary>
        [XmlElement("display_item")]
        public string[] display_item;
        /// <summary>
        /// Uses the same DESTINATION_ENTRY type as the send destination, so it too holds only SMB
        /// settings.
        /// </summary>
        public DESTINATION_ENTRY metadata_destination_settings;
    }

    /// <summary>Settings of an external-send workflow.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class EXT_SEND_WORKFLOW_INFORMATION_ENTRY
    {
        /// <summary>
        /// Each index item is a separate workflow_settings element, in array order; three items
        /// give three elements.
        /// </summary>
        [XmlElement("workflow_settings")]
        public WORKFLOW_SETTINGS_ENTRY[] workflow_settings;
        public DESTINATION_ENTRY destination_settings;
        public PANEL_PROGRAM_JOB_SETTING_ENTRY job_settings;
    }

    /// <summary>One index item of a workflow.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class WORKFLOW_SETTINGS_ENTRY
    {
        /// <summary>
        /// Values for template_type. PROPERTY_ENTRY has a block for TEXT and LIST only, so a
        /// DATETIME item has no matching properties block in this model.
        /// </summary>
        public static class WORKFLOW_TEMPLATE_TYPE
        {
            public const string TEXT = "TEXT";
            public const string LIST = "LIST";
            public const string DATETIME = "DATETIME";
        }

        public string title;
        public string message;
        public string template_type;
        /// <summary>
        /// Both members of PROPERTY_ENTRY may be set at once; nothing here ties the filled one to
        /// template_type.
        /// </summary>
        public PROPERTY_ENTRY property;
    }

    /// <summary>Template-specific properties of an index item.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class PROPERTY_ENTRY
    {
        public WORKFLOW_TEXT_SETTINGS_ENTRY workflow_text_settings;
        public WORKFLOW_LIST_SETTINGS_ENTRY workflow_list_settings;
    }

    /// <summary>Text template properties.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class WORKFLOW_TEXT_SETTINGS_ENTRY
    {
        /// <summary>
        /// Values for prohibit_input; MULTI_LINE below names only OFF for multi_line.
        /// </summary>
        public static class PROHIBIT_INPUT
        {
            public const string TEXT = "TEXT";
            public const string NUMERICAL = "NUMERICAL";
        }

        public static class MULTI_LINE
        {
            public const string OFF = "OFF";
        }

        public string prohibit_input;
        public string multi_line;
    }

    /// <summary>List template properties.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class WORKFLOW_LIST_SETTINGS_ENTRY
    {
        public static class AT_LEAST_ONE_ITEM
        {
            public const string ON = "ON";
            public const string OFF = "OFF";
        }

        /// <summary>
        /// Written only when upper_limitSpecified is true, by the same XmlSerializer rule as
        /// WORKFLOW_COMMON_ENTRY.id. Setting upper_limit to 5 without the flag sends nothing.
        /// </summary>
        public int upper_limit;
        [XmlIgnore]
        public bool upper_limitSpecified;
        public string at_least_one_item;
        /// <summary>
        /// Each choice is its own item_list element: {"A", "B", "C"} writes three item_list
        /// elements in that order.
        /// </summary>
        [XmlElement("item_list")]
        public string[] item_list;
    }

    /// <summary>Send destination.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class DESTINATION_ENTRY
    {
        /// <summary>
        /// SMB is the only destination kind modeled. A null smb_settings leaves the destination
        /// element with no children.
        /// </summary>
        public JOB_CHILD_ELEMENT_SMB_ENTRY smb_settings;
    }

    /// <summary>SMB destination.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class JOB_CHILD_ELEMENT_SMB_ENTRY
    {
        public string server_name;
        public string file_path;
        public string login_name;
        /// <summary>
        /// The one-argument SellelorPasswordEncrypt.getPasswordString produces Base64 SHA-256 text,
        /// or "" for a null or empty input, and "" is written here as an empty element.
        /// </summary>
        public string login_password;
    }

    /// <summary>Job settings of a panel program.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class PANEL_PROGRAM_JOB_SETTING_ENTRY
    {
        /// <summary>
        /// Any of job_name, file_setting and scan_setting that is null is omitted from
        /// job_settings.
        /// </summary>
        public JOB_NAME_ENTRY job_name;
        public FILE_SETTING_ENTRY file_setting;
        public SCAN_SETTING_ENTRY scan_setting;
    }

    /// <summary>Job (file) name.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class JOB_NAME_ENTRY
    {
        public static class ADDITIONAL_INFORMATION
        {
            public const string JOB_NUMBER_AND_DATE_TIME = "JOB_NUMBER_AND_DATE_TIME";
        }

        public string job_name;
        /// <summary>
        /// A separate string from job_name; JOB_NUMBER_AND_DATE_TIME is its only named value.
        /// </summary>
        public string additional_information;
    }

    /// <summary>Output file settings.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class FILE_SETTING_ENTRY
    {
        public static class FILE_FORMAT
        {
            public const string HIGH_COMPRESSION_PDF = "HIGH_COMPRESSION_PDF";
            public const string JPEG = "JPEG";
            public const string PDF = "PDF";
            public const string TIFF = "TIFF";
        }

        /// <summary>
        /// Five JPEG levels, named POSITIVE_1 to POSITIVE_5. The values are text, not numbers, so
        /// "POSITIVE_3" is sent literally.
        /// </summary>
        public static class JPEG_IMAGE_COMPRESSION_QUALITY
        {
            public const string POSITIVE_1 = "POSITIVE_1";
            public const string POSITIVE_2 = "POSITIVE_2";
            public const string POSITIVE_3 = "POSITIVE_3";
            public const string POSITIVE_4 = "POSITIVE_4";
            public const string POSITIVE_5 = "POSITIVE_5";
        }

        public static class HIGH_COMPRESSION_PDF_QUALITY
        {
            public const string LOW_QUALITY = "LOW_QUALITY";
            public const string MIDDLE_QUALITY = "MIDDLE_QUALITY";
            public const string HIGH_QUALITY = "HIGH_QUALITY";
        }

        /// <summary>
        /// file_format and the two quality fields are independent strings. Nothing here clears one
        /// quality when the format changes, so all three are sent if set.
        /// </summary>
        public string file_format;
        public string jpeg_image_compression_quality;
        public string high_compression_pdf_quality;
    }

    /// <summary>Scan settings.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class SCAN_SETTING_ENTRY
    {
        public static class FILE_SEPARATION
        {
            public const string OFF = "OFF";
            public const string EACH_PAGE = "EACH_PAGE";
        }

        /// <summary>
        /// Only file_separation is a plain string; the other four settings are nested objects, each
        /// omitted when null.
        /// </summary>
        public SCAN_COLOR_SETTING_ENTRY color_setting;
        public IMAGE_SETTING_ENTRY image_setting;
        public string file_separation;
        public CONTINUOUS_SCAN_ENTRY continuous_scan;
        public ORIGINAL_SIZE_SETTING_ENTRY original_size;
    }

    /// <summary>Scan color settings.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class SCAN_COLOR_SETTING_ENTRY
    {
        /// <summary>
        /// Nine color modes; color_mode takes one of them as text.
        /// </summary>
        public static class COLOR_MODE
        {
            public const string FULL_COLOR = "FULL_COLOR";
            public const string GRAYSCALE = "GRAYSCALE";
            public const string BLACK_AND_WHITE = "BLACK_AND_WHITE";
            public const string AUTO_COLOR = "AUTO_COLOR";
            public const string AUTO_COLOR_BLACK_AND_WHITE = "AUTO_COLOR_BLACK_AND_WHITE";
            public const string AUTO_COLOR_GRAYSCALE = "AUTO_COLOR_GRAYSCALE";
            public const string MIXED = "MIXED";
            public const string ONE_WAY_COLOR = "ONE_WAY_COLOR";
            public const string TWO_WAY_COLOR = "TWO_WAY_COLOR";
        }

        public string color_mode;
    }

    /// <summary>Scan image settings (values in SCAN_IMAGE_SETTING_ENTRY).</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class IMAGE_SETTING_ENTRY
    {
        /// <summary>
        /// Values come from the separate static class SCAN_IMAGE_SETTING_ENTRY. That class has no
        /// XmlType because it holds only constants and is never serialized.
        /// </summary>
        public string scan_resolution;
        public string original_image;
    }

    /// <summary>Values of the scan image settings in IMAGE_SETTING_ENTRY.</summary>
    public static class SCAN_IMAGE_SETTING_ENTRY
    {
        public static class SCAN_RESOLUTION
        {
            /// <summary>
            /// C# names cannot start with a digit, hence the leading underscore. Here the
            /// underscore is also part of the value: "_200X200" is the text sent, not "200X200".
            /// </summary>
            public const string _200X100 = "_200X100";
            public const string _200X200 = "_200X200";
            public const string _200X400 = "_200X400";
            public const string _300X300 = "_300X300";
            public const string _400X400 = "_400X400";
            public const string _600X600 = "_600X600";
            public const string _1200X1200 = "_1200X1200";
            public const string _FIT_600 = "_FIT_600";
        }

        public static class ORIGINAL_IMAGE
        {
            public const string FOR_OCR = "FOR_OCR";
            public const string PHOTO = "PHOTO";
            public const string TEXT = "TEXT";
            public const string TEXT_AND_PHOTO = "TEXT_AND_PHOTO";
            public const string CUSTOM = "CUSTOM";
            public const string MAP = "MAP";
            public const string PRINT_DOCUMENT = "PRINT_DOCUMENT";
            public const string PRINT_PHOTO = "PRINT_PHOTO";
        }
    }

    /// <summary>Continuous scan setting.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class CONTINUOUS_SCAN_ENTRY
    {
        /// <summary>
        /// Three modes for mode, APPLICATION besides ON and OFF.
        /// </summary>
        public static class MODE
        {
            public const string OFF = "OFF";
            public const string ON = "ON";
            public const string APPLICATION = "APPLICATION";
        }

        public string mode;
    }

    /// <summary>Original size setting.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class ORIGINAL_SIZE_SETTING_ENTRY
    {
        public static class ORIGINAL_SIZE_MODE
        {
            /// <summary>
            /// SIZE_SELECT is the only named mode; original_size has no named values and is sent as
            /// given.
            /// </summary>
            public const string SIZE_SELECT = "SIZE_SELECT";
        }

        public string original_size;
        public string original_size_mode;
    }

    #endregion

    #region Home menu entries

    /// <summary>Home menu layout.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class HOME_MENU_ITEM_INFORMATION_ENTRY
    {
        /// <summary>
        /// Plain strings, with no named values here.
        /// </summary>
        public string background_image;
        public string utility_area;
        /// <summary>
        /// Each home menu item is its own main_functionality_area element in array order, so array
        /// position matches element order in the XML.
        /// </summary>
        [XmlElement("main_functionality_area")]
        public HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY[] main_functionality_area;
    }

    /// <summary>One item of the home menu main area.</summary>
    [XmlType(Namespace = "urn:sellelor:km:panel_setting")]
    public class HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY
    {
        public static class ITEM_TYPE
        {
            public const string SCENARIO = "SCENARIO";
            public const string WIZARD = "WIZARD";
        }

        public static class OPTION
        {
            public const string OFF = "OFF";
        }

        /// <summary>
        /// item_type takes ITEM_TYPE text. program_id and application_id are independent, and
        /// nothing here makes an item use one or the other.
        /// </summary>
        public string item_type;
        /// <summary>
        /// Written only when program_idSpecified is true, so an item with only application_id
        /// leaves the flag false and no program_id element appears.
        /// </summary>
        public int program_id;
        [XmlIgnore]
        public bool program_idSpecified;
        public string application_id;
        public string option;
    }

    #endregion

    #region Messages

    [MessageContract(WrapperName = "create_workflow_information_enumeration", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class create_workflow_information_enumerationRequest
    {
        /// <summary>
        /// A plain int with no Specified flag, so it is always written, as 0 if left unset.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public int number;

        public create_workflow_information_enumerationRequest() { }
    }

    [MessageContract(WrapperName = "create_workflow_information_enumerationResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class create_workflow_information_enumerationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;
        /// <summary>
        /// This is the string that the list and destroy requests carry; this code only passes it
        /// along.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 1)]
        public string enumeration;

        public create_workflow_information_enumerationResponse() { }
    }

    [MessageContract(WrapperName = "get_workflow_information_list", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class get_workflow_information_listRequest
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string enumeration;

        public get_workflow_information_listRequest() { }
    }

    [MessageContract(WrapperName = "get_workflow_information_listResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class get_workflow_information_listResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;
        /// <summary>
        /// XmlElement makes each entry a direct workflow_information child of the response wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 1)]
        [XmlElement("workflow_information")]
        public WORKFLOW_REFERENCE_ENTRY[] workflow_information;

        public get_workflow_information_listResponse() { }
    }

    [MessageContract(WrapperName = "destroy_workflow_information_enumeration", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class destroy_workflow_information_enumerationRequest
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string enumeration;

        public destroy_workflow_information_enumerationRequest() { }
    }

    [MessageContract(WrapperName = "destroy_workflow_information_enumerationResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class destroy_workflow_information_enumerationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;

        public destroy_workflow_information_enumerationResponse() { }
    }

    [MessageContract(WrapperName = "get_detail_workflow_information", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class get_detail_workflow_informationRequest
    {
        /// <summary>
        /// Several identification elements can go in one request, one per workflow.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        [XmlElement("identification")]
        public WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] identification;

        public get_detail_workflow_informationRequest() { }
    }

    [MessageContract(WrapperName = "get_detail_workflow_informationResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class get_detail_workflow_informationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;
        /// <summary>
        /// One detail_information element per workflow returned, each deserialized into a full
        /// WORKFLOW_INFORMATION_ENTRY.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 1)]
        [XmlElement("detail_information")]
        public WORKFLOW_INFORMATION_ENTRY[] detail_information;

        public get_detail_workflow_informationResponse() { }
    }

    [MessageContract(WrapperName = "add_workflow_information", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class add_workflow_informationRequest
    {
        /// <summary>
        /// A single entry, unlike the array in update; its common.id is omitted while
        /// common.idSpecified stays false.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public WORKFLOW_INFORMATION_ENTRY workflow_information;

        public add_workflow_informationRequest() { }
    }

    [MessageContract(WrapperName = "add_workflow_informationResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class add_workflow_informationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;
        /// <summary>
        /// Not a body member itself; the reply's id element reaches it only through idElement
        /// below.
        /// </summary>
        public int id;
        [XmlIgnore]
        public bool idSpecified;
        /// <summary>
        /// The message contract maps this private array to the id element, so an absent id shows up
        /// as a null array rather than a stray 0.
        /// </summary>
        [MessageBodyMember(Name = "id", Namespace = "urn:sellelor:km:panel_setting", Order = 1)]
        [XmlElement("id")]
        private int[] idElement { get { return idSpecified ? new[] { id } : null; } set { idSpecified = value != null && value.Length > 0; id = idSpecified ? value[0] : default(int); } }

        public add_workflow_informationResponse() { }
    }

    [MessageContract(WrapperName = "update_workflow_information", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class update_workflow_informationRequest
    {
        /// <summary>
        /// Each identification and information pair becomes its own update_information element.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        [XmlElement("update_information")]
        public WORKFLOW_UPDATE_INFORMATION_ENTRY[] update_information;

        public update_workflow_informationRequest() { }
    }

    [MessageContract(WrapperName = "update_workflow_informationResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class update_workflow_informationResponse
    {
        /// <summary>
        /// The update, delete and delete-all replies carry only result, so the client gets no
        /// per-workflow outcome from them.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;

        public update_workflow_informationResponse() { }
    }

    [MessageContract(WrapperName = "delete_workflow_information", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class delete_workflow_informationRequest
    {
        /// <summary>
        /// Same identification array shape as the detail request.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        [XmlElement("identification")]
        public WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] identification;

        public delete_workflow_informationRequest() { }
    }

    [MessageContract(WrapperName = "delete_workflow_informationResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class delete_workflow_informationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;

        public delete_workflow_informationResponse() { }
    }

    [MessageContract(WrapperName = "delete_all_workflow_information", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class delete_all_workflow_informationRequest
    {
        /// <summary>
        /// With no body members, the request is an empty delete_all_workflow_information element.
        /// </summary>
        public delete_all_workflow_informationRequest() { }
    }

    [MessageContract(WrapperName = "delete_all_workflow_informationResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class delete_all_workflow_informationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;

        public delete_all_workflow_informationResponse() { }
    }

    [MessageContract(WrapperName = "get_workflow_information_count", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class get_workflow_information_countRequest
    {
        public get_workflow_information_countRequest() { }
    }

    [MessageContract(WrapperName = "get_workflow_information_countResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class get_workflow_information_countResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;
        /// <summary>
        /// Filled only through countElement, as with add_workflow_informationResponse.id.
        /// </summary>
        public int count;
        [XmlIgnore]
        public bool countSpecified;
        [MessageBodyMember(Name = "count", Namespace = "urn:sellelor:km:panel_setting", Order = 1)]
        [XmlElement("count")]
        private int[] countElement { get { return countSpecified ? new[] { count } : null; } set { countSpecified = value != null && value.Length > 0; count = countSpecified ? value[0] : default(int); } }

        public get_workflow_information_countResponse() { }
    }

    [MessageContract(WrapperName = "search_workflow_information_by_name", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class search_workflow_information_by_nameRequest
    {
        /// <summary>
        /// Sent as given; this code does not trim or validate the name.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string workflow_name;

        public search_workflow_information_by_nameRequest() { }
    }

    [MessageContract(WrapperName = "search_workflow_information_by_nameResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class search_workflow_information_by_nameResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;
        /// <summary>
        /// An array here, but a single entry in the by-id response. Both use WORKFLOW_COMMON_ENTRY,
        /// so only common fields come back.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 1)]
        [XmlElement("workflow_information")]
        public WORKFLOW_COMMON_ENTRY[] workflow_information;

        public search_workflow_information_by_nameResponse() { }
    }

    [MessageContract(WrapperName = "search_workflow_information_by_id", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class search_workflow_information_by_idRequest
    {
        /// <summary>
        /// Always written, with no Specified flag; an unset workflow_id is sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public int workflow_id;

        public search_workflow_information_by_idRequest() { }
    }

    [MessageContract(WrapperName = "search_workflow_information_by_idResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class search_workflow_information_by_idResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;
        /// <summary>
        /// A single WORKFLOW_COMMON_ENTRY. Reading its id element sets idSpecified, so idSpecified
        /// shows whether an id came back.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 1)]
        public WORKFLOW_COMMON_ENTRY workflow_information;

        public search_workflow_information_by_idResponse() { }
    }

    [MessageContract(WrapperName = "get_panel_home_menu_item_capability", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class get_panel_home_menu_item_capabilityRequest
    {
        public get_panel_home_menu_item_capabilityRequest() { }
    }

    [MessageContract(WrapperName = "get_panel_home_menu_item_capabilityResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class get_panel_home_menu_item_capabilityResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;

        public get_panel_home_menu_item_capabilityResponse() { }
    }

    [MessageContract(WrapperName = "get_panel_home_menu_item", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class get_panel_home_menu_itemRequest
    {
        public get_panel_home_menu_itemRequest() { }
    }

    [MessageContract(WrapperName = "get_panel_home_menu_itemResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class get_panel_home_menu_itemResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;
        /// <summary>
        /// get and set use the same HOME_MENU_ITEM_INFORMATION_ENTRY type, so an object read here
        /// can be changed and passed to set_panel_home_menu_item.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 1)]
        public HOME_MENU_ITEM_INFORMATION_ENTRY information;

        public get_panel_home_menu_itemResponse() { }
    }

    [MessageContract(WrapperName = "set_panel_home_menu_item", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class set_panel_home_menu_itemRequest
    {
        /// <summary>
        /// Null members of information are omitted from the request, as are program_id values whose
        /// flag is unset.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public HOME_MENU_ITEM_INFORMATION_ENTRY information;

        public set_panel_home_menu_itemRequest() { }
    }

    [MessageContract(WrapperName = "set_panel_home_menu_itemResponse", WrapperNamespace = "urn:sellelor:km:panel_setting", IsWrapped = true)]
    public class set_panel_home_menu_itemResponse
    {
        /// <summary>
        /// Carries only result, so the client learns nothing else back about the new layout.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:km:panel_setting", Order = 0)]
        public string result;

        public set_panel_home_menu_itemResponse() { }
    }

    #endregion

    /// <summary>Client of the panel_setting service.</summary>
    public partial class panel_settingClient : ClientBase<panel_setting>, panel_setting
    {
        /// <summary>
        /// Binding and address come only from the caller; no endpoint configuration is read.
        /// </summary>
        public panel_settingClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
            ClientCredentials.ServiceCertificate.SslCertificateAuthentication = new X509ServiceCertificateAuthentication
            {
                CertificateValidationMode = X509CertificateValidationMode.None,
                RevocationMode = X509RevocationMode.NoCheck
            };
        }

        /// <summary>
        /// The forwarding methods catch nothing, so communication errors and SOAP fault replies
        /// reach the caller.
        /// </summary>
        public create_workflow_information_enumerationResponse create_workflow_information_enumeration(create_workflow_information_enumerationRequest request)
        {
            return Channel.create_workflow_information_enumeration(request);
        }

        public get_workflow_information_listResponse get_workflow_information_list(get_workflow_information_listRequest request)
        {
            return Channel.get_workflow_information_list(request);
        }

        public destroy_workflow_information_enumerationResponse destroy_workflow_information_enumeration(destroy_workflow_information_enumerationRequest request)
        {
            return Channel.destroy_workflow_information_enumeration(request);
        }

        /// <summary>
        /// This explicit implementation takes the request object and is reachable only through the
        /// panel_setting interface; EditorBrowsable Advanced marks it as advanced for editor member
        /// lists.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        get_detail_workflow_informationResponse panel_setting.get_detail_workflow_information(get_detail_workflow_informationRequest request)
        {
            return Channel.get_detail_workflow_information(request);
        }

        /// <summary>
        /// The public overload callers use on the client type. It wraps the array in a new
        /// get_detail_workflow_informationRequest and sends it, so passing null sends no
        /// identification elements.
        /// </summary>
        public get_detail_workflow_informationResponse get_detail_workflow_information(WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] identification)
        {
            get_detail_workflow_informationRequest inValue = new get_detail_workflow_informationRequest();
            inValue.identification = identification;
            return Channel.get_detail_workflow_information(inValue);
        }

        public add_workflow_informationResponse add_workflow_information(add_workflow_informationRequest request)
        {
            return Channel.add_workflow_information(request);
        }

        /// <summary>
        /// Interface route, as for detail.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        update_workflow_informationResponse panel_setting.update_workflow_information(update_workflow_informationRequest request)
        {
            return Channel.update_workflow_information(request);
        }

        /// <summary>
        /// Wraps the array like the detail overload; a null array sends an update request with no
        /// update_information elements.
        /// </summary>
        public update_workflow_informationResponse update_workflow_information(WORKFLOW_UPDATE_INFORMATION_ENTRY[] update_information)
        {
            update_workflow_informationRequest inValue = new update_workflow_informationRequest();
            inValue.update_information = update_information;
            return Channel.update_workflow_information(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        delete_workflow_informationResponse panel_setting.delete_workflow_information(delete_workflow_informationRequest request)
        {
            return Channel.delete_workflow_information(request);
        }

        /// <summary>
        /// Same wrapping for delete; each array item becomes one identification element.
        /// </summary>
        public delete_workflow_informationResponse delete_workflow_information(WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] identification)
        {
            delete_workflow_informationRequest inValue = new delete_workflow_informationRequest();
            inValue.identification = identification;
            return Channel.delete_workflow_information(inValue);
        }

        /// <summary>
        /// Sends the empty request built by the caller; the client adds nothing to it.
        /// </summary>
        public delete_all_workflow_informationResponse delete_all_workflow_information(delete_all_workflow_informationRequest request)
        {
            return Channel.delete_all_workflow_information(request);
        }

        public get_workflow_information_countResponse get_workflow_information_count(get_workflow_information_countRequest request)
        {
            return Channel.get_workflow_information_count(request);
        }

        public search_workflow_information_by_nameResponse search_workflow_information_by_name(search_workflow_information_by_nameRequest request)
        {
            return Channel.search_workflow_information_by_name(request);
        }

        public search_workflow_information_by_idResponse search_workflow_information_by_id(search_workflow_information_by_idRequest request)
        {
            return Channel.search_workflow_information_by_id(request);
        }

        /// <summary>
        /// Returns only result, since the response class has no other member.
        /// </summary>
        public get_panel_home_menu_item_capabilityResponse get_panel_home_menu_item_capability(get_panel_home_menu_item_capabilityRequest request)
        {
            return Channel.get_panel_home_menu_item_capability(request);
        }

        public get_panel_home_menu_itemResponse get_panel_home_menu_item(get_panel_home_menu_itemRequest request)
        {
            return Channel.get_panel_home_menu_item(request);
        }

        /// <summary>
        /// Forwards the caller's layout as is; the client does not merge it with the current menu.
        /// </summary>
        public set_panel_home_menu_itemResponse set_panel_home_menu_item(set_panel_home_menu_itemRequest request)
        {
            return Channel.set_panel_home_menu_item(request);
        }
    }
}
