// Stand-in for Xamarin.Auth's AccountStore: accounts per service kept in a JSON file in the app's
// files folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.Content;

namespace Xamarin.Auth
{
    public partial class Account
    {
        public Account() { }

        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username;
            Properties = new Dictionary<string, string>(properties ?? new Dictionary<string, string>());
        }

        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }

    public abstract partial class AccountStore
    {
        public static AccountStore Create(Context context) => new FileAccountStore(Path.Combine(context.FilesDir.AbsolutePath, "accounts.json"));

        public abstract IEnumerable<Account> FindAccountsForService(string serviceId);
        public abstract void Save(Account account, string serviceId);
        public abstract void Delete(Account account, string serviceId);

        private sealed class FileAccountStore : AccountStore
        {
            private readonly string path;

            public FileAccountStore(string path) => this.path = path;

            public override IEnumerable<Account> FindAccountsForService(string serviceId) => load().TryGetValue(serviceId, out var list) ? list : Enumerable.Empty<Account>();

            public override void Save(Account account, string serviceId)
            {
                var all = load();
                if (!all.TryGetValue(serviceId, out var list))
                {
                    all[serviceId] = list = new List<Account>();
                }
                list.RemoveAll(a => a.Username == account.Username);
                list.Add(account);
                File.WriteAllText(path, JsonSerializer.Serialize(all));
            }

            public override void Delete(Account account, string serviceId)
            {
                var all = load();
                if (all.TryGetValue(serviceId, out var list) && list.RemoveAll(a => a.Username == account.Username) > 0)
                {
                    File.WriteAllText(path, JsonSerializer.Serialize(all));
                }
            }

            private Dictionary<string, List<Account>> load() => File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, List<Account>>>(File.ReadAllText(path))
                : new Dictionary<string, List<Account>>();
        }
    }
}
