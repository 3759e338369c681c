/*
 * Output type that each ClientStatus JSON entry is read into, one property per key.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    public class ClientStatusInfo : IClientStatusInfo
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public bool IsMapped { get; set; }
    }
}
