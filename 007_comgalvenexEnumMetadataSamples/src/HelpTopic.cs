/*
 * Declares help topics with static metadata, where HelpTopicInfoAttribute is both the attribute
 * read and the object returned. Each member passes its id, cross-company flag and skin name by
 * position.
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    [EnumInfoSpecification(InfoModeOptions.Static, typeof(HelpTopicInfoAttribute), typeof(HelpTopicInfoAttribute))]
    public enum HelpTopic
    {
        [HelpTopicInfo("000", true, "Threepane")]
        Overview = 1,
        [HelpTopicInfo("001", true, "")]
        AccountView = 2,
        [HelpTopicInfo("002", true, "")]
        LocationsView = 3,
        [HelpTopicInfo("101", false, "Threepane")]
        EngineeringView = 4,
        [HelpTopicInfo("102", false, "")]
        ConstructionView = 5
    }
}
