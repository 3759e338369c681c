/*
 * Output type for TrafficLightColor metadata, with a nested SubData object for the Example key.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    public class TrafficLightColorInfo : ITrafficLightColorInfo
    {
        public int Wavelength { get; set; }
        public string IntendedAction { get; set; }
        public bool IsColorBlind { get; set; }
        public int[] NTSBRegulations { get; set; }
        public SubData Example { get; set; }
    }

    /// <summary>
    /// Shape of the nested Example object in each JSON entry.
    /// </summary>
    public class SubData
    {
        public int Id { get; set; }
        public string Desc { get; set; }
    }
}
