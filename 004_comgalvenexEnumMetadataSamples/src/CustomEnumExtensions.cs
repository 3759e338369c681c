/*
 * Gives the ClientStatus and HelpTopic enums typed Info and InfoLax extension methods, each
 * forwarding to the generic Core method of the same name with a metadata type argument.
 */
namespace com.galvenex.EnumMetadata.Samples
{
    using com.galvenex.EnumMetadata.Core;

    public static class CustomEnumExtensions
    {
        /// <summary>
        /// Passing the interface type makes the result IClientStatusInfo without a cast.
        /// </summary>
        public static IClientStatusInfo Info(this ClientStatus clientStatus)
        {
            return clientStatus.Info<IClientStatusInfo>();
        }

        public static IClientStatusInfo InfoLax(this ClientStatus clientStatus)
        {
            // The lax form asks for the concrete ClientStatusInfo type, returned as the interface.
            return clientStatus.InfoLax<ClientStatusInfo>();
        }

        public static IHelpTopicInfo Info(this HelpTopic helpTopic)
        {
            return helpTopic.Info<IHelpTopicInfo>();
        }

        public static IHelpTopicInfo InfoLax(this HelpTopic helpTopic)
        {
            // HelpTopicInfoAttribute implements IHelpTopicInfo, so the concrete result converts
            // implicitly to the return type.
            return helpTopic.InfoLax<HelpTopicInfoAttribute>();
        }
    }
}
