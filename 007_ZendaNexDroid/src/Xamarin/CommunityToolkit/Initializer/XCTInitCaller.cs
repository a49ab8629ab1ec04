/*
 * Wraps the toolkit's static initialization in an instance method, so a caller can create this
 * object and trigger that setup.
 */
namespace Xamarin.CommunityToolkit.Initializer
{
    using Helpers;

    internal sealed class XCTInitCaller
    {
        public void CallInit()
        {
            XCT.Init();
        }
    }
}
