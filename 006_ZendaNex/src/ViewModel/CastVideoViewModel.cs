/*
 * Holds the bindable state of the video being cast: the target device, the item's metadata,
 * volume, mute, player state, duration and position. Update fills this state from a device and
 * cast item, or clears it when given nulls; it runs at construction, when the cast item changes,
 * and when a session is created or ends. Status and volume events from the cast manager service
 * overwrite player state, duration, position, mute and volume directly, unless
 * StatusUpdatesSuspended is true. Derived properties such as DeviceImage are notified through the
 * CurrentCastDevice setter.
 */
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;

namespace ZendaNex.ViewModel
{
    public class CastVideoViewModel : ViewModelBase
    {
        /// <summary>
        /// Lower bound reported by the Duration getter, so a stored duration of 0 reads back as
        /// 1.0.
        /// </summary>
        private const double minDuration = 1.0d;

        private string url;
        private string thumbnailUrl;
        private string title;
        private string description;
        private string series;
        private double volume;
        private bool isMuted;
        private double duration;
        private CastPlayerState playerState;
        private double position;
        private CastDevice currentCastDevice;

        public CastVideoViewModel()
        {
            // Puts every property into the empty state before any event handler is attached. The
            // castManagerService field initializer has already run at this point, because field
            // initializers run before the constructor body.
            Update(null, null);

            castManagerService.CastItemChanged += (s, castItem) =>
            {
                if (castItem != null)
                {
                    Update(castManagerService.CurrentCastDevice, castItem);
                }
                else
                {
                    Update(null, null);
                }
            };

            castManagerService.CastSessionCreated += (s, e) =>
            {
                // Clears first, so a session that fails or has no arguments leaves the empty
                // state. A successful one then refills from the event's device and item.
                Update(null, null);
                if (e?.SessionCreatedArgs != null && e.SessionCreatedArgs.Success)
                {
                    Update(e.Device, e.CastItem);
                }
            };

            castManagerService.StatusChanged += (s, e) =>
            {
                if (statusUpdatesSuspended)
                {
                    return;
                }

                PlayerState = e.PlayerState;

                // Only positive durations replace the stored one, so a status event with 0 keeps
                // the previous value.
                if (e.Duration > 0)
                {
                    Duration = e.Duration;
                }

                // Position is accepted only if it is above -1 and no later than Duration. With
                // Duration 120, a position of 30 is taken and 130 is ignored. While the duration
                // is unknown, the 1.0 floor still admits positions from 0 to 1.0.
                if (e.Position > -1 && e.Position <= Duration)
                {
                    Position = e.Position;
                }

            };

            castManagerService.VolumeChanged += (s, e) =>
            {
                if (statusUpdatesSuspended)
                {
                    return;
                }

                IsMuted = e.IsMuted;
                Volume = e.Volume;
            };

            castManagerService.CastSessionEnded += (s, e) =>
            {
                Update(null, null);
            };
        }

        public string Url
        {
            get { return url; }
            set { SetField(ref url, value); }
        }

        public double Volume
        {
            get { return volume; }
            set { SetField(ref volume, value); }
        }

        public bool IsMuted
        {
            get { return isMuted; }
            set { SetField(ref isMuted, value); }
        }

        public string ThumbnailUrl
        {
            get { return thumbnailUrl; }
            set { SetField(ref thumbnailUrl, value); }
        }

        public string Title
        {
            get { return title; }
            set { SetField(ref title, value); }
        }

        public string Description
        {
            get { return description; }
            set { SetField(ref description, value); }
        }

        public string Series
        {
            get { return series; }
            set { SetField(ref series, value); }
        }

        public double Duration
        {
            get
            {
                if (duration < minDuration)
                {
                    return minDuration;
                }

                return duration;
            }
            set
            {
                SetField(ref duration, value);
            }
        }

        public CastPlayerState PlayerState
        {
            get { return playerState; }
            set
            { 
                SetField(ref playerState, value);
            }
        }

        /// <summary>
        /// Raises a PlayerState notification without changing the value, so bindings re-read the
        /// current state.
        /// </summary>
        public void OnPlayerStateChanged()
        {
            OnPropertyChanged(nameof(PlayerState));
        }

        public double Position
        {
            get { return position; }
            set { SetField(ref position, value); }
        }

        public CastDevice CurrentCastDevice
        {
            get { return currentCastDevice; }
            set
            {
                // DeviceImage and SessionSupportsVolumeControl are computed from
                // currentCastDevice, so they are re-announced only when SetField reports that the
                // device changed.
                if (SetField(ref currentCastDevice, value))
                {
                    OnPropertyChanged(nameof(DeviceImage));
                    OnPropertyChanged(nameof(SessionSupportsVolumeControl));
                }
            }
        }

        /// <summary>
        /// Written only by Update. No change notification is raised for CurrentCastItem.
        /// </summary>
        private CastItem castItem;

        public CastItem CurrentCastItem
        {
            get
            {
                return castItem;
            }
        }

        public string DeviceImage
        {
            get
            {
                var deviceImageName = currentCastDevice?.DeviceImage;

                if (!string.IsNullOrWhiteSpace(deviceImageName))
                {
                    // A device image name such as "tv.png" becomes "cast/tv.png". A missing device
                    // or a blank name yields an empty string.
                    return "cast/" + deviceImageName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public bool SessionSupportsVolumeControl
        {
            get
            {
                return currentCastDevice?.SessionSupportsVolumeControl ?? false;
            }
        }

        private readonly ICastManagerService castManagerService = Host.Services.GetRequiredService<ICastManagerService>();

        /// <summary>
        /// Read directly by the StatusChanged and VolumeChanged handlers. While it is true, those
        /// events are dropped and their values are not applied later.
        /// </summary>
        private bool statusUpdatesSuspended;

        public bool StatusUpdatesSuspended
        {
            get
            {
                return statusUpdatesSuspended;
            }
            set
            {
                SetField(ref statusUpdatesSuspended, value);
            }
        }

        public void Update(CastDevice device, CastItem currentCastItem)
        {
            // Every update starts from Unknown; later StatusChanged events supply the real state.
            PlayerState = CastPlayerState.Unknown;

            CurrentCastDevice = device;

            this.castItem = currentCastItem;

            // Device volume is read only when both the device and the current session support
            // volume control. The raw value is divided by 100, so 75 becomes 0.75. Otherwise
            // volume is 0 and the item is shown unmuted.
            if (device != null
                && device.SupportsVolumeControl
                && device.SessionSupportsVolumeControl)
            {
                Volume = device.GetCurrentVolume() / 100d;
                IsMuted = device.IsMuted;
            }
            else
            {
                Volume = 0d;
                IsMuted = false;
            }

            if (currentCastItem != null)
            {
                Url = currentCastItem.url;
                ThumbnailUrl = currentCastItem.thumbnail_url;

                Title = currentCastItem.Title;
                Series = currentCastItem.Series;
                Duration = currentCastItem.Duration;
                // The playback position starts at the item's bookmark time, not at 0.
                Position = currentCastItem.BookmarkTime;

                Description = currentCastItem.Description;
            }
            else
            {
                // Empty strings and zeros rather than nulls. Duration then reads back as 1.0
                // through its getter.
                Url = string.Empty;
                ThumbnailUrl = string.Empty;

                Title = string.Empty;
                Series = string.Empty;
                Duration = 0;
                Position = 0;

                Description = string.Empty;
            }
        }
    }
}
