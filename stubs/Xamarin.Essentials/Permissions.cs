// Stand-in for Xamarin.Essentials.Permissions: checks and requests of what the app may do.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>()
            where TPermission : BasePermission, new()
            => new TPermission().CheckStatusAsync();

        public static Task<PermissionStatus> RequestAsync<TPermission>()
            where TPermission : BasePermission, new()
            => new TPermission().RequestAsync();

        public abstract class BasePermission
        {
            public abstract Task<PermissionStatus> CheckStatusAsync();

            public abstract Task<PermissionStatus> RequestAsync();
        }

        /// <summary>
        /// Writing to storage: granted when the app's data folder can be written to. There is no
        /// one to ask here, so a request gives what a check gives.
        /// </summary>
        public class StorageWrite : BasePermission
        {
            public override Task<PermissionStatus> CheckStatusAsync()
            {
                try
                {
                    var probe = Path.Combine(FileSystem.AppDataDirectory, Path.GetRandomFileName());
                    File.WriteAllText(probe, string.Empty);
                    File.Delete(probe);
                    return Task.FromResult(PermissionStatus.Granted);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    return Task.FromResult(PermissionStatus.Denied);
                }
            }

            public override Task<PermissionStatus> RequestAsync() => CheckStatusAsync();
        }
    }
}
