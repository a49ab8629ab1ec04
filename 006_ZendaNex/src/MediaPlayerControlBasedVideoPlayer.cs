/*
 * Plays a library item by pushing a MediaPlayer page and then waiting until that page reports it
 * has finished. Before navigating, PlayAsync sends the allowLandscapeOnPhone message, turns off
 * in-app message auto display, pauses the server action queue and marks the player active. The
 * MediaPlayerFinished handler undoes each of those steps, saves the item through the local library
 * as a home item or a media item, and pops the page. It then completes the TaskCompletionSource
 * that PlayAsync awaits. UseModalPage chooses modal or ordinary navigation for both the push and
 * the pop, and subclasses supply the captioning settings launch.
 */
using System;
using System.Threading.Tasks;
using ZendaNex.Model;

using Xamarin.Forms;

namespace ZendaNex
{
    public abstract class MediaPlayerControlBasedVideoPlayer : IVideoPlayer
    {
        private readonly IIterablePlatformSDK iterableSDKService;
        private readonly ILocalLibrary localLibraryService;
        private readonly IRestService restService;

        public abstract void TryToLaunchCaptioningSettingsView();

        public MediaPlayerControlBasedVideoPlayer(IIterablePlatformSDK iterableSDKService, ILocalLibrary localLibraryService, IRestService restService)
        {
            this.iterableSDKService = iterableSDKService;
            this.localLibraryService = localLibraryService;
            this.restService = restService;
        }

        /// <summary>
        /// This is read once when pushing and again when popping, so an override must return the
        /// same value for the whole playback; otherwise the push and the pop use different
        /// navigation stacks.
        /// </summary>
        protected virtual bool UseModalPage => false;
        public virtual bool IsActive { get; private set; }

        public async virtual Task PlayAsync(LibraryItem item, CastItem castItem, bool enableAdSkipper)
        {
            // Only the finish handler sets the result, so PlayAsync does not return until the
            // player reports that it has exited.
            TaskCompletionSource<PlaybackExitEventArgs> tcs = new TaskCompletionSource<PlaybackExitEventArgs>();
            var mediaPlayer = new MediaPlayer
            {
                BindingContext = Application.Current.BindingContext,
                SkipAdvertisements = enableAdSkipper,
                Video = item,
                Cast = castItem
            };


            mediaPlayer.MediaPlayerFinished += async (object sender, PlaybackExitEventArgs args) =>
            {

                Logger.Log("INFO: MediaPlayerControlBasedVideoPlayer.PlayAsync: MediaPlayerFinished");

                MessagingCenter.Send(mediaPlayer, "preventLandscapeOnPhone");

                // If args or its Video is null, the item is not saved, but navigation and the rest
                // of the cleanup below still run.
                if (args?.Video != null)
                {
                    if (!args.Video.IsHome)
                    {
                        localLibraryService.UpdateMediaItem(args.Video, true);
                    }
                    else
                    {
                        localLibraryService.UpdateHomeItem(args.Video, true);
                    }
                }

                if (UseModalPage)
                {
                    await Application.Current.MainPage.Navigation.PopModalAsync(false).ConfigureAwait(true);
                }
                else
                {
                    await Application.Current.MainPage.Navigation.PopAsync(false).ConfigureAwait(true);
                }

                IsActive = false;
                restService.ResumeServerActionQueue();
                iterableSDKService.SetInAppMessageAutoDisplay(true);
                tcs.SetResult(args);
            };

            // Re-raises the page's bookmark updates on this player's own event, keeping the
            // original sender.
            mediaPlayer.VideoBookmarkUpdated += (object s, LibraryItem e) =>
            {
                VideoBookmarkUpdated?.Invoke(s, e);
            };


            MessagingCenter.Send(mediaPlayer, "allowLandscapeOnPhone");
            iterableSDKService.SetInAppMessageAutoDisplay(false);
            restService.PauseServerActionQueue();
            IsActive = true;

            if (UseModalPage)
            {
                await Application.Current.MainPage.Navigation.PushModalAsync(mediaPlayer, false).ConfigureAwait(true);
            }
            else
            {
                await Application.Current.MainPage.Navigation.PushAsync(mediaPlayer, false).ConfigureAwait(true);
            }

            await tcs.Task.ConfigureAwait(true);
        }

        public event EventHandler<LibraryItem> VideoBookmarkUpdated;
    }
}
