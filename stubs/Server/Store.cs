// Stand-in for the back end's storage: accounts, sessions, queue, library, notifications, devices,
// support requests and settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Server
{
    public class Account
    {
        public long ID;
        public string Email;
        public string Name;
        public string Salt;
        public string PasswordHash;
        public string AuthToken;
        public string Type = "MM";
        public DateTime Created;
        public long PartnerID;
        public long VariantID;
        public string LaunchUrl;
        public int Credits;
        /// <summary>
        /// The account's settings as the back end holds them (VideoQuality, AutoDownload, OffPeak),
        /// which the app applies at each account refresh: none until set (in the --data file).
        /// </summary>
        public JsonObject Config = new JsonObject();
        /// <summary>
        /// The free credits the account gets once it verifies its e-mail (0 unless set in the --data
        /// file): the app offers the verification when it has too few credits to record.
        /// </summary>
        public int PendingEmailVerifyFreeCredits;
        public DateTime? ResetRequested;
        public List<string> Redeemed = new List<string>();
        public List<JsonObject> Queue = new List<JsonObject>();
        public List<JsonObject> Library = new List<JsonObject>();
        public List<JsonObject> Notifications = new List<JsonObject>();
        public List<string[]> Devices = new List<string[]>();
        public List<JsonObject> Support = new List<JsonObject>();
        public List<JsonObject> Offpeak = new List<JsonObject>();
        public bool ServerActionsSent;
    }

    public class Session
    {
        public long AccountID;
        public long Expires;
    }

    /// <summary>
    /// Everything the server was sent, kept in memory and, when a file is named, saved there as JSON
    /// after each change.
    /// </summary>
    public class State
    {
        public long NextID = 1000;
        public List<Account> Accounts = new List<Account>();
        public Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
        public Dictionary<string, string[]> RecordTokens = new Dictionary<string, string[]>();
        public Dictionary<string, string> PairingCodes = new Dictionary<string, string>();
        public Dictionary<string, string> ChannelStates = new Dictionary<string, string>();
        public Dictionary<string, string[]> AppleCodes = new Dictionary<string, string[]>();
        public List<JsonObject> Heartbeats = new List<JsonObject>();
        public List<JsonObject> Events = new List<JsonObject>();
    }

    public class Store
    {
        static readonly JsonSerializerOptions fileOptions = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };

        readonly string path;
        public readonly object Gate = new object();
        public State Data;
        /// <summary>
        /// Thumbnails the app posted with a queued item, by queue item ID; kept in memory only.
        /// </summary>
        public readonly Dictionary<string, byte[][]> Thumbs = new Dictionary<string, byte[][]>();

        public Store(string path)
        {
            this.path = path;
            Data = (path != null && File.Exists(path)) ? JsonSerializer.Deserialize<State>(File.ReadAllText(path), fileOptions) : new State();
        }

        public void Save()
        {
            if (path != null)
                File.WriteAllText(path, JsonSerializer.Serialize(Data, fileOptions));
        }

        public string NewID()
        {
            return (Data.NextID++).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string NewToken(int bytes)
        {
            return Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes)).ToLowerInvariant();
        }

        public static string Hash(string salt, string password)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(salt + ":" + password)));
        }

        public Account ByEmail(string email)
        {
            return Data.Accounts.FirstOrDefault(a => string.Equals(a.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public Account ByID(long id)
        {
            return Data.Accounts.FirstOrDefault(a => a.ID == id);
        }

        /// <summary>The account whose unexpired access token this is, or null.</summary>
        public Account ByAccessToken(string token)
        {
            if (string.IsNullOrEmpty(token) || !Data.Sessions.TryGetValue(token, out var session))
                return null;
            if (session.Expires < DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                return null;
            return ByID(session.AccountID);
        }

        public Account ByAuthToken(string authToken)
        {
            return string.IsNullOrEmpty(authToken) ? null : Data.Accounts.FirstOrDefault(a => a.AuthToken == authToken);
        }

        /// <summary>Hands out a new access token for the account, valid for the given hours.</summary>
        public Session StartSession(Account account, int hours, out string token)
        {
            token = NewToken(24);
            var session = new Session { AccountID = account.ID, Expires = DateTimeOffset.UtcNow.AddHours(hours).ToUnixTimeSeconds() };
            Data.Sessions[token] = session;
            return session;
        }

        public void EndSessions(Func<Session, bool> which)
        {
            foreach (var key in Data.Sessions.Where(kv => which(kv.Value)).Select(kv => kv.Key).ToList())
                Data.Sessions.Remove(key);
        }
    }
}
