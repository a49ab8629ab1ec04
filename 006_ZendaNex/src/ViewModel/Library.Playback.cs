using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using ZendaNex.Model;

using Xamarin.Forms;

namespace ZendaNex.ViewModel {
	public partial class Library : ViewModelBase {
		/// <summary>
		/// Picks the copy to play (device first, then home, then cloud), checks it can be reached,
		/// loads ad markers for cloud items, asks about skipping ads, then starts the player. Any
		/// early return still runs the finally block, so PlaybackEnded always pairs with
		/// PlaybackStarted and IsLoading is cleared.
		/// </summary>
		public async Task playAsync(LibraryItem item) {
			if (item == null) {
				Logger.Log("WARNING: Library.playAsync: item is null");

				return;
			}

			// Events and the finally block use the original item, while every later step uses this
			// resolved copy.
			LibraryItem	lastSelectedItem	= item;
			CastItem	castItem			= null;

			IsLoading = true;

			PlaybackStarted?.Invoke(this, item);

			try {
				// A device copy wins over a home copy; the home copy is used only when the
				// selected item is neither device nor home.
				if (!item.IsLocal) {
					if (item.LocalItem != null) {
						Logger.Log("INFO: Library.playAsync: Use the local item equivalent for selected item");
						lastSelectedItem = item.LocalItem;
					} else if (!item.IsHome && item.HomeItem != null) {
						Logger.Log("INFO: Library.playAsync: Use the home item equivalent for selected item");
						lastSelectedItem = item.HomeItem;
					}
				}

				Logger.Log($"INFO: Library.playAsync: item.ID='{lastSelectedItem.ID}', item.IsLocal={lastSelectedItem.IsLocal.ToString()}, item.IsHome={lastSelectedItem.IsHome.ToString()}");

				if (!lastSelectedItem.IsLocal) {
					if (lastSelectedItem.IsHome) {
						bool	isHomeItemAvailable	= false;

						if (lastSelectedItem.IsRenraDexHome) {
							// The handler may license the item in place, so the flag is read again
							// afterwards; if it is still unlicensed, playback stops without a
							// message.
							if (!lastSelectedItem.IsRenraDexHomeLicensedItem) {
								await RenraDexHomeHelper.HandleUnlicensedItemAsync(lastSelectedItem, homeItems).ConfigureAwait(true);
							}

							if (!lastSelectedItem.IsRenraDexHomeLicensedItem) {
								return;
							}

							await loadRenraDexHomeDetailsAsync(lastSelectedItem).ConfigureAwait(true);
						}
	
						try {
							// A HEAD request checks that the home copy can be reached without
							// downloading it. A network failure is caught and treated the same as
							// an error status.
							using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Head, lastSelectedItem.DownloadUrl)) {
								using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(true)) {
									isHomeItemAvailable	= (response != null) && response.IsSuccessStatusCode;
															
									if (!isHomeItemAvailable) {
										Logger.Log("WARNING: Library.playAsync: isHomeItemAvailable is false: StatusCode=" + (response?.StatusCode).ToString());
									}
								}
							}
						} catch (System.Exception ex) {
							Logger.Log("ERROR: Library.playAsync: 'isHomeItemAvailable' is false: " + ex.Message);
						}
						
						if (!isHomeItemAvailable) {
							await alertViewService.ShowAlertAsync(StringResources.LibraryPlayErrorTitle, StringResources.LibraryPlayHomeItemMissingErrorMessage, StringResources.OkAction).ConfigureAwait(true);
	
							// The details page is closed only when it shows the missing item; the
							// home list is then reloaded so the missing copy drops out of it.
							if (lastSelectedItem.Equals(SelectedHomeItem)) {
								await DetailsPage.CloseAsync().ConfigureAwait(true);
	
								SelectedHomeItem	= null;
							}
	
							await ReloadAllHomeItemsAsync(true, false).ConfigureAwait(true);
	
							return;
						}
					} else {
						castItem	= await libraryClient.GetCastingAsync(lastSelectedItem.ID).ConfigureAwait(true);
	
						if (castItem == null) {
							Logger.Log("WARNING: Library.playAsync: Cannot get the item data from LibraryClient.GetCasting method (castItem is null)");
	
							// The offline popup is shown only with no network and no active
							// player; otherwise a missing cast item ends playback silently.
							if (reachabilityHelperService.InternetConnectionStatus == NetworkStatus.NotReachable && !videoPlayerService.IsActive) {
								await MessagingCenterManager.ShowPopupAsync(new OfflinePopup {
									BindingContext = Application.Current.BindingContext
								}).ConfigureAwait(true);
							}
						
							return;
						}
					}
				}

