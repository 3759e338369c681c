/*
 * Wraps EnumMetadataHelper calls as extension methods so that callers can write status.Info() and
 * topic.InfoLax().
 */
using com.galvenex.EnumMetadata.Core;

namespace com.galvenex.EnumMetadata.Samples
{
    public static class CustomEnumExtensions
    {
        public static IClientStatusInfo Info(this ClientStatus clientStatus)
        {
            // Asks for the interface type as the requested result.
            return EnumMetadataHelper.Info<IClientStatusInfo>(clientStatus);
        }

        public static IClientStatusInfo InfoLax(this ClientStatus clientStatus)
        {
            // Asks for the concrete ClientStatusInfo rather than the interface, and the result is
            // returned as the interface it implements.
            return EnumMetadataHelper.InfoLax<ClientStatusInfo>(clientStatus);
        }

        public static IHelpTopicInfo Info(this HelpTopic helpTopic)
        {
            return EnumMetadataHelper.Info<IHelpTopicInfo>(helpTopic);
        }

        public static IHelpTopicInfo InfoLax(this HelpTopic helpTopic)
        {
            // Requests HelpTopicInfoAttribute, which is the concrete attribute type.
            return EnumMetadataHelper.InfoLax<HelpTopicInfoAttribute>(helpTopic);
        }
    }
}
