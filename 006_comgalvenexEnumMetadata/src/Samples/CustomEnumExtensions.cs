namespace com.galvenex.EnumMetadata.Samples
{
	using Core;
	
	/// <summary>
	/// Typed wrappers so callers need no generic argument.
	/// </summary>
	public static class CustomEnumExtensions
	{
		public static IClientStatusInfo Info(this ClientStatus clientStatus)
		{
			var result = clientStatus.Info<IClientStatusInfo>();
			return result;
		}

		/// <summary>
		/// Lax lookups request the concrete type, while strict lookups request the interface.
		/// </summary>
		public static IClientStatusInfo InfoLax(this ClientStatus clientStatus)
		{
			var result = clientStatus.InfoLax<ClientStatusInfo>();
			return result;
		}

		public static IHelpTopicInfo Info(this HelpTopic helpTopic)
		{
			var result = helpTopic.Info<IHelpTopicInfo>();
			return result;
		}

		public static IHelpTopicInfo InfoLax(this HelpTopic helpTopic)
		{
			var result = helpTopic.InfoLax<HelpTopicInfoAttribute>();
			return result;
		}
	}
}
