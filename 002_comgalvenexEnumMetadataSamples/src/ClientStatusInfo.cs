namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Interface for ClientStatus info that allows mock for unit test
    /// </summary>
    public interface IClientStatusInfo
    {
        int Id { get; set; }
        string Code { get; set; }
        string Description { get; set; }
        bool IsMapped { get; set; }
    }

    /// <summary>
    /// Concrete info type used to deserialize specified EnumMetadata
    /// </summary>
    public class ClientStatusInfo : IClientStatusInfo
    {
        /// <summary>
        /// Kept explicit so deserialization still works if another constructor is added.
        /// </summary>
        public ClientStatusInfo() { }

        public int Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public bool IsMapped { get; set; }
    }
}
