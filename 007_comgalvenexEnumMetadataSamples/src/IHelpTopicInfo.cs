/*
 * Read-write contract for help topic metadata, implemented by HelpTopicInfoAttribute.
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
