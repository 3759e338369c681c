/*
 * Describes TrafficLightColor metadata, including an integer array and a nested SubData object
 * filled from JSON.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    public interface ITrafficLightColorInfo
    {
        int Wavelength { get; set; }
        string IntendedAction { get; set; }
        bool IsColorBlind { get; set; }
        int[] NTSBRegulations { get; set; }
        SubData Example { get; set; }
    }
}
