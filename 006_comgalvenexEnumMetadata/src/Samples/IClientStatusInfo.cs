/*
 * Declares the four read-write properties that ClientStatus's JSON objects supply by name.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    public interface IClientStatusInfo
    {
        int Id { get; set; }
        string Code { get; set; }
        string Description { get; set; }
        bool IsMapped { get; set; }
    }
}
