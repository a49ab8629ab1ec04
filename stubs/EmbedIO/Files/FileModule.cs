// Stand-in for EmbedIO's FileModule and file providers: serves the files of a folder under a base
// route (GET/HEAD, byte ranges).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace EmbedIO.Files
{
    public interface IFileProvider
    {
        FileInfo? Locate(string relativePath);
    }

    public class FileSystemProvider : IFileProvider
    {
        private readonly string root;

        public FileSystemProvider(string fileSystemPath, bool isImmutable)
        {
            root = Path.GetFullPath(fileSystemPath);
            IsImmutable = isImmutable;
        }

        public bool IsImmutable { get; }

        public FileInfo? Locate(string relativePath)
        {
            var full = Path.GetFullPath(Path.Combine(root, relativePath.TrimStart('/')));
            if (!full.StartsWith(root, StringComparison.Ordinal))
            {
                return null;
            }
            var file = new FileInfo(full);
            return file.Exists ? file : null;
        }
    }

    public class FileModule : IWebModule
    {
        private static readonly Dictionary<string, string> mimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            [".mp4"] = "video/mp4",
            [".png"] = "image/png",
            [".jpg"] = "image/jpeg",
            [".vtt"] = "text/vtt",
            [".json"] = "application/json",
            [".html"] = "text/html",
        };

        private readonly IFileProvider provider;
        private readonly Dictionary<string, bool> compression = new Dictionary<string, bool>();

        public FileModule(string baseRoute, IFileProvider provider)
        {
            BaseRoute = baseRoute;
            this.provider = provider;
        }

        public string BaseRoute { get; }

        public virtual bool IsFinalHandler => true;

        public void PreferCompression(string mimeType, bool preferCompression)
        {
            compression[mimeType] = preferCompression;
        }

        public Task HandleRequestAsync(IHttpContext context) => OnRequestAsync(context);

        protected virtual async Task OnRequestAsync(IHttpContext context)
        {
            var request = context.Request;
            var response = context.Response;
            context.SetHandled();
            if (request.HttpMethod != "GET" && request.HttpMethod != "HEAD")
            {
                response.StatusCode = 405;
                return;
            }
            var path = Uri.UnescapeDataString(request.Url.AbsolutePath);
            var file = provider.Locate(path.Substring(Math.Min(BaseRoute.TrimEnd('/').Length, path.Length)));
            if (file == null)
            {
                response.StatusCode = 404;
                return;
            }
            response.ContentType = mimeTypes.TryGetValue(file.Extension, out var mime) ? mime : "application/octet-stream";
            response.Headers.Set("Accept-Ranges", "bytes");
            long start = 0, end = file.Length - 1;
            var range = request.Headers["Range"];
            if (!string.IsNullOrEmpty(range) && range.StartsWith("bytes=", StringComparison.Ordinal))
            {
                var parts = range.Substring(6).Split(',')[0].Split('-');
                if (parts[0].Length > 0)
                {
                    start = long.Parse(parts[0]);
                    if (parts.Length > 1 && parts[1].Length > 0)
                    {
                        end = Math.Min(long.Parse(parts[1]), end);
                    }
                }
                else if (parts.Length > 1 && parts[1].Length > 0)
                {
                    start = Math.Max(0, file.Length - long.Parse(parts[1]));
                }
                if (start > end)
                {
                    response.StatusCode = 416;
                    response.Headers.Set("Content-Range", $"bytes */{file.Length}");
                    return;
                }
                response.StatusCode = 206;
                response.Headers.Set("Content-Range", $"bytes {start}-{end}/{file.Length}");
            }
            else
            {
                response.StatusCode = 200;
            }
            response.ContentLength64 = end - start + 1;
            if (request.HttpMethod == "HEAD")
            {
                return;
            }
            using var stream = file.OpenRead();
            stream.Position = start;
            var buffer = new byte[81920];
            var left = end - start + 1;
            while (left > 0)
            {
                var read = await stream.ReadAsync(buffer, 0, (int)Math.Min(buffer.Length, left), context.CancellationToken).ConfigureAwait(false);
                if (read <= 0)
                {
                    break;
                }
                await response.OutputStream.WriteAsync(buffer, 0, read, context.CancellationToken).ConfigureAwait(false);
                left -= read;
            }
        }
    }
}
