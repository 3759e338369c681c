using com.galvenex.EnumMetadata.Core.Attributes;
namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Enumeration whose info specification uses an invalid info mode.
    /// </summary>
    [EnumInfoSpecification((InfoModeOptions)0, typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum InvalidInfoMode
    {
        /// <summary>
        /// The JSON is valid; only the mode is at fault.
        /// </summary>
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2
    }
}
