/*
 * Declares the casting contract the app uses. Callers start, drive and end a session on a chosen
 * device, and listeners follow status, volume, session, device-list and current-item changes
 * through the events. Commands that take a Model.CastDeviceType let one service send each call to
 * the matching kind of device. Init and Term, and EnterBackground and EnterForeground, are
 * declared as pairs. The read-only properties expose player state of the same types the events
 * carry.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ICastManagerService
    {
        event EventHandler<Model.CastStatus> StatusChanged;
        event EventHandler<Model.CastVolume> VolumeChanged;
        event EventHandler<Model.CastSessionCreatedEventArgs> CastSessionCreated;
        event EventHandler<EndSessionType> CastSessionEnded;
        event EventHandler CastSessionCreating;
        event EventHandler AvailableCastDevicesChanged;
        event EventHandler<CastItem> CastItemChanged;
        event EventHandler<CastItem> CastItemBookmarkChanged;
        event EventHandler<IDevice> DeviceFound;
        event EventHandler<IDevice> DeviceLost;
        event EventHandler EnteringBackground;
        /// <summary>
        /// UpdateDevices carries a whole List of devices, while DeviceFound and DeviceLost each
        /// carry a single IDevice.
        /// </summary>
        event EventHandler<List<IDevice>> UpdateDevices;

        bool CanCast { get; }
        bool CreatingSession { get; }
        Model.CastDevice CurrentCastDevice { get; }
        CastItem CurrentCastItem { get; }
        Model.CastPlayerState PlayerState { get; }
        double PlayerPosition { get; }
        float PlayerVolume { get; }
        bool PlayerIsMuted { get; }
        bool IsSessionConnected { get; }

        void Init();
        void Term();
        void EnterBackground();
        void EnterForeground();
        void BindCastEvents();
        void BindVideoStatusEvents();
        void RequestUpdateDevices(bool forceRestart);
        Task CreateSessionAsync(Model.CastDevice castDevice);
        Task EndSessionAsync(Model.CastDeviceType castDeviceType, EndSessionType endSessionType);
        Task<bool> CastMediaItemAsync(CastItem castItem);
        Task ActivateSubtitleAsync(Model.CastDeviceType castDeviceType, Model.Subtitle subtitle);
        Task<bool> PlayPauseAsync(Model.CastDeviceType castDeviceType);
        /// <summary>
        /// SeekAsync takes a position, whereas FastForward and Rewind below take an amount in
        /// seconds.
        /// </summary>
        Task SeekAsync(Model.CastDeviceType castDeviceType, double position);
        Task FastForward(Model.CastDeviceType castDeviceType, double seconds);
        Task Rewind(Model.CastDeviceType castDeviceType, double seconds);
        void SetVolume(Model.CastDeviceType castDeviceType, double value);
        void SetIsMuted(Model.CastDeviceType castDeviceType);

    }
}
