namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Output type named by ClientStatus; settable properties let the JSON fill it.
    /// </summary>
    public class ClientStatusInfo:IClientStatusInfo
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public bool IsMapped { get; set; }
    }
}
