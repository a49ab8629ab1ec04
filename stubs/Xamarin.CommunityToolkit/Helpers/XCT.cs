// Stand-in for Xamarin.CommunityToolkit.Helpers.XCT: the toolkit's start-up call.
namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        /// <summary>
        /// Calling it loads this assembly, which is all the toolkit needs before first use here: its
        /// attached properties register themselves when first touched.
        /// </summary>
        public static void Init()
        {
        }
    }
}
