/*
 * Property contract with a string id, a flag and a skin name.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    public interface IHelpTopicInfo
    {
        string Id { get; set; }
        bool IsContentCrossCompany { get; set; }
        string SkinName { get; set; }
    }
}
