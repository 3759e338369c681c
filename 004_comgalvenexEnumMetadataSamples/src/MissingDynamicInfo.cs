/*
 * Dynamic-mode sample in which only one member carries JSON metadata, so the lookup has a member
 * with no info.
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum MissingDynamicInfo
    {
        /// <summary>
        /// No EnumDynamicInfo attribute here, so Value1 has no JSON to read.
        /// </summary>
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2,
    }
}
