// Stand-in for Xamarin.Android.Net.AndroidClientHandler: the HTTP handler of .NET.
namespace Xamarin.Android.Net
{
    public partial class AndroidClientHandler : System.Net.Http.HttpClientHandler
    {
    }
}
