using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Misconfigured sample: the undefined mode 0 is used to show the error handling for an invalid
    /// mode.
    /// </summary>
    [EnumInfoSpecification((InfoModeOptions)0, typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum InvalidInfoMode
    {
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2,
    }
}
