// Stand-in for EmbedIO's LocalSessionManager: keeps a session id per client in a cookie, in memory.
using System;
using System.Collections.Concurrent;

namespace EmbedIO.Sessions
{
    public sealed class LocalSessionManager
    {
        private const string cookieName = "__session";
        private readonly ConcurrentDictionary<string, DateTime> sessions = new ConcurrentDictionary<string, DateTime>();

        public TimeSpan SessionDuration { get; set; } = TimeSpan.FromMinutes(30);

        internal void Register(IHttpContext context)
        {
            var now = DateTime.UtcNow;
            foreach (var pair in sessions)
            {
                if (now - pair.Value > SessionDuration)
                {
                    sessions.TryRemove(pair.Key, out _);
                }
            }
            var id = readCookie(context.Request.Headers["Cookie"]);
            if (id == null || !sessions.ContainsKey(id))
            {
                id = Guid.NewGuid().ToString("N");
                context.Response.Headers.Add("Set-Cookie", $"{cookieName}={id}; Path=/");
            }
            sessions[id] = now;
        }

        private static string? readCookie(string? header)
        {
            if (string.IsNullOrEmpty(header))
            {
                return null;
            }
            foreach (var part in header.Split(';'))
            {
                var pair = part.Trim().Split('=', 2);
                if (pair.Length == 2 && pair[0] == cookieName)
                {
                    return pair[1];
                }
            }
            return null;
        }
    }
}
