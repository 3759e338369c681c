/*
 * Members carry dynamic JSON info, but the enum has no EnumInfoSpecification, so no mode,
 * attribute type or output type is named.
 */
using com.galvenex.EnumMetadata.Core.Attributes;
namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Enumeration without an info specification.
    /// </summary>
    public enum MissingEnumInfoSpecification
    {
        [EnumDynamicInfo("{\"Id\": 1, \"Code\":\"One\", \"Description\":\"One Description\"}")]
        Value1 = 1,
        [EnumDynamicInfo("{\"Id\": 2, \"Code\":\"Two\", \"Description\":\"Two Description\"}")]
        Value2 = 2
    }
}
