/*
 * Enum whose members carry JSON metadata but which lacks the EnumInfoSpecification attribute, so
 * no mode or types are declared.
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    public enum MissingEnumInfoSpecification
    {
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2,
    }
}
