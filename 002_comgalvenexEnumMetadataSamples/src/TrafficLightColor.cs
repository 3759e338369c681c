/*
 * Attaches JSON metadata to each traffic light color, which Dynamic mode maps onto
 * TrafficLightColorInfo. The payloads include an integer array and a nested object, not just flat
 * scalar values.
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// The TrafficLightColor enumeration lists possible TrafficLight colors.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(TrafficLightColorInfo))]
    public enum TrafficLightColor
    {
        /// <summary>
        /// The NTSBRegulations array maps to int[], and the nested Example object maps to SubData
        /// through its Id and Desc keys.
        /// </summary>
        [EnumDynamicInfo("{\"Wavelength\": 0, \"IntendedAction\":\"Unknown\", \"IsColorBlind\": false, \"NTSBRegulations\":[1,2,3], \"Example\": {\"Id\": 100, \"Desc\":\"Description for 100\"} }")]
        Unknown = 0,
        /// <summary>
        /// Red's Wavelength value is 650, and its Example Id is 101.
        /// </summary>
        [EnumDynamicInfo("{\"Wavelength\": 650, \"IntendedAction\":\"Stop\", \"IsColorBlind\": false, \"NTSBRegulations\":[4,5,6], \"Example\": {\"Id\": 101, \"Desc\":\"Description for 101\"} }")]
        Red = 1,
        [EnumDynamicInfo("{\"Wavelength\": 570, \"IntendedAction\":\"Slow\", \"IsColorBlind\": false, \"NTSBRegulations\":[7,8,9], \"Example\": {\"Id\": 102, \"Desc\":\"Description for 102\"} }")]
        Yellow = 2,
        /// <summary>
        /// Green is the only member with IsColorBlind true. The Example Ids rise from 100 to 103 in
        /// step with the enum values.
        /// </summary>
        [EnumDynamicInfo("{\"Wavelength\": 510, \"IntendedAction\":\"Proceed\", \"IsColorBlind\": true, \"NTSBRegulations\":[10,11,12], \"Example\": {\"Id\": 103, \"Desc\":\"Description for 103\"} }")]
        Green = 3,
    }
}
