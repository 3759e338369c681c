/*
 * Sample enum with static metadata from HelpTopicInfo attributes, which fill both type slots of
 * the specification.
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    [EnumInfoSpecification(InfoModeOptions.Static, typeof(HelpTopicInfoAttribute), typeof(HelpTopicInfoAttribute))]
    public enum HelpTopic
    {
        /// <summary>
        /// The constructor takes a zero-padded string id, a flag and a skin string. Most entries
        /// pass an empty string for the skin.
        /// </summary>
        [HelpTopicInfo("000", true, "Threepane")]
        Overview = 1,
        [HelpTopicInfo("001", true, "")]
        AccountView = 2,
        [HelpTopicInfo("002", true, "")]
        LocationsView = 3,
        [HelpTopicInfo("101", false, "Threepane")]
        EngineeringView = 4,
        [HelpTopicInfo("102", false, "")]
        ConstructionView = 5,
    }
}
