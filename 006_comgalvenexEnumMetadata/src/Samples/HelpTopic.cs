/*
 * Maps help-screen enum members to Static HelpTopicInfo attributes, each holding a three-digit
 * string, a flag and a skin name.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    using com.galvenex.EnumMetadata.Core.Attributes;

    [EnumInfoSpecification(InfoModeOptions.Static, typeof(HelpTopicInfoAttribute), typeof(HelpTopicInfoAttribute))]
    public enum HelpTopic
    {
        /// <summary>
        /// Strings starting with 0 go with true, and those starting with 1 go with false. Only the
        /// first topic in each group names the Threepane skin; the others pass an empty string.
        /// </summary>
        [HelpTopicInfo(@"000", true, @"Threepane")]
        Overview = 1,
        [HelpTopicInfo(@"001", true, @"")]
        AccountView = 2,
        [HelpTopicInfo(@"002", true, @"")]
        LocationsView = 3,

        [HelpTopicInfo(@"101", false, @"Threepane")]
        EngineeringView = 4,
        [HelpTopicInfo(@"102", false, @"")]
        ConstructionView = 5,
    }
}
