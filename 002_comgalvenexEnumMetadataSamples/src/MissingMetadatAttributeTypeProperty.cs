using com.galvenex.EnumMetadata.Core.Attributes;
namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Enumeration whose info specification lacks the metadata attribute type.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Dynamic, null, typeof(ClientStatusInfo))]
    public enum MissingMetadatAttributeTypeProperty
    {
        /// <summary>
        /// The values are well formed, so any failure comes from the specification.
        /// </summary>
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2
    }
}
