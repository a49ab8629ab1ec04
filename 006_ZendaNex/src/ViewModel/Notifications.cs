using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;

namespace ZendaNex.ViewModel
{
	/// <summary>
	/// The messages list (settings > Messages): the account's notifications from the back end,
	/// newest first and grouped by day. Tapping a message marks it read and opens its details;
	/// Delete and DeleteAll remove messages on the back end (status Deleted).
	/// </summary>
	public class Notifications : ViewModelBase
	{
		private readonly INotificationClient notificationClient = Host.Services.GetRequiredService<INotificationClient>();
		private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();

		private Notification selectedItem;
		private string pendingSelectionID;

		public Notifications()
		{
			Refresh = new AsyncCommand(async () =>
			{
				IsRefreshing = true;
				try
				{
					await loadAsync().ConfigureAwait(true);
				}
				finally
				{
					IsRefreshing = false;
				}
			});

			ItemTapped = new AsyncCommand<Notification>(itemTappedAsync);
			Delete = new AsyncCommand<Notification>(deleteAsync);
			DeleteAll = new AsyncCommand(deleteAllAsync);
			ShowFailedRecordingTip = new AsyncCommand(() => MessagingCenterManager.ShowPopupAsync(new FailedRecordingTipPopup()));
		}

		public ObservableCollection<NotificationsGroup> GroupedNotificationItems { get; } = new ObservableCollection<NotificationsGroup>();

		public int NotificationItemsCount => GroupedNotificationItems.Sum(x => x.Count);

		/// <summary>
		/// The message whose details are shown.
		/// </summary>
		public Notification SelectedItem
		{
			get { return selectedItem; }
			set { SetField(ref selectedItem, value); }
		}

		public ICommand Refresh { get; protected set; }
		public ICommand ItemTapped { get; protected set; }
		public ICommand Delete { get; protected set; }
		public ICommand DeleteAll { get; protected set; }
		public ICommand ShowFailedRecordingTip { get; protected set; }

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
				await loadAsync().ConfigureAwait(true);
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
		/// Selects and opens the message with this ID; if it is not loaded yet, it is selected
		/// once a load brings it.
		/// </summary>
		public void SelectItem(string id)
		{
			if (string.IsNullOrEmpty(id))
			{
				return;
			}

			var item = GroupedNotificationItems.SelectMany(x => x).FirstOrDefault(x => x.ID == id);
			if (item == null)
			{
				pendingSelectionID = id;
				return;
			}

			pendingSelectionID = null;
			openItem(item);
		}

		private async Task loadAsync()
		{
			NotificationsCollection collection;
			try
			{
				collection = await notificationClient.GetAsync().ConfigureAwait(true);
			}
			catch (Exception e)
			{
				Logger.Log("ERROR: Notifications.loadAsync: " + e.Message);
				return;
			}

			if (collection == null)
			{
				return;
			}

			var expandedID = GroupedNotificationItems.SelectMany(x => x).FirstOrDefault(x => x.IsExpanded)?.ID;
			var selectedID = SelectedItem?.ID;

			var notifications = (collection.Entries ?? Enumerable.Empty<Notification>())
				.Where(x => x.Status != NotificationStatus.Deleted)
				.OrderByDescending(x => parseDate(x.CreatedDate))
				.ToList();

			GroupedNotificationItems.Clear();
			foreach (var day in notifications.GroupBy(x => parseDate(x.CreatedDate).Date))
			{
				var items = day.ToList();
				foreach (var item in items)
				{
					item.IsLastItemInGroup = item == items[items.Count - 1];
					item.IsExpanded = item.ID == expandedID;
				}
				GroupedNotificationItems.Add(new NotificationsGroup(items[0].CreatedDate, items));
			}

			OnPropertyChanged(nameof(NotificationItemsCount));

			SelectedItem = notifications.FirstOrDefault(x => x.ID == selectedID);

			if (pendingSelectionID != null)
			{
				SelectItem(pendingSelectionID);
			}
		}

		private async Task itemTappedAsync(Notification item)
		{
			if (item == null)
			{
				return;
			}

			openItem(item);

			if (item.Status == NotificationStatus.Unread)
			{
				try
				{
					var response = await notificationClient.SetStatusAsync(item.ID, NotificationStatus.Read).ConfigureAwait(true);
					if (response != null && response.Success)
					{
						item.Status = NotificationStatus.Read;
					}
				}
				catch (Exception e)
				{
					Logger.Log("WARNING: Notifications.itemTappedAsync: " + e.Message);
				}
			}
		}

		/// <summary>
		/// Shows the details of this message (and only this one) and selects it.
		/// </summary>
		private void openItem(Notification item)
		{
			var expand = !item.IsExpanded;
			foreach (var other in GroupedNotificationItems.SelectMany(x => x))
			{
				other.IsExpanded = false;
			}
			item.IsExpanded = expand;

			SelectedItem = item;
		}

		private async Task deleteAsync(Notification item)
		{
			if (item == null)
			{
				return;
			}

			IsLoading = true;
			try
			{
				var response = await notificationClient.SetStatusAsync(item.ID, NotificationStatus.Deleted).ConfigureAwait(true);
				if (response == null || !response.Success)
				{
					Logger.Log("WARNING: Notifications.deleteAsync: " + response?.ErrorMessage);
					return;
				}

				if (SelectedItem == item)
				{
					SelectedItem = null;
				}

				await loadAsync().ConfigureAwait(true);
			}
			finally
			{
				IsLoading = false;
			}
		}

		private async Task deleteAllAsync()
		{
			if (!await alertViewService.ShowAlertAsync(StringResources.NotificationsClearTitle, StringResources.NotificationsClearMessage, StringResources.YesAction, StringResources.NoAction).ConfigureAwait(true))
			{
				return;
			}

			IsLoading = true;
			try
			{
				var response = await notificationClient.SetStatusAllAsync(NotificationStatus.Deleted).ConfigureAwait(true);
				if (response == null || !response.Success)
				{
					Logger.Log("WARNING: Notifications.deleteAllAsync: " + response?.ErrorMessage);
					return;
				}

				SelectedItem = null;
				await loadAsync().ConfigureAwait(true);
			}
			finally
			{
				IsLoading = false;
			}
		}

		private static DateTime parseDate(string date)
		{
			return DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var value)
				? value.ToLocalTime()
				: DateTime.MinValue;
		}
	}
}
