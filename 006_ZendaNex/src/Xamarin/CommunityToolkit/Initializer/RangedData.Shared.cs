/*
 * Gives XCT.Init an instance method that callers can invoke.
 */
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Initializer
{
	internal sealed class XCTInitCaller
	{
		public void CallInit() => XCT.Init();
	}
}
