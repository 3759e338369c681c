/*
 * Attaches Dynamic JSON metadata to each traffic-light color. The JSON keys match
 * TrafficLightColorInfo's properties, including an integer array and a nested Example object that
 * maps onto SubData.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    using com.galvenex.EnumMetadata.Core.Attributes;

    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(TrafficLightColorInfo))]
    public enum TrafficLightColor
    {
        /// <summary>
        /// The values follow fixed patterns. NTSBRegulations holds three consecutive numbers
        /// starting at three times the enum value plus one, Example.Id is 100 plus the enum value,
        /// and IsColorBlind is true only for Green. For example, Red = 1 gets regulations 4, 5, 6
        /// and Example.Id 101.
        /// </summary>
        [EnumDynamicInfo(@"{""Wavelength"": 0, ""IntendedAction"":""Unknown"", ""IsColorBlind"": false, ""NTSBRegulations"":[1,2,3], ""Example"": {""Id"": 100, ""Desc"":""Description for 100""} }")]
        Unknown = 0,

        /// <summary>
        /// Wavelength is 0 for Unknown and a distinct positive number for each real color, here
        /// 650.
        /// </summary>
        [EnumDynamicInfo(@"{""Wavelength"": 650, ""IntendedAction"":""Stop"", ""IsColorBlind"": false, ""NTSBRegulations"":[4,5,6], ""Example"": {""Id"": 101, ""Desc"":""Description for 101""} }")]
        Red = 1,

        [EnumDynamicInfo(@"{""Wavelength"": 570, ""IntendedAction"":""Slow"", ""IsColorBlind"": false, ""NTSBRegulations"":[7,8,9], ""Example"": {""Id"": 102, ""Desc"":""Description for 102""} }")]
        Yellow = 2,

        [EnumDynamicInfo(@"{""Wavelength"": 510, ""IntendedAction"":""Proceed"", ""IsColorBlind"": true, ""NTSBRegulations"":[10,11,12], ""Example"": {""Id"": 103, ""Desc"":""Description for 103""} }")]
        Green = 3,
    }
}
