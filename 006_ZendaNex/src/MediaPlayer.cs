using System;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// The full-screen player page: a ChaptersEnabledVideoView playing Video (or casting it through
    /// Cast). It passes on the bookmark updates and raises MediaPlayerFinished once, when playback
    /// ends, fails or the user leaves with back.
    /// </summary>
    public class MediaPlayer : ContentPage
    {
        private readonly ChaptersEnabledVideoView videoView;
        private bool finished;

        public MediaPlayer()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = Color.Black;

            videoView = new ChaptersEnabledVideoView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            videoView.BookmarkUpdated += (s, video) => VideoBookmarkUpdated?.Invoke(this, video);
            videoView.PlaybackComplete += (s, reason) => finish();

            var grid = new Grid();
            grid.Children.Add(videoView);

            var indicator = new ActivityIndicator { Color = Color.White, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            indicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding(nameof(ChaptersEnabledVideoView.IsLoading), source: videoView));
            indicator.SetBinding(IsVisibleProperty, new Binding(nameof(ChaptersEnabledVideoView.IsLoading), source: videoView));
            grid.Children.Add(indicator);

            Content = grid;

            // The player is made to start playing at once: the user has watched a video, which offers
            // the rate card (Cloud.ShowRateDialog).
            Host.Services.GetRequiredService<IUserStoreService>().SetUserWatchedVideo(true);
        }

        public event EventHandler<PlaybackExitEventArgs> MediaPlayerFinished;

        public event EventHandler<LibraryItem> VideoBookmarkUpdated;

        public LibraryItem Video
        {
            get { return videoView.Video; }
            set { videoView.Video = value; }
        }

        public CastItem Cast
        {
            get { return videoView.Cast; }
            set { videoView.Cast = value; }
        }

        public bool SkipAdvertisements
        {
            get { return videoView.SkipAdvertisements; }
            set { videoView.SkipAdvertisements = value; }
        }

        protected override bool OnBackButtonPressed()
        {
            if (!videoView.RequestClose())
            {
                finish();
            }
            return true;
        }

        private void finish()
        {
            if (finished)
            {
                return;
            }

            finished = true;
            MediaPlayerFinished?.Invoke(this, new PlaybackExitEventArgs(Video));
        }
    }
}
