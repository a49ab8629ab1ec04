/*
 * Plays a library item with its cast item, optionally skipping ads, and raises
 * VideoBookmarkUpdated carrying a LibraryItem.
 */
using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IVideoPlayer
    {
        bool IsActive { get; }

        Task PlayAsync(ZendaNex.Model.LibraryItem item, ZendaNex.CastItem castItem, bool enableAdSkipper);

        void TryToLaunchCaptioningSettingsView();

        event EventHandler<Model.LibraryItem> VideoBookmarkUpdated;
    }
}
