/*
 * Creates a System.Net IWebProxy each time it is called.
 */
using System.Net;

namespace ZendaNex
{
	public interface IWebProxyFactory
	{
		IWebProxy Create();
	}
}
