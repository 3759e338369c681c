/*
 * Declares sample enums whose members carry per-value metadata, either as properties set on an
 * attribute or as a JSON string, with EnumInfoSpecification naming each enum's info mode, the
 * attribute type to read and the output type to fill. CbiType, CodeTableByInfoClass, HelpTopic,
 * TrafficLightColor and ClientStatus are fully specified; the later enums each change one piece:
 * no specification, a null attribute type, a null output type, a mode cast from 0, or a member
 * with no attribute. CustomEnumExtensions gives two of the enums a typed Info() call over the
 * generic EnumExtensions.Info<T>.
 */
using com.galvenex.ExtendedEnum;
using com.galvenex.ExtendedEnum.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    // The sample enums that ExtensionMethodTests runs on, declared with ExtendedEnum's attributes
    // (the Samples folders use Core's); same members and data as the other Samples folders, whose
    // info types the project file compiles in from 004.

    [EnumInfoSpecification(InfoModeOptions.Static, typeof(CodeTableInfoAttribute), typeof(CodeTableInfoAttribute))]
    public enum CbiType
    {
        /// <summary>
        /// On every member the MappedId equals the enum value and the MappedCode equals the member
        /// name, e.g. ETRPBI = 7 maps to 7 and "ETRPBI".
        /// </summary>
        [CodeTableInfo(MappedId = 1, MappedCode = "LO", Description = "Location")]
        LO = 1,
        [CodeTableInfo(MappedId = 2, MappedCode = "NL", Description = "Non-Location")]
        NL = 2,
        [CodeTableInfo(MappedId = 3, MappedCode = "GA", Description = "Geographic Area")]
        GA = 3,
        [CodeTableInfo(MappedId = 4, MappedCode = "MUBI", Description = "Misc. Unreported Business Interest")]
        MUBI = 4,
        [CodeTableInfo(MappedId = 5, MappedCode = "POBI", Description = "Premium Only Business Interest")]
        POBI = 5,
        [CodeTableInfo(MappedId = 6, MappedCode = "SEBI", Description = "Specific Event Business Interest")]
        SEBI = 6,
        [CodeTableInfo(MappedId = 7, MappedCode = "ETRPBI", Description = "Exported Tariff Return Premium Business Interest")]
        ETRPBI = 7,
        [CodeTableInfo(MappedId = 8, MappedCode = "UBI", Description = "Unreported Business Interest")]
        UBI = 8,
    }

    /// <summary>
    /// Settable copy of the code-table fields, named as the output type by CodeTableByInfoClass.
    /// ShortName, LongName and Tag are never set by the attributes in this file.
    /// </summary>
    public class CodeTableInfo : ICodeTableInfo
    {
        public int MappedId { get; set; }
        public string MappedCode { get; set; }
        public string ShortName { get; set; }
        public string LongName { get; set; }
        public string Description { get; set; }
        public string Tag { get; set; }
    }

    /// <summary>
    /// Same attribute data as CbiType.LO, but the output type is the CodeTableInfo class rather
    /// than the attribute type itself.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Static, typeof(CodeTableInfoAttribute), typeof(CodeTableInfo))]
    public enum CodeTableByInfoClass
    {
        [CodeTableInfo(MappedId = 1, MappedCode = "LO", Description = "Location")]
        LO = 1,
    }

    [EnumInfoSpecification(InfoModeOptions.Static, typeof(HelpTopicInfoAttribute), typeof(HelpTopicInfoAttribute))]
    public enum HelpTopic
    {
        /// <summary>
        /// The third argument is "Threepane" only on Overview and EngineeringView; the other
        /// members pass an empty string.
        /// </summary>
        [HelpTopicInfo("000", true, "Threepane")]
        Overview = 1,
        [HelpTopicInfo("001", true, "")]
        AccountView = 2,
        [HelpTopicInfo("002", true, "")]
        LocationsView = 3,
        [HelpTopicInfo("101", false, "Threepane")]
        EngineeringView = 4,
        [HelpTopicInfo("102", false, "")]
        ConstructionView = 5
    }

    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(TrafficLightColorInfo))]
    public enum TrafficLightColor
    {
        /// <summary>
        /// Each JSON holds a nested Example object and an NTSBRegulations array besides the flat
        /// fields. Example.Id is 100 plus the enum value, e.g. Green = 3 gives 103.
        /// </summary>
        [EnumDynamicInfo("{\"Wavelength\": 0, \"IntendedAction\":\"Unknown\", \"IsColorBlind\": false, \"NTSBRegulations\":[1,2,3], \"Example\": {\"Id\": 100, \"Desc\":\"Description for 100\"} }")]
        Unknown = 0,
        [EnumDynamicInfo("{\"Wavelength\": 650, \"IntendedAction\":\"Stop\", \"IsColorBlind\": false, \"NTSBRegulations\":[4,5,6], \"Example\": {\"Id\": 101, \"Desc\":\"Description for 101\"} }")]
        Red = 1,
        [EnumDynamicInfo("{\"Wavelength\": 570, \"IntendedAction\":\"Slow\", \"IsColorBlind\": false, \"NTSBRegulations\":[7,8,9], \"Example\": {\"Id\": 102, \"Desc\":\"Description for 102\"} }")]
        Yellow = 2,
        [EnumDynamicInfo("{\"Wavelength\": 510, \"IntendedAction\":\"Proceed\", \"IsColorBlind\": true, \"NTSBRegulations\":[10,11,12], \"Example\": {\"Id\": 103, \"Desc\":\"Description for 103\"} }")]
        Green = 3,
    }

    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum ClientStatus
    {
        /// <summary>
        /// The JSON keys match ClientStatusInfo's settable properties. Id is the enum value plus
        /// 10, e.g. Inactive = 2 gives 12.
        /// </summary>
        [EnumDynamicInfo("{\"Id\": 10, \"Code\":\"U\", \"Description\":\"Unknown Status\", \"IsMapped\": false}")]
        Unknown = 0,
        [EnumDynamicInfo("{\"Id\": 11, \"Code\":\"A\", \"Description\":\"Active Status\", \"IsMapped\": true}")]
        Active = 1,
        [EnumDynamicInfo("{\"Id\": 12, \"Code\":\"I\", \"Description\":\"Inactive Status\", \"IsMapped\": true}")]
        Inactive = 2,
    }

    /// <summary>
    /// Members carry EnumDynamicInfo, but the enum has no EnumInfoSpecification, and its JSON has
    /// no IsMapped key.
    /// </summary>
    public enum MissingEnumInfoSpecification
    {
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2
    }

    /// <summary>
    /// The attribute-type argument is null, while the mode and output type are the same as on
    /// ClientStatus.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Dynamic, null, typeof(ClientStatusInfo))]
    public enum MissingMetadatAttributeTypeProperty
    {
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2
    }

    /// <summary>
    /// The output-type argument is null, while the mode and attribute type are the same as on
    /// ClientStatus.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), null)]
    public enum MissingOutputTypeProperty
    {
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2
    }

    /// <summary>
    /// The mode is the integer 0 cast to InfoModeOptions rather than a named member.
    /// </summary>
    [EnumInfoSpecification((InfoModeOptions)0, typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum InvalidInfoMode
    {
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2
    }

    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum MissingDynamicInfo
    {
        /// <summary>
        /// Value1 has no EnumDynamicInfo attribute; Value2 has one, so this enum mixes members with
        /// and without metadata.
        /// </summary>
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2
    }

    public static class CustomEnumExtensions
    {
        /// <summary>
        /// Fixes the type argument to IClientStatusInfo so callers can write status.Info() and get
        /// the interface back.
        /// </summary>
        public static IClientStatusInfo Info(this ClientStatus clientStatus)
        {
            return EnumExtensions.Info<IClientStatusInfo>(clientStatus);
        }

        /// <summary>
        /// Fixes the type argument to IHelpTopicInfo so callers can write topic.Info() without a
        /// type argument.
        /// </summary>
        public static IHelpTopicInfo Info(this HelpTopic helpTopic)
        {
            return EnumExtensions.Info<IHelpTopicInfo>(helpTopic);
        }
    }
}
