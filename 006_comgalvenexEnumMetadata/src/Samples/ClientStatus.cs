/*
 * Declares ClientStatus in Dynamic mode, so each member's metadata is a JSON string read through
 * EnumDynamicInfoAttribute. ClientStatusInfo is named as the output type.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    using com.galvenex.EnumMetadata.Core.Attributes;

    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum ClientStatus
    {
        /// <summary>
        /// The JSON keys match IClientStatusInfo's four properties. Each Id is the enum value plus
        /// 10, so Active = 1 has Id 11, and only Unknown has IsMapped false.
        /// </summary>
        [EnumDynamicInfo(@"{""Id"": 10, ""Code"":""U"", ""Description"":""Unknown Status"", ""IsMapped"": false}")]
        Unknown = 0,

        [EnumDynamicInfo(@"{""Id"": 11, ""Code"":""A"", ""Description"":""Active Status"", ""IsMapped"": true}")]
        Active = 1,

        [EnumDynamicInfo(@"{""Id"": 12, ""Code"":""I"", ""Description"":""Inactive Status"", ""IsMapped"": true}")]
        Inactive = 2,
    }
}
