/*
 * Declares MissingEnumInfoSpecification, whose members carry EnumDynamicInfo JSON while the enum
 * itself has no EnumInfoSpecification.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    using com.galvenex.EnumMetadata.Core.Attributes;

    public enum MissingEnumInfoSpecification {
        [EnumDynamicInfo(@"{""Id"": 1, ""Code"":""One"", ""Description"":""One Description""}")]
        Value1 = 1,

        [EnumDynamicInfo(@"{""Id"": 2, ""Code"":""Two"", ""Description"":""Two Description""}")]
        Value2 = 2
    }
}
