namespace com.galvenex.EnumMetadata.Samples
{
    public interface ITrafficLightColorInfo
    {
        // Wavelength in nm. Values are for demonstration purposes only.
        int Wavelength { get; set; }
        // Description of action that should be taken when light reaches said color
        string IntendedAction { get; set; }
        // True if color's intent can be interpreted by person who is color-blind.
        bool IsColorBlind { get; set; }
        // Audit of NTSB Regulations that demand this color traffic light.
        int[] NTSBRegulations { get; set; }
        /// <summary>
        /// Sample nested object, filled from the Example JSON object; shows that values do not have
        /// to be flat.
        /// </summary>
        SubData Example { get; set; }
    }
}
