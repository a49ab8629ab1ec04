/*
 * Pushes a WebViewPage bound to a new view model for the URL with an extra query parameter added.
 * The returned task completes with the view model's Result when the page's PoppedCommand runs,
 * giving null if nothing set a result.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;

namespace ZendaNex.ViewModel
{
	public class WebViewPageViewModel : ViewModelBase
    {
		public WebViewPageViewModel(string url)
		{
			Url = url;
		}

		private string url;

		public string Url
		{
			get => url;
			set => SetField(ref url, value);
		}

		private bool? result;

		public bool? Result
		{
			get => result;
			set => SetField(ref result, value);
		}

		public static async Task<bool?> ShowAsync(string url)
		{
			url = url.AddOrUpdateUrlQueryStringParameter("pocvt", "wv");

			var vm = new WebViewPageViewModel(url);
			var page = new WebViewPage
			{
				BindingContext = vm,
			};
			var tcs = new TaskCompletionSource<bool?>();
			page.PoppedCommand = new Command(() =>
			{
				try
				{
					tcs.TrySetResult(vm.Result);
				}
				catch
				{ }
			});

			await Application.Current.MainPage.Navigation.
			   PushAsync(page, false).
			   ConfigureAwait(true);
			return await tcs.Task.ConfigureAwait(false);
		}
	}
}
