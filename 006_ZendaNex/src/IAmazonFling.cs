/*
 * Contract for casting media to devices: it lists CastDevice entries, opens a session with
 * CreateSessionAsync, sends a CastItem with CastMediaItemAsync, and controls playback with
 * PlayPauseAsync and SeekAsync. State is exposed through CurrentCastDevice, CurrentCastItem,
 * CanCast and IsSessionConnected. Changes arrive as events, including found and lost IDevice
 * instances and a session end that reports an EndSessionType with the device. Init, Term, Dispose
 * and the foreground and background calls give the host lifecycle hooks.
 */
using ZendaNex.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IAmazonFling
    {
        event EventHandler<int> AvailableCastDevicesChanged;
        event EventHandler CreatingCastSession;
        event EventHandler<SessionCreatedEventArgs> CastSessionCreated;
        event Action<object, EndSessionType, CastDevice> CastSessionEnded;
        event EventHandler TimerCallback;
        event EventHandler<CastStatus> StatusChanged;
        event EventHandler CurrentCastItemChanged;
        event Action<object, CastItem, CastDevice> StartCastItem;
        event EventHandler VideoEnded;
        event EventHandler<IDevice> DeviceFound;
        event EventHandler<IDevice> DeviceLost;

        CastDevice CurrentCastDevice { get; }
        CastItem CurrentCastItem { get; }
        bool CanCast { get; }
        bool IsSessionConnected { get; }
        string MinFireTVAppVersion { get; }

        Task<bool> CastMediaItemAsync(CastItem castItem);
        Task CreateSessionAsync(CastDevice castDevice);
        void Dispose();
        Task EndSessionAsync(EndSessionType type);
        void EnterBackground();
        void EnterForeground();
        List<CastDevice> GetCastDevices();
        void Init();
        Task<bool> PlayPauseAsync(bool isPlaying);
        Task<bool> SeekAsync(double pos);
        void Term();
        void UpdateDevices();
    }
}
