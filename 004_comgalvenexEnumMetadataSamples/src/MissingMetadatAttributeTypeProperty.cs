/*
 * Dynamic-mode sample whose specification passes null where the metadata attribute type belongs,
 * while members still carry JSON.
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Only the output type, ClientStatusInfo, is given here.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Dynamic, null, typeof(ClientStatusInfo))]
    public enum MissingMetadatAttributeTypeProperty
    {
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2,
    }
}
