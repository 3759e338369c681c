/*
 * Declares MissingDynamicInfo in Dynamic mode, where Value1 carries no EnumDynamicInfo attribute
 * and only Value2 has a JSON string.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    using com.galvenex.EnumMetadata.Core.Attributes;

    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum MissingDynamicInfo
    {
        Value1 = 1,

        [EnumDynamicInfo(@"{""Id"": 2, ""Code"":""Two"", ""Description"":""Two Description""}")]
        Value2 = 2
    }
}
