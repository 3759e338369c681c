/*
 * Traffic light colors carry dynamic JSON metadata whose keys match TrafficLightColorInfo,
 * including a nested array and a nested object. Each NTSBRegulations array matches the int[]
 * property, and each Example object matches SubData's Id and Desc.
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    /// <remarks>
    /// Specification is shown as for illustration purpose and could just use defaults instead.
    /// </remarks>
    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(TrafficLightColorInfo))]
    public enum TrafficLightColor
    {
        /// <summary>
        /// In this member and the ones below, Example Id is 100 plus the enum value: Unknown 0
        /// gives 100, and Green 3 gives 103.
        /// </summary>
        [EnumDynamicInfo("{\"Wavelength\": 0, \"IntendedAction\":\"Unknown\", \"IsColorBlind\": false, \"NTSBRegulations\":[1,2,3], \"Example\": {\"Id\": 100, \"Desc\":\"Description for 100\"} }")]
        Unknown = 0,

        [EnumDynamicInfo("{\"Wavelength\": 650, \"IntendedAction\":\"Stop\", \"IsColorBlind\": false, \"NTSBRegulations\":[4,5,6], \"Example\": {\"Id\": 101, \"Desc\":\"Description for 101\"} }")]
        Red = 1,

        [EnumDynamicInfo("{\"Wavelength\": 570, \"IntendedAction\":\"Slow\", \"IsColorBlind\": false, \"NTSBRegulations\":[7,8,9], \"Example\": {\"Id\": 102, \"Desc\":\"Description for 102\"} }")]
        Yellow = 2,

        /// <summary>
        /// Green is the only member with IsColorBlind set to true.
        /// </summary>
        [EnumDynamicInfo("{\"Wavelength\": 510, \"IntendedAction\":\"Proceed\", \"IsColorBlind\": true, \"NTSBRegulations\":[10,11,12], \"Example\": {\"Id\": 103, \"Desc\":\"Description for 103\"} }")]
        Green = 3
    }
}
