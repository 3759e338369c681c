/*
 * Concrete output type for TrafficLightColor metadata, with SubData giving the shape of each
 * member's nested Example object.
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

    public class SubData
    {
        public int Id { get; set; }

        public string Desc { get; set; }
    }
}
