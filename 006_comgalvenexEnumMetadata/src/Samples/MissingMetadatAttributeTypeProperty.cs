/*
 * Declares MissingMetadatAttributeTypeProperty, whose specification passes null for the attribute
 * type.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    using com.galvenex.EnumMetadata.Core.Attributes;

    /// <summary>
    /// Dynamic mode and the ClientStatusInfo output type are still given, and both members carry
    /// JSON.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Dynamic, null, typeof(ClientStatusInfo))]
    public enum MissingMetadatAttributeTypeProperty
    {
        [EnumDynamicInfo(@"{""Id"": 1, ""Code"":""One"", ""Description"":""One Description""}")]
        Value1 = 1,
        [EnumDynamicInfo(@"{""Id"": 2, ""Code"":""Two"", ""Description"":""Two Description""}")]
        Value2 = 2
    }
}
