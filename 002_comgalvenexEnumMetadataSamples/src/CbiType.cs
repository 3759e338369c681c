/*
 * Defines the CbiType code table as a plain enum whose metadata comes from compile-time
 * CodeTableInfo attributes. The specification sets Static mode and names CodeTableInfoAttribute as
 * both the attribute to read and the output type.
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// CBIType code table values.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Static, typeof(CodeTableInfoAttribute), typeof(CodeTableInfoAttribute))]
    public enum CbiType
    {
        /// <summary>
        /// Each MappedId equals the member's numeric value and each MappedCode equals its name (LO
        /// = 1, MappedId 1, "LO"). ShortName, LongName and Tag are not set, so they stay null.
        /// </summary>
        [CodeTableInfo(MappedId = 1, MappedCode = "LO", Description = "Location")]
        LO = 1,
        [CodeTableInfo(MappedId = 2, MappedCode = "NL", Description = "Non-Location")]
        NL = 2,
        [CodeTableInfo(MappedId = 3, MappedCode = "GA", Description = "Geographic Area")]
        GA = 3,
        [CodeTableInfo(MappedId = 4, MappedCode = "MUBI", Description = "Misc. Unreported Business Interest")]
        MUBI = 4,
        [CodeTableInfo(MappedId = 5, MappedCode = "POBI", Description = "Premium Only Business Interest")]
        POBI = 5,
        [CodeTableInfo(MappedId = 6, MappedCode = "SEBI", Description = "Specific Event Business Interest")]
        SEBI = 6,
        [CodeTableInfo(MappedId = 7, MappedCode = "ETRPBI", Description = "Exported Tariff Return Premium Business Interest")]
        ETRPBI = 7,
        [CodeTableInfo(MappedId = 8, MappedCode = "UBI", Description = "Unreported Business Interest")]
        UBI = 8,
    }
}
