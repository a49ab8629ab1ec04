/*
 * Declares the platform casting layer. It starts and ends sessions on a Model.CastDevice, casts a
 * CastItem, seeks, toggles play and pause, reads and sets volume and mute, activates subtitles and
 * lists devices. State reaches callers through its events, and some of them carry the device along
 * with the end type or the item. Unlike ICastManagerService, its methods take no device type, and
 * all of them are synchronous except CastMediaItemAsync.
 */
using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IGoogleCast
    {
        event EventHandler CreatingCastSession;

        event Action<object, EndSessionType, Model.CastDevice> CastSessionEnded;
        event EventHandler<Model.SessionCreatedEventArgs> CastSessionCreated;
        /// <summary>
        /// AvailableCastDevicesChanged carries an int, while DeviceFound and DeviceLost each carry
        /// a single IDevice.
        /// </summary>
        event EventHandler<int> AvailableCastDevicesChanged;
        event EventHandler<Model.CastStatus> StatusChanged;
        event EventHandler<Model.CastVolume> DeviceVolumeChanged;
        event EventHandler VideoEnded;
        event EventHandler TimerCallback;
        event EventHandler CurrentCastItemChanged;
        event EventHandler<IDevice> DeviceFound;
        event EventHandler<IDevice> DeviceLost;
        event Action<object, CastItem, Model.CastDevice> StartCastItem;

        bool IsSessionConnected { get; }
        bool CanCast { get; }
        CastItem CurrentCastItem { get; }
        Model.CastDevice CurrentCastDevice { get; }
        bool IsMuted { get; set; }

        void InstanceInit();
        void InstanceTerm();
        Task<bool> CastMediaItemAsync(CastItem castItem);
        void UpdateCurrentCastItemInfo();
        void CreateSession(Model.CastDevice castDevice);
        void Seek(double pos);
        float GetCurrentVolume();
        void SetCurrentVolume(double volume);
        bool PlayPause();
        void EnterForeground();
        void EnterBackground();
        System.Collections.Generic.List<IDevice> GetCastDevices();
        void EndSession(EndSessionType type);
        void UpdateDevices();
        void ActivateSubtitle(Model.Subtitle subtitle);
    }
}
