/*
 * Plain settable property bag, named as the output type for ClientStatus metadata.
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
