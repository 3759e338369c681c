/*
 * Sample enum with dynamic JSON metadata that includes an array and a nested object. The keys
 * match the TrafficLightColorInfo properties.
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Each JSON string sets all five properties. NTSBRegulations is a JSON array read into the
    /// int[] property. Example is a nested object with Id and Desc read into SubData. For instance,
    /// Red gives Wavelength 650 and Example.Id 101. Example Ids run from 100 to 103, so each equals
    /// 100 plus the member's value.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(TrafficLightColorInfo))]
    public enum TrafficLightColor
    {
        // Represents an Unknown state.
        [EnumDynamicInfo("{\"Wavelength\": 0, \"IntendedAction\":\"Unknown\", \"IsColorBlind\": false, \"NTSBRegulations\":[1,2,3], \"Example\": {\"Id\": 100, \"Desc\":\"Description for 100\"} }")]
        Unknown = 0,

        // Represents a stop signal.
        [EnumDynamicInfo("{\"Wavelength\": 650, \"IntendedAction\":\"Stop\", \"IsColorBlind\": false, \"NTSBRegulations\":[4,5,6], \"Example\": {\"Id\": 101, \"Desc\":\"Description for 101\"} }")]
        Red = 1,

        // Represents a slow down signal.
        [EnumDynamicInfo("{\"Wavelength\": 570, \"IntendedAction\":\"Slow\", \"IsColorBlind\": false, \"NTSBRegulations\":[7,8,9], \"Example\": {\"Id\": 102, \"Desc\":\"Description for 102\"} }")]
        Yellow = 2,

        // Represents a proceed signal.
        [EnumDynamicInfo("{\"Wavelength\": 510, \"IntendedAction\":\"Proceed\", \"IsColorBlind\": true, \"NTSBRegulations\":[10,11,12], \"Example\": {\"Id\": 103, \"Desc\":\"Description for 103\"} }")]
        Green = 3,
    }
}
