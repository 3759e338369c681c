using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Misconfigured sample: InfoModeOptions.None is used to show the error handling for an invalid
    /// mode.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.None, typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum InvalidInfoMode
    {
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2,
    }
}