				if (castItem != null) {
					try {
						// Chapters already on the item are kept, and the chapter list is fetched
						// only when it is empty.
						if (lastSelectedItem.Chapters == null) {
							lastSelectedItem.Chapters = new List<Chapter>();
						}

						if (!lastSelectedItem.Chapters.Any() && !string.IsNullOrEmpty(castItem.chapters_url)) {
							using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, castItem.chapters_url)) {
								using (HttpResponseMessage response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(true)) {
									if (response != null && response.StatusCode == HttpStatusCode.OK) {
										XmlDocument	chapters = new XmlDocument();
										// A null resolver stops the parser from loading external
										// entities or DTDs named in the downloaded XML.
										chapters.XmlResolver = null;
										chapters.LoadXml(await response.Content.ReadAsStringAsync().ConfigureAwait(true));

										// The root element is omitted, so the "chapter" elements
										// become a top-level key. Each entry's text gives the
										// start time, and its "type" attribute marks video, while
										// any other value counts as an advertisement.
										JObject json = JObject.Parse(JsonConvert.SerializeXmlNode(chapters, Newtonsoft.Json.Formatting.None, true));

										if (json != null) {
											var jsonChapters = json["chapter"];
											if (jsonChapters != null) {
												foreach (var jsonChapter in jsonChapters) {
													Chapter chapter = new Chapter() {
														StartTime	= jsonChapter["#text"].ToObject<double>(),
														Type		= ChapterType.Advertisement
													};

													if (jsonChapter["@type"].ToObject<string>() == "video") {
														chapter.Type = ChapterType.Video;
													}

													lastSelectedItem.Chapters.Add(chapter);
												}
											}
										}
									}
								}
							}
						}

						// A parse failure skips to the catch without updating this flag, so
						// playback goes on with whatever it held before.
						lastSelectedItem.HasChapters = lastSelectedItem.Chapters.Count > 0;
					} catch (System.Exception ex) {
						Logger.Log("ERROR: Library.playAsync: Failed to process cast item during online media playback. Error info: " + ex);
					}
				}

				bool	skipAds	= false;

				if (lastSelectedItem.HasChapters) {
					if (userStoreService.GetAdSkipMode() == AdSkipMode.Automatic) {
						skipAds			= true;
					} else {
						string	cancel	= StringResources.CancelAction;
						string	no		= StringResources.NoAction;
						string	yes		= StringResources.YesAction;
						string	always	= StringResources.AlwaysAction;
					
						// Cancel or dismissing the sheet lands in the final else and aborts
						// playback. "Always" also stores automatic mode, so later plays skip ads
						// without asking.
						string	action	= await Application.Current.MainPage.DisplayActionSheet(StringResources.LibraryPlaySkipAdsMessage, cancel, null, no, yes, always).ConfigureAwait(true);

						if (action == no) {
							skipAds		= false;
						} else if (action == yes) {
							skipAds		= true;
						} else if (action == always) {
							skipAds		= true;
							userStoreService.SetAdSkipMode(AdSkipMode.Automatic);
						} else {
							return;
						}
					}
				}
				
				// All conditions are satisfied, proceed with media playback:
				if (lastSelectedItem.IsLocal) {
					analyticsEventTrackerService.LogCustomEvent("Library_Device_Item_Play_Clicked", new Dictionary<string, object> {
						{ "Recording_ID", lastSelectedItem.ID }
					});

					// The flag is set before the popup is awaited, so the tip appears only once
					// even if the popup is interrupted.
					if (!userStoreService.GetFirstLocalPlaying()) {
						userStoreService.SetFirstLocalPlaying(true);

						await MessagingCenterManager.ShowPopupAsync(new FirstPlayingOrCastingPopup {
							BindingContext = Application.Current.BindingContext
						}).ConfigureAwait(true);
					}
				} else if (lastSelectedItem.IsHome) {
					analyticsEventTrackerService.LogCustomEvent("Library_Home_Item_Play_Clicked", new Dictionary<string, object> {
						{ "Recording_ID", lastSelectedItem.ID }
					});

					if (!userStoreService.GetFirstCastingOrHomePlaying()) {
						userStoreService.SetFirstCastingOrHomePlaying(true);

						await MessagingCenterManager.ShowPopupAsync(new FirstPlayingOrCastingPopup {
							BindingContext = Application.Current.BindingContext
						}).ConfigureAwait(true);
					}
				} else {
					analyticsEventTrackerService.LogCustomEvent("Library_Cloud_Item_Play_Clicked", new Dictionary<string, object> {
						{ "Recording_ID", lastSelectedItem.ID }
					});
				}

				// The resume point is shifted by -5 so playback restarts slightly before the saved
				// position.
				lastSelectedItem.BookmarkTime = getModifiedBookmarkTime(getBookmarkTime(lastSelectedItem), -5);

				await videoPlayerService.PlayAsync(lastSelectedItem, castItem, skipAds).ConfigureAwait(true);

				// We need full update after all playback session:
				PollingManager.NeedsFullUpdate = true;
			} finally {
				PlaybackEnded?.Invoke(this, item);

				IsLoading = false;
			}
		}
	}
}
