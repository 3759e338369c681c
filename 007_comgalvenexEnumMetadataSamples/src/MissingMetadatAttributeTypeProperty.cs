/*
 * Dynamic-mode sample whose specification passes null as its second argument, the attribute type.
 * Each member still carries JSON with ClientStatusInfo's Id, Code and Description keys.
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples {
    [EnumInfoSpecification(InfoModeOptions.Dynamic, null, typeof(ClientStatusInfo))]
    public enum MissingMetadatAttributeTypeProperty {
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2
    }
}
