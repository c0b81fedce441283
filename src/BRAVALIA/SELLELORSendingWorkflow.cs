/*
 * Declares the XML data types and wrapped SOAP messages of the sending-workflow operations of
 * sellelor_settings. Data types live in urn:sellelor:settings:sending_workflow and message
 * wrappers in urn:sellelor:settings. A full workflow is a SENDING_WORKFLOW_INFORMATION_ENTRY
 * holding common identity, password, index items, destination folder and scan settings. Detail,
 * update and delete messages address existing workflows by id plus password. Listing goes through
 * a handle: the create call returns an enumeration string that the list and destroy calls then
 * take. Optional value members follow the XmlSerializer Specified pattern, and the optional ints
 * in two responses use a private array property so that an absent element can be told apart from
 * zero.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace BRAVALIA.SELLELORSendingWorkflow
{
    /// <summary>Result of a sending-workflow operation.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum RESULT_CODE_TYPE
    {
        /// <summary>
        /// This type shares its name with the authentication RESULT_CODE_TYPE but lives in a
        /// different XML namespace, and the interface reaches it through the WF alias.
        /// RESULT_CODE_OK is 0, so a result field that was never set holds OK.
        /// </summary>
        RESULT_CODE_OK,
        RESULT_CODE_GET_NOT_COMPLETE,
        RESULT_CODE_ALL_GET_COMPLETE,
        RESULT_CODE_WORKFLOW_PASSWORD_IS_INVALID,
        RESULT_CODE_ERROR,
    }

    /// <summary>Kind of user owning a workflow.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum OWNER_TYPE
    {
        /// <summary>
        /// The owner type is reached only through SENDING_WORKFLOW_COMMON_ENTRY.owner_type, which
        /// is written only while owner_typeSpecified is true.
        /// </summary>
        OWNER_TYPE_LOCAL,
        OWNER_TYPE_NETWORK,
    }

    /// <summary>Whether a workflow is published.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum PUBLICITY_TYPE
    {
        /// <summary>
        /// published_setting uses this type and is likewise written only while
        /// published_settingSpecified is true.
        /// </summary>
        PUBLICITY_TYPE_PRIVATE,
        PUBLICITY_TYPE_PUBLIC,
    }

    /// <summary>Who may use a workflow.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum ACCESS_PERMISSION_TYPE
    {
        /// <summary>
        /// access_permission in SENDING_WORKFLOW_REFERENCE_ENTRY has no Specified flag, so it is
        /// always written; an unset value sends PERMIT_ANYONE.
        /// </summary>
        ACCESS_PERMISSION_TYPE_PERMIT_ANYONE,
        ACCESS_PERMISSION_TYPE_PERMIT_IF_PASSWORD_MATCHES,
    }

    /// <summary>Kind of an index item of a workflow.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum INDEX_ITEM_TYPE
    {
        /// <summary>
        /// Only ITEM_SELECTION has a property class here: SELECT_ITEM_PROPERTY_ENTRY, reached
        /// through PROPERTY_ENTRY.select_item_property.
        /// </summary>
        INDEX_ITEM_TYPE_ITEM_SELECTION,
        INDEX_ITEM_TYPE_ENTER_COMMENT,
        INDEX_ITEM_TYPE_ENTER_NUMBER,
        INDEX_ITEM_TYPE_SETTINGDATE_AND_TIME,
    }

    /// <summary>On/off switch.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum ON_OFF_TYPE
    {
        /// <summary>
        /// ON is 0, so an unset ON_OFF_TYPE field holds ON. Each field of this type here is written
        /// only while its Specified flag is true.
        /// </summary>
        ON_OFF_TYPE_ON,
        ON_OFF_TYPE_OFF,
    }

    /// <summary>Colour mode of the scan.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum IMAGE_MODE_TYPE
    {
        /// <summary>
        /// FULL_COLOR is 0. image_mode sits beside both mode blocks in SENDING_JOB_SETTINGS_ENTRY,
        /// and it is written only while image_modeSpecified is true.
        /// </summary>
        IMAGE_MODE_TYPE_FULL_COLOR,
        IMAGE_MODE_TYPE_GRAYSCALE,
        IMAGE_MODE_TYPE_BLACK_AND_WHITE,
        IMAGE_MODE_TYPE_AUTO,
        IMAGE_MODE_TYPE_AUTO_BLACK_AND_WHITE,
        IMAGE_MODE_TYPE_AUTO_GRAYSCALE,
    }

    /// <summary>Scan resolution.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum SCAN_RESOLUTION_TYPE
    {
        /// <summary>
        /// The member name is the text written. For example, resolution =
        /// SCAN_RESOLUTION_TYPE_300X300 goes out as "SCAN_RESOLUTION_TYPE_300X300", and only while
        /// resolutionSpecified is true.
        /// </summary>
        SCAN_RESOLUTION_TYPE_200X100,
        SCAN_RESOLUTION_TYPE_200X200,
        SCAN_RESOLUTION_TYPE_200X400,
        SCAN_RESOLUTION_TYPE_300X300,
        SCAN_RESOLUTION_TYPE_400X400,
        SCAN_RESOLUTION_TYPE_600X600,
    }

    /// <summary>Size of the original.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum ORIGINAL_SIZE_TYPE
    {
        /// <summary>
        /// The integer values differ from SENDING_SIZE_TYPE after A4: A4_R is 3 here, while 3 is A5
        /// there. Convert between the two types by name, not by casting.
        /// </summary>
        AUTO,
        A3,
        A4,
        A4_R,
        A5,
        A5_R,
        A6,
        B4,
        B5,
        B5_R,
        B6,
        B6_R,
        LEDGER,
        LETTER,
        LETTER_R,
        LEGAL,
        STATEMENT,
        STATEMENT_R,
        /// <summary>
        /// A C# name cannot begin with a digit, so these members carry a leading underscore, and
        /// XmlEnum sets the text actually written and read. For example, _11_X_15 goes out as
        /// "11_X_15", and "16K_R" reads back as _16K_R.
        /// </summary>
        [XmlEnum("11_X_15")]
        _11_X_15,
        [XmlEnum("8_5_X_13_5")]
        _8_5_X_13_5,
        OFICIO_II,
        FOLIO,
        [XmlEnum("8K")]
        _8K,
        [XmlEnum("16K")]
        _16K,
        [XmlEnum("16K_R")]
        _16K_R,
        HAGAKI,
        OUFUKU_HAGAKI,
        CUSTOM,
        ENVELOPE_MONARCH,
        ENVELOPE_10,
        ENVELOPE_9,
        ENVELOPE_6,
        ENVELOPE_DL,
        ENVELOPE_C5,
        EXECUTIVE,
        B5_ISO,
        YOUKEI_2,
        YOUKEI_4,
    }

    /// <summary>Orientation of the original.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum ORIGINAL_ORIENTATION_TYPE
    {
        ORIGINAL_ORIENTATION_TYPE_TOP_EDGE_TOP,
        ORIGINAL_ORIENTATION_TYPE_TOP_EDGE_LEFT,
    }

    /// <summary>Simplex or duplex scanning.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum DUPLEX_MODE_TYPE
    {
        DUPLEX_MODE_TYPE_SIMPLEX,
        DUPLEX_MODE_TYPE_DUPLEX,
        DUPLEX_MODE_TYPE_BOOK,
    }

    /// <summary>Exposure level of the scan.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum EXPOSURE_LEVEL_TYPE
    {
        /// <summary>
        /// There are 30 members: AUTO at 0, then half steps from NEGATIVE_7 (1) through NEUTRAL_0
        /// (15) to POSITIVE_7 (29). Outside AUTO the integer is 15 plus twice the level. For
        /// example, NEGATIVE_2_5 is 15 − 5 = 10.
        /// </summary>
        EXPOSURE_LEVEL_TYPE_AUTO,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_7,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_6_5,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_6,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_5_5,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_5,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_4_5,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_4,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_3_5,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_3,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_2_5,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_2,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_1_5,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_1,
        EXPOSURE_LEVEL_TYPE_NEGATIVE_0_5,
        EXPOSURE_LEVEL_TYPE_NEUTRAL_0,
        EXPOSURE_LEVEL_TYPE_POSITIVE_0_5,
        EXPOSURE_LEVEL_TYPE_POSITIVE_1,
        EXPOSURE_LEVEL_TYPE_POSITIVE_1_5,
        EXPOSURE_LEVEL_TYPE_POSITIVE_2,
        EXPOSURE_LEVEL_TYPE_POSITIVE_2_5,
        EXPOSURE_LEVEL_TYPE_POSITIVE_3,
        EXPOSURE_LEVEL_TYPE_POSITIVE_3_5,
        EXPOSURE_LEVEL_TYPE_POSITIVE_4,
        EXPOSURE_LEVEL_TYPE_POSITIVE_4_5,
        EXPOSURE_LEVEL_TYPE_POSITIVE_5,
        EXPOSURE_LEVEL_TYPE_POSITIVE_5_5,
        EXPOSURE_LEVEL_TYPE_POSITIVE_6,
        EXPOSURE_LEVEL_TYPE_POSITIVE_6_5,
        EXPOSURE_LEVEL_TYPE_POSITIVE_7,
    }

    /// <summary>Size of the sent image.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum SENDING_SIZE_TYPE
    {
        /// <summary>
        /// SAME_AS_ORIGINAL is 0, and this list has no rotated _R sizes, no AUTO and no CUSTOM.
        /// Digit-leading members use XmlEnum as in ORIGINAL_SIZE_TYPE, so _8K is written as "8K".
        /// </summary>
        SAME_AS_ORIGINAL,
        A3,
        A4,
        A5,
        A6,
        B4,
        B5,
        B6,
        LEDGER,
        LETTER,
        LEGAL,
        STATEMENT,
        [XmlEnum("11_X_15")]
        _11_X_15,
        [XmlEnum("8_5_X_13_5")]
        _8_5_X_13_5,
        OFICIO_II,
        FOLIO,
        [XmlEnum("8K")]
        _8K,
        [XmlEnum("16K")]
        _16K,
        HAGAKI,
        OUFUKU_HAGAKI,
        ENVELOPE_MONARCH,
        ENVELOPE_10,
        ENVELOPE_9,
        ENVELOPE_6,
        ENVELOPE_DL,
        ENVELOPE_C5,
        EXECUTIVE,
        B5_ISO,
        YOUKEI_2,
        YOUKEI_4,
    }

    /// <summary>File format of the sent image.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum FILE_TYPE
    {
        /// <summary>
        /// Both mode blocks use this type for file_type, each written only while its own
        /// file_typeSpecified is true.
        /// </summary>
        FILE_TYPE_TIFF,
        FILE_TYPE_PDF,
        FILE_TYPE_JPEG,
        FILE_TYPE_HIGHCOMPRESSEDPDF,
    }

    /// <summary>Image quality kind of the original.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum ORIGINAL_IMAGE_TYPE
    {
        ORIGINAL_IMAGE_TYPE_TEXT,
        ORIGINAL_IMAGE_TYPE_TEXT_AND_PHOTO,
        ORIGINAL_IMAGE_TYPE_PHOTO,
        ORIGINAL_IMAGE_TYPE_FOR_OCR,
    }

    /// <summary>JPEG quality.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public enum JPEG_IMAGE_TYPE
    {
        /// <summary>
        /// Only COLOR_GRAYSCALE_MODE_ENTRY carries a JPEG quality, written only while
        /// jpeg_imageSpecified is true.
        /// </summary>
        JPEG_IMAGE_TYPE_POSITIVE_1,
        JPEG_IMAGE_TYPE_POSITIVE_2,
        JPEG_IMAGE_TYPE_POSITIVE_3,
        JPEG_IMAGE_TYPE_POSITIVE_4,
        JPEG_IMAGE_TYPE_POSITIVE_5,
    }

    /// <summary>Identifying data common to every workflow view.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class SENDING_WORKFLOW_COMMON_ENTRY
    {
        /// <summary>
        /// XmlSerializer writes id only while idSpecified is true and sets idSpecified when it
        /// reads an id element. A missing id and id 0 both leave id at 0, so check the flag first.
        /// </summary>
        public int id;
        [XmlIgnore]
        public bool idSpecified;
        /// <summary>
        /// Strings have no flag: a null string leaves its element out.
        /// </summary>
        public string workflow_name;
        public string owner_name;
        public OWNER_TYPE owner_type;
        [XmlIgnore]
        public bool owner_typeSpecified;
        public PUBLICITY_TYPE published_setting;
        [XmlIgnore]
        public bool published_settingSpecified;
    }

    /// <summary>Workflow as listed by get_sending_workflow_information_list.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class SENDING_WORKFLOW_REFERENCE_ENTRY
    {
        /// <summary>
        /// A listed workflow nests its common data one level down under common, beside the
        /// permission. The name search returns bare common entries instead.
        /// </summary>
        public SENDING_WORKFLOW_COMMON_ENTRY common;
        public ACCESS_PERMISSION_TYPE access_permission;
    }

    /// <summary>Workflow id and its (encrypted) password.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY
    {
        /// <summary>
        /// Neither field has a flag, so id is always written, even as 0. This entry addresses
        /// existing workflows in detail, delete and update requests.
        /// </summary>
        public int id;
        public string password;
    }

    /// <summary>Properties of an item-selection index item.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class SELECT_ITEM_PROPERTY_ENTRY
    {
        /// <summary>
        /// Each switch is written only while its Specified companion is true, so a newly built
        /// entry sends none of them.
        /// </summary>
        public ON_OFF_TYPE multiple_item_selected;
        [XmlIgnore]
        public bool multiple_item_selectedSpecified;
        public ON_OFF_TYPE at_least_one_item;
        [XmlIgnore]
        public bool at_least_one_itemSpecified;
        public ON_OFF_TYPE allow_new_item;
        [XmlIgnore]
        public bool allow_new_itemSpecified;
        /// <summary>
        /// XmlElement on the array writes one item_list element per string with no enclosing list
        /// element. A null or empty array writes none.
        /// </summary>
        [XmlElement("item_list")]
        public string[] item_list;
    }

    /// <summary>Type-specific properties of an index item.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class PROPERTY_ENTRY
    {
        public SELECT_ITEM_PROPERTY_ENTRY select_item_property;
    }

    /// <summary>One index item of a workflow.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class WORKFLOW_SETTINGS_ENTRY
    {
        /// <summary>
        /// index_item_type is written only while index_item_typeSpecified is true. An item read
        /// without the element keeps ITEM_SELECTION (0) with the flag false.
        /// </summary>
        public INDEX_ITEM_TYPE index_item_type;
        [XmlIgnore]
        public bool index_item_typeSpecified;
        public string index_item_name;
        public string message;
        public PROPERTY_ENTRY property;
    }

    /// <summary>Shared folder the scan is sent to.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class DESTINATION_ENTRY
    {
        /// <summary>
        /// Each of the four strings is left out when null.
        /// </summary>
        public string server_name;
        public string file_path;
        public string login_name;
        public string login_password;
    }

    /// <summary>Scan settings common to every colour mode.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class COMMON_SETTINGS_ENTRY
    {
        /// <summary>
        /// Every enum field here except exposure_level has a Specified flag, so each of those
        /// settings can be left out individually. file_name follows the null rule for strings.
        /// </summary>
        public SCAN_RESOLUTION_TYPE resolution;
        [XmlIgnore]
        public bool resolutionSpecified;
        public ON_OFF_TYPE output_per_page;
        [XmlIgnore]
        public bool output_per_pageSpecified;
        public string file_name;
        public ON_OFF_TYPE continuous_scan_mode;
        [XmlIgnore]
        public bool continuous_scan_modeSpecified;
        public ORIGINAL_SIZE_TYPE original_size;
        [XmlIgnore]
        public bool original_sizeSpecified;
        public ORIGINAL_ORIENTATION_TYPE original_orientation;
        [XmlIgnore]
        public bool original_orientationSpecified;
        public DUPLEX_MODE_TYPE duplex_mode;
        [XmlIgnore]
        public bool duplex_modeSpecified;
        /// <summary>
        /// No exposure_levelSpecified exists, so this is written whenever the entry is written; a
        /// new entry sends EXPOSURE_LEVEL_TYPE_AUTO.
        /// </summary>
        public EXPOSURE_LEVEL_TYPE exposure_level;
        public SENDING_SIZE_TYPE sending_size;
        [XmlIgnore]
        public bool sending_sizeSpecified;
    }

    /// <summary>Settings of black-and-white scans.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class BLACK_AND_WHITE_MODE_ENTRY
    {
        /// <summary>
        /// Unlike COLOR_GRAYSCALE_MODE_ENTRY, this block has no jpeg_image.
        /// </summary>
        public FILE_TYPE file_type;
        [XmlIgnore]
        public bool file_typeSpecified;
        public ORIGINAL_IMAGE_TYPE original_image;
        [XmlIgnore]
        public bool original_imageSpecified;
    }

    /// <summary>Settings of colour and grayscale scans.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class COLOR_GRAYSCALE_MODE_ENTRY
    {
        public FILE_TYPE file_type;
        [XmlIgnore]
        public bool file_typeSpecified;
        public JPEG_IMAGE_TYPE jpeg_image;
        [XmlIgnore]
        public bool jpeg_imageSpecified;
        public ORIGINAL_IMAGE_TYPE original_image;
        [XmlIgnore]
        public bool original_imageSpecified;
    }

    /// <summary>Scan and send settings of a workflow.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class SENDING_JOB_SETTINGS_ENTRY
    {
        /// <summary>
        /// The three settings blocks are separate references; a null block is simply not written.
        /// </summary>
        public IMAGE_MODE_TYPE image_mode;
        [XmlIgnore]
        public bool image_modeSpecified;
        public COMMON_SETTINGS_ENTRY common_settings;
        public BLACK_AND_WHITE_MODE_ENTRY black_and_white;
        public COLOR_GRAYSCALE_MODE_ENTRY color_grayscale_mode;
    }

    /// <summary>Complete data of a workflow.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class SENDING_WORKFLOW_INFORMATION_ENTRY
    {
        /// <summary>
        /// This full record is used by add requests, update entries and detail responses. The id
        /// inside common is written only while its idSpecified is set.
        /// </summary>
        public SENDING_WORKFLOW_COMMON_ENTRY common;
        public string password;
        /// <summary>
        /// One workflow_settings element is written per index item, in array order, directly under
        /// the entry.
        /// </summary>
        [XmlElement("workflow_settings")]
        public WORKFLOW_SETTINGS_ENTRY[] workflow_settings;
        public DESTINATION_ENTRY destination_settings;
        public SENDING_JOB_SETTINGS_ENTRY sending_job_settings;
    }

    /// <summary>Workflow to update and its new data.</summary>
    [XmlType(Namespace = "urn:sellelor:settings:sending_workflow")]
    public class SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY
    {
        /// <summary>
        /// identification selects the existing workflow by id and password, and information carries
        /// the data that replaces it.
        /// </summary>
        public SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identification;
        public SENDING_WORKFLOW_INFORMATION_ENTRY information;
    }

    /// <summary>Request of create_sending_workflow_information_enumeration.</summary>
    [MessageContract(WrapperName = "create_sending_workflow_information_enumeration", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class create_sending_workflow_information_enumerationRequest
    {
        /// <summary>
        /// number has no Specified flag, so it is always sent, as 0 if never set.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public int number;

        public create_sending_workflow_information_enumerationRequest() { }
    }

    /// <summary>Response of create_sending_workflow_information_enumeration.</summary>
    [MessageContract(WrapperName = "create_sending_workflow_information_enumerationResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class create_sending_workflow_information_enumerationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// Keep this string: get_sending_workflow_information_list and
        /// destroy_sending_workflow_information_enumeration both take it as their enumeration.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 1)]
        public string enumeration;

        public create_sending_workflow_information_enumerationResponse() { }
    }

    /// <summary>Request of get_sending_workflow_information_list.</summary>
    [MessageContract(WrapperName = "get_sending_workflow_information_list", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class get_sending_workflow_information_listRequest
    {
        /// <summary>
        /// This takes the string returned by create_sending_workflow_information_enumeration.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public string enumeration;

        public get_sending_workflow_information_listRequest() { }
    }

    /// <summary>Response of get_sending_workflow_information_list.</summary>
    [MessageContract(WrapperName = "get_sending_workflow_information_listResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class get_sending_workflow_information_listResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// One sending_workflow_information element is written per listed workflow, directly under
        /// the wrapper with no enclosing list element.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 1)]
        [XmlElement("sending_workflow_information")]
        public SENDING_WORKFLOW_REFERENCE_ENTRY[] sending_workflow_information;

        public get_sending_workflow_information_listResponse() { }
    }

    /// <summary>Request of destroy_sending_workflow_information_enumeration.</summary>
    [MessageContract(WrapperName = "destroy_sending_workflow_information_enumeration", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class destroy_sending_workflow_information_enumerationRequest
    {
        /// <summary>
        /// This passes the same enumeration string used for listing.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public string enumeration;

        public destroy_sending_workflow_information_enumerationRequest() { }
    }

    /// <summary>Response of destroy_sending_workflow_information_enumeration.</summary>
    [MessageContract(WrapperName = "destroy_sending_workflow_information_enumerationResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class destroy_sending_workflow_information_enumerationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;

        public destroy_sending_workflow_information_enumerationResponse() { }
    }

    /// <summary>Request of get_detail_sending_worklow_information.</summary>
    [MessageContract(WrapperName = "get_detail_sending_worklow_information", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class get_detail_sending_worklow_informationRequest
    {
        /// <summary>
        /// Several workflows can be requested in one call, each entry with its own id and password.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        [XmlElement("sending_workflow_identification_information")]
        public SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] sending_workflow_identification_information;

        public get_detail_sending_worklow_informationRequest() { }
    }

    /// <summary>Response of get_detail_sending_worklow_information.</summary>
    [MessageContract(WrapperName = "get_detail_sending_worklow_informationResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class get_detail_sending_worklow_informationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// detail_information repeats once per returned workflow, each a full
        /// SENDING_WORKFLOW_INFORMATION_ENTRY.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 1)]
        [XmlElement("detail_information")]
        public SENDING_WORKFLOW_INFORMATION_ENTRY[] detail_information;

        public get_detail_sending_worklow_informationResponse() { }
    }

    /// <summary>Request of add_sending_workflow_information.</summary>
    [MessageContract(WrapperName = "add_sending_workflow_information", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class add_sending_workflow_informationRequest
    {
        /// <summary>
        /// This adds one workflow per call; the id it receives comes back in the response.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public SENDING_WORKFLOW_INFORMATION_ENTRY sending_workflow_information;

        public add_sending_workflow_informationRequest() { }
    }

    /// <summary>Response of add_sending_workflow_information.</summary>
    [MessageContract(WrapperName = "add_sending_workflow_informationResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class add_sending_workflow_informationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// This is the public view of the new id; what travels on the wire is idElement below.
        /// </summary>
        public int id;
        [XmlIgnore]
        public bool idSpecified;
        /// <summary>
        /// This private array is the body member named id. It yields one element while idSpecified
        /// is set and none otherwise. On receipt, idSpecified becomes true only if at least one id
        /// element arrived, and id takes the first. Example: a response without id leaves
        /// idSpecified false and id 0.
        /// </summary>
        [MessageBodyMember(Name = "id", Namespace = "urn:sellelor:settings", Order = 1)]
        [XmlElement("id")]
        private int[] idElement { get { return idSpecified ? new[] { id } : null; } set { idSpecified = value != null && value.Length > 0; id = idSpecified ? value[0] : default(int); } }

        public add_sending_workflow_informationResponse() { }
    }

    /// <summary>Request of update_sending_workflow_information.</summary>
    [MessageContract(WrapperName = "update_sending_workflow_information", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class update_sending_workflow_informationRequest
    {
        /// <summary>
        /// All updates travel in one request, one sending_workflow_update_information element per
        /// entry.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        [XmlElement("sending_workflow_update_information")]
        public SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY[] sending_workflow_update_information;

        public update_sending_workflow_informationRequest() { }
    }

    /// <summary>Response of update_sending_workflow_information.</summary>
    [MessageContract(WrapperName = "update_sending_workflow_informationResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class update_sending_workflow_informationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;

        public update_sending_workflow_informationResponse() { }
    }

    /// <summary>Request of delete_sending_workflow_information.</summary>
    [MessageContract(WrapperName = "delete_sending_workflow_information", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class delete_sending_workflow_informationRequest
    {
        /// <summary>
        /// Each entry's id and password select one workflow to delete.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        [XmlElement("sending_workflow_identification_information")]
        public SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] sending_workflow_identification_information;

        public delete_sending_workflow_informationRequest() { }
    }

    /// <summary>Response of delete_sending_workflow_information.</summary>
    [MessageContract(WrapperName = "delete_sending_workflow_informationResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class delete_sending_workflow_informationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;

        public delete_sending_workflow_informationResponse() { }
    }

    /// <summary>Request of delete_all_sending_workflow_information.</summary>
    [MessageContract(WrapperName = "delete_all_sending_workflow_information", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class delete_all_sending_workflow_informationRequest
    {
        /// <summary>
        /// There are no body members, so delete_all carries no id or password.
        /// </summary>
        public delete_all_sending_workflow_informationRequest() { }
    }

    /// <summary>Response of delete_all_sending_workflow_information.</summary>
    [MessageContract(WrapperName = "delete_all_sending_workflow_informationResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class delete_all_sending_workflow_informationResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;

        public delete_all_sending_workflow_informationResponse() { }
    }

    /// <summary>Request of get_sending_workflow_information_count.</summary>
    [MessageContract(WrapperName = "get_sending_workflow_information_count", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class get_sending_workflow_information_countRequest
    {
        public get_sending_workflow_information_countRequest() { }
    }

    /// <summary>Response of get_sending_workflow_information_count.</summary>
    [MessageContract(WrapperName = "get_sending_workflow_information_countResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class get_sending_workflow_information_countResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// count is meaningful only while countSpecified is true. A response without a count
        /// element leaves count at 0, which does not mean zero workflows.
        /// </summary>
        public int count;
        [XmlIgnore]
        public bool countSpecified;
        /// <summary>
        /// This works like idElement in the add response: one count element when the flag is set,
        /// otherwise none. On receipt the first element wins and sets the flag.
        /// </summary>
        [MessageBodyMember(Name = "count", Namespace = "urn:sellelor:settings", Order = 1)]
        [XmlElement("count")]
        private int[] countElement { get { return countSpecified ? new[] { count } : null; } set { countSpecified = value != null && value.Length > 0; count = countSpecified ? value[0] : default(int); } }

        public get_sending_workflow_information_countResponse() { }
    }

    /// <summary>Request of search_sending_workflow_information_by_name.</summary>
    [MessageContract(WrapperName = "search_sending_workflow_information_by_name", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class search_sending_workflow_information_by_nameRequest
    {
        /// <summary>
        /// A null workflow_name leaves the element out of the request.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public string workflow_name;

        public search_sending_workflow_information_by_nameRequest() { }
    }

    /// <summary>Response of search_sending_workflow_information_by_name.</summary>
    [MessageContract(WrapperName = "search_sending_workflow_information_by_nameResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class search_sending_workflow_information_by_nameResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// The name search can return several bare common entries, without access_permission.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 1)]
        [XmlElement("sending_workflow_information")]
        public SENDING_WORKFLOW_COMMON_ENTRY[] sending_workflow_information;

        public search_sending_workflow_information_by_nameResponse() { }
    }

    /// <summary>Request of search_sending_workflow_information_by_id.</summary>
    [MessageContract(WrapperName = "search_sending_workflow_information_by_id", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class search_sending_workflow_information_by_idRequest
    {
        /// <summary>
        /// workflow_id has no flag, so it is always sent, as 0 if never set.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public int workflow_id;

        public search_sending_workflow_information_by_idRequest() { }
    }

    /// <summary>Response of search_sending_workflow_information_by_id.</summary>
    [MessageContract(WrapperName = "search_sending_workflow_information_by_idResponse", WrapperNamespace = "urn:sellelor:settings", IsWrapped = true)]
    public class search_sending_workflow_information_by_idResponse
    {
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 0)]
        public RESULT_CODE_TYPE result;
        /// <summary>
        /// The id search yields a single SENDING_WORKFLOW_COMMON_ENTRY, where the name search
        /// yields an array of them.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:sellelor:settings", Order = 1)]
        public SENDING_WORKFLOW_COMMON_ENTRY sending_workflow_information;

        public search_sending_workflow_information_by_idResponse() { }
    }
}
