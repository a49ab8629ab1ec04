/*
 * Abstract base view model for a group of content items: it runs queued asynchronous producers and
 * shows their results to the UI as three lists, one with all items, one with series only, and one
 * with everything else. Callers pass producers to EnqueueContentLoadingTask. Each producer is
 * wrapped so that it checks a shared cancellation token, counts how many producers are running to
 * switch State between Loading and Idle, and passes its results to populateContentItems, which
 * appends them on the main thread before the subclass sorts. Every wrapped producer is kept, so
 * RefreshAsync can cancel running work, clear the lists and run the same producers again.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex
{
	public abstract class DorlevikContentItemsGroupViewModel : NotifyPropertyChanged, IDisposable
	{
		private readonly ILogger<DorlevikContentItemsGroupViewModel> logger = Host.Services.GetRequiredService<ILogger<DorlevikContentItemsGroupViewModel>>();

		private string name;
		private string placeholderText;
		private DorlevikContentTypeFilter contentTypeFilter;
		private DorlevikGroupType groupType;
		private DorlevikGroupState state;

		private bool isRefreshing;

		private ObservableCollection<DorlevikContentItemViewModel> contentItemsAll = new ObservableCollection<DorlevikContentItemViewModel>();
		private ObservableCollection<DorlevikContentItemViewModel> contentItemsTV = new ObservableCollection<DorlevikContentItemViewModel>();
		private ObservableCollection<DorlevikContentItemViewModel> contentItemsMovies = new ObservableCollection<DorlevikContentItemViewModel>();

		private TaskQueue loadingQueue = new TaskQueue(10);
		/// <summary>
		/// Holds every generator ever enqueued and never shrinks outside RefreshAsync, which
		/// replays them; HasTasks reads its count.
		/// </summary>
		private List<Func<Task>> tasksGenerators = new List<Func<Task>>();
		/// <summary>
		/// Counts wrapped producers currently running: the first to start marks the group Loading
		/// and the last to finish marks it Idle.
		/// </summary>
		private volatile int tasksTrackCounter;

		/// <summary>
		/// Shared by all wrappers, which read this field when they run, so a source replaced by
		/// CancelAsync is seen by producers that run later.
		/// </summary>
		private CancellationTokenSource loadingCancellationTokenSource = new CancellationTokenSource();
		private bool disposedValue;

		/// <summary>
		/// Called on the main thread after each batch has been appended to the lists.
		/// </summary>
		protected abstract void sortContentItems();


		public DorlevikContentItemsGroupViewModel(string name, string placeholderText)
		{
			this.name = name;
			this.placeholderText = placeholderText;

			LoadMoreContent = new Command(async container => await LoadMoreContentAsync().ConfigureAwait(true));
			Refresh = new Command(async () =>
			{
				try
				{
					await RefreshAsync().ConfigureAwait(true);
				}
				finally
				{
					// Reset in finally so the refresh indicator clears even if RefreshAsync throws
					// or returns at once because loading is in progress.
					IsRefreshing = false;
				}
			});
		}


		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					loadingQueue.Dispose();
				}

				// Disposed whether or not disposing is true, and nulled so a second call skips it.
				if (loadingCancellationTokenSource != null)
				{
					loadingCancellationTokenSource.Dispose();
					loadingCancellationTokenSource = null;
				}

				disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}


		#region IsLoading

		public virtual bool IsLoading
		{
			get
			{
				// Recommendations count as loading until State leaves None or Loading, even with
				// an empty queue; idle search results report false whatever the queue says. All
				// other cases defer to the queue.
				if (GroupType == DorlevikGroupType.Recommendations && (State == DorlevikGroupState.None || State == DorlevikGroupState.Loading))
					return true;

				if (GroupType == DorlevikGroupType.SearchResults && State == DorlevikGroupState.Idle)
					return false;

				return loadingQueue.Running;
			}
		}

		#endregion


		#region IsRefreshing

		public bool IsRefreshing
		{
			get => isRefreshing;
			set => this.SetField(ref isRefreshing, value);
		}

		#endregion


		#region Name

		public string Name
		{
			get => name;
			set => this.SetField(ref name, value);
		}
		#endregion

		#region PlaceholderText

		public string PlaceholderText
		{
			get => placeholderText;
			set => this.SetField(ref placeholderText, value);
		}

		#endregion

		#region ContentItems

		public ObservableCollection<DorlevikContentItemViewModel> ContentItems
		{
			get
			{
				// Any filter value other than Movies or TV selects the combined list.
				switch (contentTypeFilter)
				{
					case DorlevikContentTypeFilter.Movies:
						return contentItemsMovies;
					case DorlevikContentTypeFilter.TV:
						return contentItemsTV;
				}
				return contentItemsAll;
			}
		}

		public ObservableCollection<DorlevikContentItemViewModel> ContentItemsAll
		{
			get => contentItemsAll;
			set => this.SetField(ref contentItemsAll, value);
		}

		public ObservableCollection<DorlevikContentItemViewModel> ContentItemsTV
		{
			get => contentItemsTV;
			set => this.SetField(ref contentItemsTV, value);
		}

		public ObservableCollection<DorlevikContentItemViewModel> ContentItemsMovies
		{
			get => contentItemsMovies;
			set => this.SetField(ref contentItemsMovies, value);
		}

		#endregion


		#region State

		public DorlevikGroupState State
		{
			get => state;
			set
			{
				if (this.SetField(ref state, value))
				{
					// IsLoading depends on State, so bindings must be told to re-read it.
					OnPropertyChanged(nameof(IsLoading));
				}
			}
		}

		#endregion

		#region GroupType

		public DorlevikGroupType GroupType
		{
			get => groupType;
			set => this.SetField(ref groupType, value);
		}

		#endregion

		#region ContentTypeFilter

		public DorlevikContentTypeFilter ContentTypeFilter
		{
			get => contentTypeFilter;
			set
			{
				if (this.SetField(ref contentTypeFilter, value))
				{
					// A new filter swaps the list that ContentItems returns, which also changes
					// IsEmpty.
					OnPropertyChanged(nameof(ContentItems));
					OnPropertyChanged(nameof(IsEmpty));
				}
			}
		}

		#endregion

		#region IsEmpty

		public bool IsEmpty => ContentItems.Count == 0;

		#endregion

		#region HasTasks

		public bool HasTasks => tasksGenerators.Count > 0;

		#endregion


		#region LoadMoreContent

		public ICommand LoadMoreContent { get; set; }

		#endregion

		#region Refresh

		public ICommand Refresh { get; set; }

		#endregion


		#region Tasks Helper Methods

		public void EnqueueContentLoadingTask(Func<Task<List<ContentItemEx>>> task)
		{
			var taskGenerator = createCancelableContentLoadingTaskGenerator(task);
			enqueueLoadingTask(taskGenerator);
		}

		protected Func<Task> createCancelableContentLoadingTaskGenerator(Func<Task<List<ContentItemEx>>> contentLoadingTask)
		{
			return async () =>
			{
				// Example: two producers start, so the counter goes to 1 then 2 and only the first
				// posts Loading; they finish, so it goes to 1 then 0 and only the last posts Idle.
				if (Interlocked.Increment(ref tasksTrackCounter) == 1)
				{
					Device.BeginInvokeOnMainThread(() => State = DorlevikGroupState.Loading);
				}

				try
				{
					// Checked before and after the await, so results that arrive after a cancel
					// are dropped instead of added.
					loadingCancellationTokenSource.Token.ThrowIfCancellationRequested();

					// Initialize model.
					var contentItems = await contentLoadingTask().ConfigureAwait(false);

					loadingCancellationTokenSource.Token.ThrowIfCancellationRequested();
					populateContentItems(contentItems);
				}
				catch (OperationCanceledException)
				{
				}
				finally
				{
					if (Interlocked.Decrement(ref tasksTrackCounter) <= 0)
					{
						Device.BeginInvokeOnMainThread(() => State = DorlevikGroupState.Idle);
					}
				}
			};
		}
		#endregion


		protected virtual void populateContentItems(IEnumerable<ContentItemEx> contentItems)
		{
			if (contentItems == null)
				return;

			// View models are built on the calling thread, and the bound collections are touched
			// only on the main thread.
			var contentItemsList = contentItems.Select(x => new DorlevikContentItemViewModel { ContentItem = x }).ToList();

			Device.BeginInvokeOnMainThread(() =>
			{
				foreach (var contentItem in contentItemsList)
				{
					contentItemsAll.Add(contentItem);

					// Anything that is not Series goes to the movies list, so the all list is the
					// TV list plus the movies list.
					if (contentItem.ContentItem.MediaType == MediaType.Series)
					{
						contentItemsTV.Add(contentItem);
					}
					else
					{
						contentItemsMovies.Add(contentItem);
					}
				}

				OnPropertyChanged(nameof(IsEmpty));
				sortContentItems();
			});
		}

		/// <summary>
		/// Raises no IsEmpty change; callers must do that.
		/// </summary>
		protected void clearContentItems()
		{
			contentItemsAll.Clear();
			contentItemsTV.Clear();
			contentItemsMovies.Clear();
		}


		#region Data Loading

		public async Task WaitForLoadingToCompleteAsync()
		{
			await loadingQueue.WaitAllAsync().ConfigureAwait(true);
		}

		public virtual async Task CancelAsync()
		{
			logger.LogInformation("CancelAsync: Start canceling {Name}", Name);

			// Cancel first, wait until queued work has stopped, and only then replace the source,
			// so no running wrapper reads the source after it is disposed.
			loadingCancellationTokenSource.Cancel();
			await WaitForLoadingToCompleteAsync().ConfigureAwait(true);
			loadingCancellationTokenSource.Dispose();
			loadingCancellationTokenSource = null;
			loadingCancellationTokenSource = new CancellationTokenSource();

			logger.LogInformation("CancelAsync: End canceling {Name}", Name);

			OnPropertyChanged(nameof(IsLoading));
		}

		protected void enqueueLoadingTask(Func<Task> taskGenerator)
		{
			// Recording the generator here lets a later refresh replay it.
			tasksGenerators.Add(taskGenerator);
			loadingQueue.Enqueue(taskGenerator);
		}

		public virtual Task LoadMoreContentAsync()
		{
			return Task.CompletedTask;
		}

		public async Task RefreshAsync()
		{
			// A refresh requested while loading is ignored rather than queued.
			if (IsLoading)
				return;

			await CancelAsync().ConfigureAwait(true);
			clearContentItems();
			OnPropertyChanged(nameof(IsEmpty));

			// Copied and cleared first because enqueueLoadingTask adds each generator back to
			// tasksGenerators, and adding while enumerating that same list would throw.
			var tasks = tasksGenerators.ToList();
			tasksGenerators.Clear();
			foreach (var task in tasks)
			{
				enqueueLoadingTask(task);
			}
			// Completes only after the replayed producers finish, so the Refresh command keeps
			// IsRefreshing set until then.
			await WaitForLoadingToCompleteAsync().ConfigureAwait(true);
		}

		#endregion
	}
}
