using com.galvenex.EnumMetadata.Core.Attributes;
namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Enumeration with a value that lacks its dynamic info.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum MissingDynamicInfo
    {
        /// <summary>
        /// No EnumDynamicInfo here on purpose.
        /// </summary>
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2
    }
}
