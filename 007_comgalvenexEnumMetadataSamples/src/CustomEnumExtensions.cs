/*
 * Gives ClientStatus and HelpTopic typed Info and InfoLax shortcuts that return their info
 * interfaces. Info asks the generic extension for the interface type. InfoLax asks for the
 * concrete output type named in each enum's specification, which is ClientStatusInfo or
 * HelpTopicInfoAttribute.
 */
using com.galvenex.EnumMetadata.Core;

namespace com.galvenex.EnumMetadata.Samples
{
    public static class CustomEnumExtensions
    {
        public static IClientStatusInfo Info(this ClientStatus clientStatus)
        {
            return clientStatus.Info<IClientStatusInfo>();
        }

        public static IClientStatusInfo InfoLax(this ClientStatus clientStatus)
        {
            return clientStatus.InfoLax<ClientStatusInfo>();
        }

        public static IHelpTopicInfo Info(this HelpTopic helpTopic)
        {
            return helpTopic.Info<IHelpTopicInfo>();
        }

        public static IHelpTopicInfo InfoLax(this HelpTopic helpTopic)
        {
            return helpTopic.InfoLax<HelpTopicInfoAttribute>();
        }
    }
}
