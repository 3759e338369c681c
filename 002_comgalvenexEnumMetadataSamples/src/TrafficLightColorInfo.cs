/*
 * Declares the shape that TrafficLightColor's JSON metadata maps onto, with the interface leaving
 * callers free of the concrete class.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Interface for TrafficLightColor info that allows mock for unit test
    /// </summary>
    public interface ITrafficLightColorInfo
    {
        int Wavelength { get; set; }
        string IntendedAction { get; set; }
        bool IsColorBlind { get; set; }
        /// <summary>
        /// Receives a JSON array such as [4,5,6].
        /// </summary>
        int[] NTSBRegulations { get; set; }
        /// <summary>
        /// Holds a nested JSON object as a separate type rather than as flat fields.
        /// </summary>
        SubData Example { get; set; }
    }

    public class TrafficLightColorInfo : ITrafficLightColorInfo
    {
        public int Wavelength { get; set; }
        public string IntendedAction { get; set; }
        public bool IsColorBlind { get; set; }
        public int[] NTSBRegulations { get; set; }
        public SubData Example { get; set; }
    }

    /// <summary>
    /// The property names Id and Desc match the keys inside each Example JSON object.
    /// </summary>
    public class SubData
    {
        public int Id { get; set; }
        public string Desc { get; set; }
    }

}
