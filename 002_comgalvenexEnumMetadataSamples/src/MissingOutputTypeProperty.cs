/*
 * The specification sets Dynamic mode and the EnumDynamicInfo attribute type. The output type is
 * null, so no class is named for the JSON.
 */
using com.galvenex.EnumMetadata.Core.Attributes;
namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Enumeration whose info specification lacks the output type.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), null)]
    public enum MissingOutputTypeProperty
    {
        /// <summary>
        /// The JSON keys match ClientStatusInfo, but this enum does not name that class.
        /// </summary>
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2
    }
}
