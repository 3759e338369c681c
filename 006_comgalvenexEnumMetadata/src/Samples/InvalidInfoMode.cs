/*
 * Declares InvalidInfoMode with Dynamic-style JSON metadata and ClientStatusInfo as the output
 * type.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    using com.galvenex.EnumMetadata.Core.Attributes;

    /// <summary>
    /// The mode argument is default(InfoModeOptions) rather than the named Static or Dynamic option
    /// used by the other enums.
    /// </summary>
    [EnumInfoSpecification(default(InfoModeOptions), typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum InvalidInfoMode
    {
        [EnumDynamicInfo(@"{""Id"": 1, ""Code"":""One"", ""Description"":""One Description""}")]
        Value1 = 1,

        [EnumDynamicInfo(@"{""Id"": 2, ""Code"":""Two"", ""Description"":""Two Description""}")]
        Value2 = 2
    }
}
