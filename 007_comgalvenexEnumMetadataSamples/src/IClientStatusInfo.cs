/*
 * Read-write contract for client status metadata, implemented by ClientStatusInfo.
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
