using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex.ViewModel
{
	/// <summary>
	/// The recording queue. The head of the queue is recording once its status says Started; it
	/// is then ActiveRecording and the rest are Items. Polling asks the back end for the queue and
	/// the head's progress and reports whether anything changed. Delete and the move commands take
	/// the queue item they act on.
	/// </summary>
	public class Queue : ViewModelBase
	{
		private readonly IQueueClient queueClient = Host.Services.GetRequiredService<IQueueClient>();
		private readonly IQueueService queueService = Host.Services.GetRequiredService<IQueueService>();
		private readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();
		private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();

		private RecordQueueItem activeRecording;
		private RecordQueueItem selectedItem;
		private int newItemsCount;

		public Queue()
		{
			Refresh = new AsyncCommand(async () =>
			{
				IsRefreshing = true;
				try
				{
					await PollAsync().ConfigureAwait(true);
				}
				finally
				{
					IsRefreshing = false;
				}
			});
			Delete = new AsyncCommand<RecordQueueItem>(deleteAsync);
			MoveUp = new AsyncCommand<RecordQueueItem>(item => moveAsync(item, rankOf(item) - 1));
			MoveDown = new AsyncCommand<RecordQueueItem>(item => moveAsync(item, rankOf(item) + 1));
			MoveToTop = new AsyncCommand<RecordQueueItem>(item => moveAsync(item, firstRank));
			MoveToBottom = new AsyncCommand<RecordQueueItem>(item => moveAsync(item, lastRank));
		}

		/// <summary>
		/// Raised after an item was removed from the queue.
		/// </summary>
		public event EventHandler ItemDeleted;

		/// <summary>
		/// Raised when another item (or none) started recording.
		/// </summary>
		public event EventHandler ActiveRecordingChanged;

		/// <summary>
		/// Raised whenever a poll found the queue changed.
		/// </summary>
		public event EventHandler Updated;

		public ObservableCollection<RecordQueueItem> Items { get; } = new ObservableCollection<RecordQueueItem>();

		public RecordQueueItem ActiveRecording
		{
			get { return activeRecording; }
			private set
			{
				if (SetField(ref activeRecording, value))
				{
					ActiveRecordingChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The item whose details are shown; selecting one loads its details.
		/// </summary>
		public RecordQueueItem SelectedItem
		{
			get { return selectedItem; }
			set
			{
				if (SetField(ref selectedItem, value) && value != null)
				{
					queueService.LoadItemDetailsAsync(value)?.LogExceptions();
				}
			}
		}

		/// <summary>
		/// Items queued since the queue was last shown (the navigation badge).
		/// </summary>
		public int NewItemsCount
		{
			get { return newItemsCount; }
			set { SetField(ref newItemsCount, value); }
		}

		/// <summary>
		/// The quality new recordings are queued in, as chosen in the settings.
		/// </summary>
		public VideoQuality VideoQuality => userStoreService.GetVideoQuality();

		/// <summary>
		/// Pull to refresh: reads the queue again while IsRefreshing.
		/// </summary>
		public ICommand Refresh { get; protected set; }

		public ICommand Delete { get; protected set; }
		public ICommand MoveUp { get; protected set; }
		public ICommand MoveDown { get; protected set; }
		public ICommand MoveToTop { get; protected set; }
		public ICommand MoveToBottom { get; protected set; }

		public override async Task InitAsync()
		{
			await PollAsync(true).ConfigureAwait(true);
			await base.InitAsync().ConfigureAwait(true);
		}

		public override async Task PollAsync(bool showLoading)
		{
			if (showLoading)
			{
				IsLoading = true;
			}

			try
			{
				await PollAsync().ConfigureAwait(true);
			}
			finally
			{
				if (showLoading)
				{
					IsLoading = false;
				}
			}
		}

		/// <summary>
		/// Reads the queue again. True when the queue or its recording item changed.
		/// </summary>
		public async Task<bool> PollAsync()
		{
			RecordQueueItemsCollection collection;
			try
			{
				collection = await queueClient.GetAsync().ConfigureAwait(true);
			}
			catch (Exception e)
			{
				Logger.Log("ERROR: Queue.PollAsync: " + e.Message);
				return false;
			}

			if (collection == null)
			{
				return false;
			}

			var entries = collection.Entries?.ToList() ?? new List<RecordQueueItem>();

			RecordQueueItem active = null;
			if (entries.Count > 0)
			{
				var head = entries[0];
				try
				{
					var progress = await queueClient.GetStatusAsync(head.ID).ConfigureAwait(true);
					if (progress != null)
					{
						head.RecordingStatus = progress.Status;
					}
				}
				catch (Exception e)
				{
					Logger.Log("WARNING: Queue.PollAsync: status of " + head.ID + " - " + e.Message);
				}

				if (head.RecordingStatus == RecordingStatus.Started)
				{
					active = head;
					entries.RemoveAt(0);
				}
			}

			var changed = active?.ID != ActiveRecording?.ID || !entries.Select(x => x.ID).SequenceEqual(Items.Select(x => x.ID));

			if (active?.ID != ActiveRecording?.ID)
			{
				ActiveRecording = active;
			}

			if (changed)
			{
				// Items still in the queue keep their instances, so a selection stays valid.
				var kept = Items.ToDictionary(x => x.ID);
				Items.Clear();
				foreach (var entry in entries)
				{
					Items.Add(kept.TryGetValue(entry.ID, out var item) ? item : entry);
				}

				if (SelectedItem != null && SelectedItem.ID != ActiveRecording?.ID && !Items.Any(x => x.ID == SelectedItem.ID))
				{
					SelectedItem = null;
				}

				Updated?.Invoke(this, EventArgs.Empty);
			}

			return changed;
		}

		/// <summary>
		/// Reads the queue again after items were added to it. The user has made a recording, which
		/// offers the rate card (Cloud.ShowRateDialog).
		/// </summary>
		public Task UpdateAsync()
		{
			((Cloud)Application.Current.BindingContext).UserMadeFirstRecording = true;
			return PollAsync();
		}

		/// <summary>
		/// Selects the queue item with this ID, if it is queued.
		/// </summary>
		public void SelectItem(string id)
		{
			if (string.IsNullOrEmpty(id))
			{
				return;
			}

			SelectedItem = ActiveRecording?.ID == id ? ActiveRecording : Items.FirstOrDefault(x => x.ID == id);
		}

		/// <summary>
		/// Ranks count from 1 for the head of the queue; the recording item keeps the head, so the
		/// waiting items start after it.
		/// </summary>
		private int firstRank => ActiveRecording != null ? 2 : 1;

		private int lastRank => firstRank + Items.Count - 1;

		private int rankOf(RecordQueueItem item) => firstRank + Items.IndexOf(item);

		private async Task moveAsync(RecordQueueItem item, int rank)
		{
			if (item == null || !Items.Contains(item))
			{
				return;
			}

			rank = Math.Max(firstRank, Math.Min(lastRank, rank));
			if (rank == rankOf(item))
			{
				return;
			}

			IsLoading = true;
			try
			{
				var response = await queueClient.SetRankAsync(item.ID, rank).ConfigureAwait(true);
				if (response == null || !response.Success)
				{
					await alertViewService.ShowAlertAsync(StringResources.QueueTitle, response?.ErrorMessage ?? StringResources.QueueMoveErrorMessage, StringResources.OkAction).ConfigureAwait(true);
				}

				await PollAsync().ConfigureAwait(true);
			}
			finally
			{
				IsLoading = false;
			}
		}

		private async Task deleteAsync(RecordQueueItem item)
		{
			if (item == null)
			{
				return;
			}

			if (!await alertViewService.ShowAlertAsync(StringResources.QueueDeleteTitle, StringResources.QueueDeleteMessage, StringResources.YesAction, StringResources.NoAction).ConfigureAwait(true))
			{
				return;
			}

			IsLoading = true;
			try
			{
				var response = await queueClient.DeleteAsync(item.ID).ConfigureAwait(true);
				if (response == null || !response.Success)
				{
					await alertViewService.ShowAlertAsync(StringResources.QueueDeleteTitle, response?.ErrorMessage, StringResources.OkAction).ConfigureAwait(true);
					return;
				}

				if (SelectedItem == item)
				{
					SelectedItem = null;
				}

				await PollAsync().ConfigureAwait(true);
				ItemDeleted?.Invoke(this, EventArgs.Empty);
			}
			finally
			{
				IsLoading = false;
			}
		}
	}
}
