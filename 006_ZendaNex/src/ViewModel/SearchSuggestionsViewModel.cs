using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
	/// <summary>
	/// Suggestions for the search phrase being typed, fetched from the channel's suggestion URL
	/// (SetUrl). Each change of Phrase fetches anew after a short pause in typing; a blank phrase
	/// or no URL clears the list.
	/// </summary>
	public class SearchSuggestionsViewModel : NotifyPropertyChanged, IDisposable
	{
		/// <summary>
		/// Pause in typing before the suggestions are fetched.
		/// </summary>
		private static readonly TimeSpan typingPause = TimeSpan.FromMilliseconds(300);

		private readonly IChannelManagerService channelManagerService = Host.Services.GetRequiredService<IChannelManagerService>();

		private string url;
		private string phrase;
		private CancellationTokenSource fetchCancellation;

		public SearchSuggestionsViewModel()
		{
		}

		public SearchSuggestionsViewModel(string url)
		{
			this.url = url;
		}

		public ObservableCollection<string> Suggestions { get; } = new ObservableCollection<string>();

		public bool HasSuggestions => Suggestions.Count > 0;

		public string Phrase
		{
			get { return phrase; }
			set
			{
				if (SetField(ref phrase, value))
				{
					fetchSuggestions(value);
				}
			}
		}

		public void SetUrl(string url)
		{
			this.url = url;
			fetchSuggestions(phrase);
		}

		private void fetchSuggestions(string query)
		{
			fetchCancellation?.Cancel();

			if (string.IsNullOrWhiteSpace(query) || string.IsNullOrWhiteSpace(url))
			{
				setSuggestions(null);
				return;
			}

			var cancellation = fetchCancellation = new CancellationTokenSource();
			var suggestionUrl = url;

			Device.BeginInvokeOnMainThread(async () =>
			{
				try
				{
					await Task.Delay(typingPause, cancellation.Token).ConfigureAwait(true);
					var suggestions = await channelManagerService.GetSearchSuggestionsAsync(suggestionUrl, query).ConfigureAwait(true);
					if (!cancellation.IsCancellationRequested)
					{
						setSuggestions(suggestions);
					}
				}
				catch (TaskCanceledException)
				{
				}
				catch (Exception e)
				{
					Logger.Log("WARNING: SearchSuggestionsViewModel.fetchSuggestions: " + e.Message);
					setSuggestions(null);
				}
			});
		}

		private void setSuggestions(System.Collections.Generic.IEnumerable<string> suggestions)
		{
			Suggestions.Clear();
			if (suggestions != null)
			{
				foreach (var suggestion in suggestions)
				{
					Suggestions.Add(suggestion);
				}
			}
			OnPropertyChanged(nameof(HasSuggestions));
		}

		/// <summary>
		/// Cancels a fetch still waiting or running, so its result is not shown.
		/// </summary>
		public void Dispose()
		{
			fetchCancellation?.Cancel();
		}
	}
}
