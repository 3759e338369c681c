/*
 * Defines eight code-table entries with static metadata. The specification names
 * CodeTableInfoAttribute both as the attribute read and as the type handed back, so each member's
 * attribute instance is itself its metadata. Every MappedId equals its member's numeric value, and
 * every MappedCode equals its member name; for example, MUBI = 4 has MappedId 4 and code "MUBI".
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    [EnumInfoSpecification(InfoModeOptions.Static, typeof(CodeTableInfoAttribute), typeof(CodeTableInfoAttribute))]
    public enum CbiType
    {
        /// <summary>
        /// Named-property syntax uses the parameterless constructor, so ShortName, LongName and Tag
        /// stay null on every member here.
        /// </summary>
        [CodeTableInfo(MappedId = 1, MappedCode = "LO", Description = "Location")]
        LO = 1,
        [CodeTableInfo(MappedId = 2, MappedCode = "NL", Description = "Non-Location")]
        NL,
        [CodeTableInfo(MappedId = 3, MappedCode = "GA", Description = "Geographic Area")]
        GA,
        [CodeTableInfo(MappedId = 4, MappedCode = "MUBI", Description = "Misc. Unreported Business Interest")]
        MUBI,
        [CodeTableInfo(MappedId = 5, MappedCode = "POBI", Description = "Premium Only Business Interest")]
        POBI,
        [CodeTableInfo(MappedId = 6, MappedCode = "SEBI", Description = "Specific Event Business Interest")]
        SEBI,
        [CodeTableInfo(MappedId = 7, MappedCode = "ETRPBI", Description = "Exported Tariff Return Premium Business Interest")]
        ETRPBI,
        [CodeTableInfo(MappedId = 8, MappedCode = "UBI", Description = "Unreported Business Interest")]
        UBI,
    }
}
