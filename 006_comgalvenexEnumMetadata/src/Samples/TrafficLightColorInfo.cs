namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Output type named by TrafficLightColor; settable properties let the JSON fill it.
    /// </summary>
    public class TrafficLightColorInfo:ITrafficLightColorInfo
    {
        public int Wavelength { get; set; }
        public string IntendedAction { get; set; }
        public bool IsColorBlind { get; set; }
        public int[] NTSBRegulations { get; set; }
        public SubData Example { get; set; }
    }

    /// <summary>
    /// Filled from the nested Example object of each TrafficLightColor JSON.
    /// </summary>
    public class SubData
    {
        public int Id { get; set; }
        public string Desc { get; set; }
    }
}
