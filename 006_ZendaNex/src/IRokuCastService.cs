/*
 * Contract for casting to Roku devices. Discovery runs through Init, UpdateDevices and
 * GetCastDevices, with DeviceFound and DeviceLost events. It also covers creating and ending
 * sessions and controlling playback by casting an item, play/pause and seek. Properties expose the
 * current device, the current item and the connection state.
 */
using ZendaNex.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IRokuCastService
    {
        bool CanCast
        {
            get;
        }

        ZendaNex.Model.RokuDevice CurrentCastDevice
        {
            get;
        }

        CastItem CurrentCastItem
        {
            get;
        }

        bool IsSessionConnected
        {
            get;
        }

        event EventHandler<int> AvailableCastDevicesChanged;

        event EventHandler<ZendaNex.Model.SessionCreatedEventArgs> CastSessionCreated;

        /// <summary>
        /// CastSessionEnded and StartCastItem use Action delegates, so their handlers take three
        /// arguments rather than a sender and EventArgs.
        /// </summary>
        event Action<object, EndSessionType, CastDevice> CastSessionEnded;
        event EventHandler CreatingCastSession;
        event EventHandler CurrentCastItemChanged;
        event EventHandler<IDevice> DeviceFound;
        event EventHandler<IDevice> DeviceLost;
        event Action<object, CastItem, CastDevice> StartCastItem;

        event EventHandler<CastStatus> StatusChanged;

        event EventHandler TimerCallback;

        event EventHandler VideoEnded;

        Task<bool> CastMediaItemAsync(CastItem castItem);
        Task CreateSessionAsync(ZendaNex.Model.RokuDevice castDevice);
        void Dispose();
        /// <summary>
        /// saveCommandOnFail defaults to true here and on PlayPauseAsync and SeekAsync.
        /// </summary>
        Task EndSessionAsync(EndSessionType type, bool saveCommandOnFail = true);
        List<IDevice> GetCastDevices();
        void Init();
        Task<bool> PlayPauseAsync(bool isPlaying, bool saveCommandOnFail = true);
        Task SeekAsync(double position, bool saveCommandOnFail = true);
        void Term();
        void UpdateDevices();
    }
}
