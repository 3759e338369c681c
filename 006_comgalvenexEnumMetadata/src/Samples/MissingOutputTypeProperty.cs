/*
 * Declares MissingOutputTypeProperty, whose specification names EnumDynamicInfoAttribute but
 * passes null where the other Dynamic enums name an output type.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    using com.galvenex.EnumMetadata.Core.Attributes;

    /// <summary>
    /// Both members still carry JSON objects with Id, Code and Description keys.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), null)]
    public enum MissingOutputTypeProperty
    {
        [EnumDynamicInfo(@"{""Id"": 1, ""Code"":""One"", ""Description"":""One Description""}")]
        Value1 = 1,

        [EnumDynamicInfo(@"{""Id"": 2, ""Code"":""Two"", ""Description"":""Two Description""}")]
        Value2 = 2
    }
}
