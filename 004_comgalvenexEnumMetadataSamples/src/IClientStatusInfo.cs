/*
 * Property contract matching the keys in each ClientStatus JSON entry.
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
