/*
 * Declares a help topic's string id, its cross-company flag and its skin name.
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
