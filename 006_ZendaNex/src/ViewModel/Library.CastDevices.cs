/*
 * Keeps the Library view model's items in step with cast devices, network changes and deletions.
 * It fetches subtitle and chapter details for an item over HTTP. It writes a cast item's bookmark
 * time into each local, home or cloud collection that holds its ID. It tracks home-item devices as
 * they appear and vanish, and deletes an item through a storage-specific path. UI notifications
 * are posted to the main thread. The homeDevices list is shared by the found and lost handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZendaNex.Model;
using Newtonsoft.Json;
using Xamarin.Forms;
using FFImageLoading;
using FFImageLoading.Config;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using Xamarin.Essentials;
using System.Net.Http;
using Nito.AsyncEx;
using System.Runtime.CompilerServices;

namespace ZendaNex.ViewModel
{
	public partial class Library : ViewModelBase
	{

		/// <summary>
		/// Returns true only when the details JSON parses to a non-null object. A failed status, an
		/// empty body or any exception yields false. Subtitles and chapters are replaced only when
		/// the response contains them, so existing values survive a response that omits them.
		/// </summary>
		async Task<bool> loadRenraDexHomeDetailsAsync(LibraryItem item)
		{
			try
			{
				using (var response = await client.GetAsync(item.RenraDexHomeDetailsUrl).ConfigureAwait(true))
				{
					if (response != null && response.IsSuccessStatusCode)
					{
						var result = await response.Content.ReadAsStringAsync().ConfigureAwait(true);
						if (string.IsNullOrEmpty(result))
						{
							return false;
						}

						try
						{
							var details = JsonConvert.DeserializeObject<RenraDexHomeItemDetails>(result);
							if (details == null)
							{
								return false;
							}

							if (details.Subtitles != null)
							{
								// Ids start at 1 in response order. For example, English then
								// German subtitles get Id 1 and 2, with URLs ending in &lang= plus
								// each language. HasSubtitles becomes true only if at least one
								// subtitle is listed.
								item.Subtitles = new List<Model.Subtitle>();
								int subId = 1;
								foreach (var s in details.Subtitles)
								{
									item.HasSubtitles = true;
									item.Subtitles.Add(new Model.Subtitle
									{
										Data = s.Content,
										Lang = s.Language,
										Url = item.SubtitlesUrl + "&lang=" + s.Language,
										Id = subId
									});
									subId++;
								}
							}

							if (details.Chapters != null)
							{
								item.Chapters = details.Chapters;
							}
							return true;
						}
						catch (Exception e)
						{
							Logger.Log("ERROR: Library.loadRenraDexHomeDetailsAsync: failed to parse subtitles: " + e);
						}
					}
				}
			}
			catch (Exception e)
			{
				Logger.Log("ERROR: Library.loadRenraDexHomeDetailsAsync: " + e);
			}
			return false;
		}

		public async Task RequestPermissionsAsync()
		{
			// Local items are reloaded only when storage write permission is granted; a denial
			// leaves them untouched.
			var status = await Xamarin.Essentials.Permissions.RequestAsync<Permissions.StorageWrite>().ConfigureAwait(true);
			if (status == PermissionStatus.Granted)
			{
				await UpdateLocalItemsAsync().ConfigureAwait(true);
			}
		}

		private void ReachabilityHelperService_NetworkStatusChanged(object sender, NetworkStatus e)
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				// On Android TV the session and cast-availability notifications are skipped.
				if (deviceInfoService.IsAndroidTV)
				{
					return;
				}
				OnIsSessionConnectedChanged();
				OnCanCastChanged();
			});
		}

		void updateCastDevices()
		{
			castManagerService.RequestUpdateDevices(false);
			// Runs on the main thread after the update request. With no devices, listeners are
			// told that casting availability may have changed.
			Device.BeginInvokeOnMainThread(() =>
			{
				if (castViewModel.Devices.Count == 0)
				{
					OnCanCastChanged();
				}

				// Home items are reloaded whether or not devices exist, and the returned task is
				// not awaited.
				ReloadChromecastHomeItemsAsync(false, false);
			});
		}

		void setCastItemBookmarkTime(CastItem castItem)
		{
			if (castItem == null)
			{
				return;
			}

			bool success = false;

			var bookmarkTime = castItem.BookmarkTime;
			// Negative times are clamped, so -3 is stored as 0.
			if (bookmarkTime < 0) bookmarkTime = 0;
			Logger.Log("INFO: Library.setCastItemBookmarkTime: BookmarkTime='" + bookmarkTime + "', IsLocal='" + castItem.IsLocal + "', ID='" + castItem.Id+ "', IsHome='"+castItem.IsHome+"'");
			try
			{
				// The same time is written to every collection that holds this ID. Success is true
				// if any store update reports true. The local and home steps each catch their own
				// errors, so a failure there does not stop the next step.
				var localItem = LocalItems.FirstOrDefault(i => i.ID != null && i.ID.Equals(castItem.Id, StringComparison.Ordinal));
				if (localItem != null)
				{
					localItem.BookmarkTime = bookmarkTime;
					if (!localLibraryService.UpdateMediaItem(localItem, true))
					{
						Logger.Log("WARNING: Library.setCastItemBookmarkTime: UpdateMediaItem for local item with ID='" + localItem.ID + "' returns false");
					}
					else
					{
						success = true;
					}
				}
			}
			catch (Exception e)
			{
				Logger.Log("ERROR: Library.setCastItemBookmarkTime: " + e.Message);
			}

			try
			{
				var homeItemToDelete = HomeItems.FirstOrDefault(i => i.ID != null && i.ID.Equals(castItem.Id, StringComparison.Ordinal));
				if (homeItemToDelete != null)
				{
					homeItemToDelete.BookmarkTime = bookmarkTime;
					if (!localLibraryService.UpdateHomeItem(homeItemToDelete, true))
					{
						Logger.Log("WARNING: Library.setCastItemBookmarkTime: UpdateMediaItem for home item with ID='" + homeItemToDelete.ID + "' returns false");
					}
					else
					{
						success = true;
					}
				}
			}
			catch (Exception e)
			{
				Logger.Log("ERROR: Library.setCastItemBookmarkTime: " + e.Message);
			}

			// Unlike the two steps above, this cloud step has no try block, so an exception here
			// reaches the caller.
			var cloudItemToDelete = CloudItems.FirstOrDefault(i => i.ID != null && i.ID.Equals(castItem.Id, StringComparison.Ordinal));
			if (cloudItemToDelete != null)
			{
				cloudItemToDelete.BookmarkTime = bookmarkTime;
				if (!localLibraryService.SetBookMarkTimeForCloudId(cloudItemToDelete.ID, bookmarkTime, false))
				{
					Logger.Log("WARNING: Library.setCastItemBookmarkTime: SetBookMarkTimeForCloudId for cloud item with ID='" + cloudItemToDelete.ID + "' returns false");
				}
				else
				{
					success = true;
				}
			}

			if (!success)
			{
				Logger.Log("WARNING: Library.setCastItemBookmarkTime: Not able to set bookmark time for item with ID='" + castItem.Id + "', Title='" + castItem.Title + "', IsHome=" + castItem.IsHome + ", IsLocal=" + castItem.IsLocal);
			}
		}

		private void castDeviceFound(IDevice device)
		{
			// Only IHomeItemsDevice instances are tracked. The Contains check keeps a repeated
			// discovery from adding or announcing the same device twice.
			if (device is IHomeItemsDevice && !homeDevices.Contains(device))
			{
				homeDevices.Add(device);
				// The returned task is not awaited.
				HomeItemsDeviceAddedAsync(device as IHomeItemsDevice);
			}
		}

		private void castDeviceLost(IDevice device)
		{
			// Removal is announced only for a device that was tracked, so an unknown or repeated
			// loss does nothing.
			if (device is IHomeItemsDevice && homeDevices.Contains(device))
			{
				homeDevices.Remove(device);
				HomeItemsDeviceRemovedAsync(device as IHomeItemsDevice);
			}
		}

		async Task<bool> DeleteItemAsync(LibraryItem item)
		{
			// Items in iTunes storage are refused and return false.
			if (item == null || item.Storage == LibraryItemStorage.iTunes)
			{
				Logger.Log("ERROR: Library.DeleteItemAsync: item is null or storage is iTunes");
				return false;
			}

			Logger.Log("INFO: Library.DeleteItemAsync: ID: " + item.ID + " IsLocal: " + item.IsLocal + " IsHome: " + item.IsHome + " Storage: " + item.Storage);

			bool success = false;

			// IsLocal takes precedence over IsHome. An item that is neither is treated as a cloud
			// item.
			if (item.IsLocal)
			{
				success = await deleteLocalItemAsync(item).ConfigureAwait(true);
			}
			else if (item.IsHome)
			{
				success = await deleteHomeItemAsync(item).ConfigureAwait(true);
			}
			else
			{
				success = await deleteCloudItemAsync(item).ConfigureAwait(true);
			}

			if (success)
			{
				// After a successful delete, the details page is popped without animation, but
				// only when no item remains selected.
				var currentPage = ((Application.Current?.MainPage as NavigationPage)?.CurrentPage);
				if (currentPage is DetailsPage && SelectedItem == null)
				{
						await Application.Current.MainPage.Navigation.PopAsync(false).ConfigureAwait(true);
				}
			}
			
			return success;
		}
	}
}
