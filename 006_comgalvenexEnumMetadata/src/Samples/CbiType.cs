/*
 * Defines the CbiType code table in the Samples namespace as eight Static-mode members, each
 * tagged with CodeTableInfoAttribute. That attribute type is named twice in the specification,
 * once for each type argument, and each member sets only its MappedId, MappedCode and Description.
 */
using com.galvenex.EnumMetadata.Core.Attributes;
using com.galvenex.EnumMetadata.Samples;

namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// The numeric values run without gaps from 1 to 8, and no member has value 0.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Static, typeof(CodeTableInfoAttribute), typeof(CodeTableInfoAttribute))]
    public enum CbiType
    {
        [CodeTableInfo(MappedId = 1, MappedCode = @"LO", Description = @"Location")]
        LO = 1,

        [CodeTableInfo(MappedId = 2, MappedCode = @"NL", Description = @"Non-Location")]
        NL = 2,

        [CodeTableInfo(MappedId = 3, MappedCode = @"GA", Description = @"Geographic Area")]
        GA = 3,

        [CodeTableInfo(MappedId = 4, MappedCode = @"MUBI", Description = @"Misc. Unreported Business Interest")]
        MUBI = 4,

        [CodeTableInfo(MappedId = 5, MappedCode = @"POBI", Description = @"Premium Only Business Interest")]
        POBI = 5,

        [CodeTableInfo(MappedId = 6, MappedCode = @"SEBI", Description = @"Specific Event Business Interest")]
        SEBI = 6,

        /// <summary>
        /// ETRPBI = 7 shows the pattern every member keeps: MappedId 7 repeats the numeric value,
        /// and MappedCode repeats the member name.
        /// </summary>
        [CodeTableInfo(MappedId = 7, MappedCode = @"ETRPBI", Description = @"Exported Tariff Return Premium Business Interest")]
        ETRPBI = 7,

        [CodeTableInfo(MappedId = 8, MappedCode = @"UBI", Description = @"Unreported Business Interest")]
        UBI = 8,
    }
}
