// Stand-in for Xamarin.CommunityToolkit.Helpers.XCT: the toolkit's start-up call.
namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        /// <summary>
        /// A call to it makes the caller's assembly reference this one, so the toolkit's XAML
        /// namespace resolves in the caller's XAML; nothing else needs setting up here.
        /// </summary>
        public static void Init()
        {
        }
    }
}
