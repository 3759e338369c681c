/*
 * Wraps the generic Core Info and InfoLax calls in typed extensions for ClientStatus and
 * HelpTopic, so callers need no type argument.
 */
namespace com.galvenex.EnumMetadata.Samples
{
	using Core;
	
	public static class CustomEnumExtensions
	{
		public static IClientStatusInfo Info(this ClientStatus clientStatus)
		{
			return clientStatus.Info<IClientStatusInfo>();
		}

		public static IClientStatusInfo InfoLax(this ClientStatus clientStatus)
		{
			// The lax variant asks for the concrete ClientStatusInfo type, then returns it as the
			// interface.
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
