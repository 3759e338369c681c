/*
 * Declares CbiType in the Library namespace as eight members, each tagged with a CodeTableInfo
 * attribute that holds an id, a short code and a readable description. The enum-level
 * EnumInfoSpecification selects Static mode and passes CodeTableInfoAttribute for both of its type
 * arguments.
 */
using com.galvenex.EnumMetadata.Core.Attributes;
using com.galvenex.EnumMetadata.Samples;

namespace Library
{
    /// <summary>
    /// In every member, MappedId equals the enum's numeric value and MappedCode equals the member
    /// name. For example, POBI = 5 carries MappedId 5 and MappedCode POBI. A new member that
    /// follows this pattern needs both to match.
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

        [CodeTableInfo(MappedId = 7, MappedCode = @"ETRPBI", Description = @"Exported Tariff Return Premium Business Interest")]
        ETRPBI = 7,

        [CodeTableInfo(MappedId = 8, MappedCode = @"UBI", Description = @"Unreported Business Interest")]
        UBI = 8,
    }
}
