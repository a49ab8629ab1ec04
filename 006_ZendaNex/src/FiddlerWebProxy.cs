using System;
using System.Net;
namespace ZendaNex
{
	/// <summary>
	/// Routes every destination through one fixed proxy URI and never bypasses a host. It supplies
	/// no credentials and discards any that are assigned.
	/// </summary>
	public class FiddlerWebProxy : IWebProxy
	{
		private Uri proxy;
		public FiddlerWebProxy(Uri proxy)
		{
			this.proxy = proxy;
		}

		public FiddlerWebProxy(string proxy)
			: this(new Uri(proxy))
		{
		}

		public ICredentials Credentials
		{
			get { return null; }
			set { }
		}

		public Uri GetProxy(Uri destination)
		{
			return this.proxy;
		}

		public bool IsBypassed(Uri host)
		{
			return false;
		}
	}
}
