/*
 * Holds the app token, the domain prefix and three REST base URLs. It sets the prefix and token
 * together, builds a CDS URL from a base URL, and announces prefix changes.
 */
using System;

namespace ZendaNex
{
	/// <summary>
	/// IRestSettingsService interface.
	/// </summary>
	public interface IRestSettingsService
	{
		string AppToken { get; }
		string DomainPrefix { get; }

		string GBLRestUrl { get; }
		string WSARestUrl { get; }
		string EWSRestUrl { get; }

		bool IsOnDevDomainPrefix { get; }

		void SetDomainPrefixAndAppToken(string prefix, string token);
		string BuildCDSUrlFromBase(string baseUrl);

		event EventHandler<RestDomainPrefixChangedEventArgs> DomainPrefixChanged;
	}
}
