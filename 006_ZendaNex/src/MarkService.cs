using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace ZendaNex
{
    /// <summary>
    /// The marks the server has put on the signed-in account (the account answer's "Mark", as
    /// flags; None when it has none). They are read when asked for and refreshed every
    /// RefreshInterval while the timer runs (from sign-in to sign-out). A marked account may not
    /// record.
    /// </summary>
    public class MarkService : IMarkService, IDisposable
    {
        public static readonly TimeSpan RefreshInterval = TimeSpan.FromHours(1);

        readonly ILogger logger;
        readonly IAccountClient accountClient;
        readonly object timerLock = new object();
        Timer timer;
        Mark? mark;

        public MarkService(ILogger<MarkService> logger, IAccountClient accountClient)
        {
            this.logger = logger;
            this.accountClient = accountClient;
        }

        /// <summary>
        /// The last known marks; read from the server when none are known yet.
        /// </summary>
        public async Task<Mark> GetMarkAsync()
        {
            if (mark.HasValue)
            {
                return mark.Value;
            }

            return await refreshAsync().ConfigureAwait(false);
        }

        public void StartMarkTimer()
        {
            lock (timerLock)
            {
                timer?.Dispose();
                timer = new Timer(_ => refreshAsync().LogExceptions(), null, TimeSpan.Zero, RefreshInterval);
            }
        }

        public void StopMarkTimer()
        {
            lock (timerLock)
            {
                timer?.Dispose();
                timer = null;
                mark = null;
            }
        }

        public async Task<string> AppendMarksToLogContentsAsync(string logContents)
        {
            var current = await GetMarkAsync().ConfigureAwait(false);
            return (logContents ?? string.Empty) + Environment.NewLine + "Marks: " + ((int)current).ToString(CultureInfo.InvariantCulture) + " (" + current + ")";
        }

        async Task<Mark> refreshAsync()
        {
            var response = await accountClient.GetAsync().ConfigureAwait(false);
            if (response?.Success != true || response.Data == null)
            {
                // Unknown for now: asked again next time.
                return Mark.None;
            }

            var value = response.Data.Value<int?>("Mark");
            var result = value.HasValue && value.Value != 0 ? (Mark)value.Value : Mark.None;
            mark = result;
            logger.LogInformation("Marks: {Mark}", result);
            return result;
        }

        public void Dispose()
        {
            StopMarkTimer();
        }
    }
}
