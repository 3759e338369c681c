/*
 * Property contract for traffic-light metadata, including an int array and a nested SubData
 * object.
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
