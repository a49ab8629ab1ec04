using System;
using System.ComponentModel;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// The video surface of the media player. The platform renderer plays Video (or hands it to
    /// the Cast item), skips the advertisement chapters when SkipAdvertisements is set, keeps
    /// IsLoading and IsPlaying current, reports the bookmark (RaiseBookmarkUpdated) and the end of
    /// playback (RaisePlaybackComplete), and closes when RequestClose raises CloseRequested.
    /// </summary>
    [DesignTimeVisible(true)]
    public class ChaptersEnabledVideoView : View
    {
        public static readonly BindableProperty VideoProperty = BindableProperty.Create(
            propertyName: nameof(Video),
            returnType: typeof(LibraryItem),
            declaringType: typeof(ChaptersEnabledVideoView),
            defaultValue: null);

        public static readonly BindableProperty CastProperty = BindableProperty.Create(
            propertyName: nameof(Cast),
            returnType: typeof(CastItem),
            declaringType: typeof(ChaptersEnabledVideoView),
            defaultValue: null);

        public static readonly BindableProperty SkipAdvertisementsProperty = BindableProperty.Create(
            propertyName: nameof(SkipAdvertisements),
            returnType: typeof(bool),
            declaringType: typeof(ChaptersEnabledVideoView),
            defaultValue: false);

        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(
            propertyName: nameof(IsLoading),
            returnType: typeof(bool),
            declaringType: typeof(ChaptersEnabledVideoView),
            defaultValue: false);

        public static readonly BindableProperty IsPlayingProperty = BindableProperty.Create(
            propertyName: nameof(IsPlaying),
            returnType: typeof(bool),
            declaringType: typeof(ChaptersEnabledVideoView),
            defaultValue: false);

        public LibraryItem Video
        {
            get { return (LibraryItem)GetValue(VideoProperty); }
            set { SetValue(VideoProperty, value); }
        }

        public CastItem Cast
        {
            get { return (CastItem)GetValue(CastProperty); }
            set { SetValue(CastProperty, value); }
        }

        public bool SkipAdvertisements
        {
            get { return (bool)GetValue(SkipAdvertisementsProperty); }
            set { SetValue(SkipAdvertisementsProperty, value); }
        }

        public bool IsLoading
        {
            get { return (bool)GetValue(IsLoadingProperty); }
            set { SetValue(IsLoadingProperty, value); }
        }

        public bool IsPlaying
        {
            get { return (bool)GetValue(IsPlayingProperty); }
            set { SetValue(IsPlayingProperty, value); }
        }

        /// <summary>
        /// Asks the renderer to stop playback and close.
        /// </summary>
        public event EventHandler CloseRequested;

        public event EventHandler<LibraryItem> BookmarkUpdated;

        public event EventHandler<PlaybackExitReason> PlaybackComplete;

        /// <summary>
        /// Returns false when nothing (no renderer) listens, so the caller ends playback itself.
        /// </summary>
        public bool RequestClose()
        {
            var handler = CloseRequested;
            handler?.Invoke(this, EventArgs.Empty);
            return handler != null;
        }

        public void RaiseBookmarkUpdated(LibraryItem video)
        {
            BookmarkUpdated?.Invoke(this, video);
        }

        public void RaisePlaybackComplete(LibraryItem video, PlaybackExitReason reason)
        {
            PlaybackComplete?.Invoke(this, reason);
        }
    }
}
