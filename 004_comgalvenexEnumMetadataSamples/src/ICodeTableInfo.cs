/*
 * Property contract for code-table metadata. CbiType sets only MappedId, MappedCode and
 * Description.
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
