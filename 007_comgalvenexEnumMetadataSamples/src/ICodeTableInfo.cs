/*
 * Read-write contract for code-table metadata; CodeTableInfoAttribute implements it, so attribute
 * instances can serve as results.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    public interface ICodeTableInfo
    {
        int MappedId { get; set; }

        string MappedCode { get; set; }

        string ShortName { get; set; }

        string LongName { get; set; }

        string Description { get; set; }

        string Tag { get; set; }
    }
}
