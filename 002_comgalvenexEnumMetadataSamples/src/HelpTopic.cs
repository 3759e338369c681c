using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// The HelpTopic enumeration lists the topics that can be displayed in help.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Static, typeof(HelpTopicInfoAttribute), typeof(HelpTopicInfoAttribute))]
    public enum HelpTopic
    {
        [HelpTopicInfo("000", true, "Threepane")]
        Overview = 1,
        /// <summary>
        /// An empty skin name is a value in its own right, separate from "Threepane".
        /// </summary>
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
