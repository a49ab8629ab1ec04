namespace ZendaNex
{
	/// <summary>
	/// Fixed values shared across the app.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// The MessagingCenter message keys, as Messages holds them.
		/// </summary>
		public static class MessagingCenterMessages
		{
			public const string AppReset = Messages.AppReset;
			public const string AccountRefreshed = Messages.AccountRefreshed;
		}
	}
}
