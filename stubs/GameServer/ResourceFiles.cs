// Stand-in for the game server (not rebuilt): the resource update files UpdateManager fetches over
// http, served from the resource folder under /res/ (query strings ignored, repeated slashes
// collapsed, "Range: bytes=N-" honoured for resumed downloads).
// Layout (channel "internal", platform "android"):
//   res/internal/android/version            plain text, the newest resource version, e.g. 0.0.2
//   res/internal/android/information        gzip'd JSON {version, file_list:[{path, hash (SHA1, lower
//                                           hex), length, skippable, bundle_version}]}; when the file
//                                           does not exist it is built from the files under
//                                           res/internal/android/<version>/
//   res/internal/android/<version>/<path>   the packages themselves (.zip ones are unpacked by the
//                                           client into its download folder)
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace GameServer
{
    public class ResourceFiles
    {
        public const string UrlPrefix = "/res/";

        public readonly string Root;

        public ResourceFiles(string root)
        {
            Root = Path.GetFullPath(root);
        }

        public void Serve(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            string path = Regex.Replace(context.Request.Url.AbsolutePath, "/{2,}", "/");
            byte[] data = path.StartsWith(UrlPrefix) ? Read(Uri.UnescapeDataString(path.Substring(UrlPrefix.Length))) : null;
            if (data == null)
            {
                Log.Info("http {0} -> 404", path);
                response.StatusCode = 404;
                response.Close();
                return;
            }

            int start = 0;
            Match range = Regex.Match(context.Request.Headers["Range"] ?? string.Empty, @"^bytes=(\d+)-$");
            if (range.Success)
            {
                start = (int)Math.Min(long.Parse(range.Groups[1].Value), data.Length);
                response.StatusCode = 206;
                response.AddHeader("Content-Range", string.Format("bytes {0}-{1}/{2}", start, data.Length - 1, data.Length));
            }
            Log.Info("http {0} -> {1} bytes{2}", path, data.Length - start, start > 0 ? " from " + start : string.Empty);
            response.ContentType = "application/octet-stream";
            response.ContentLength64 = data.Length - start;
            response.OutputStream.Write(data, start, data.Length - start);
            response.Close();
        }

        /// <summary>
        /// Null when relativePath is missing or leaves the folder.
        /// </summary>
        private byte[] Read(string relativePath)
        {
            string file = Path.GetFullPath(Path.Combine(Root, relativePath));
            if (!file.StartsWith(Root + Path.DirectorySeparatorChar, StringComparison.Ordinal))
                return null;
            if (File.Exists(file))
                return File.ReadAllBytes(file);
            if (Path.GetFileName(file) == "information")
                return BuildInformation(Path.GetDirectoryName(file));
            return null;
        }

        private static byte[] BuildInformation(string dir)
        {
            string versionFile = Path.Combine(dir, "version");
            if (!File.Exists(versionFile))
                return null;
            string version = File.ReadAllText(versionFile).Trim();
            string packageDir = Path.Combine(dir, version);
            List<object> fileList = new List<object>();
            if (Directory.Exists(packageDir))
            {
                string[] files = Directory.GetFiles(packageDir, "*", SearchOption.AllDirectories);
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    byte[] bytes = File.ReadAllBytes(file);
                    fileList.Add(new Dictionary<string, object>
                    {
                        { "path", Path.GetRelativePath(packageDir, file).Replace('\\', '/') },
                        { "hash", Convert.ToHexStringLower(SHA1.HashData(bytes)) },
                        { "length", bytes.Length },
                        { "skippable", false },
                        { "bundle_version", version },
                    });
                }
            }
            string json = JsonSerializer.Serialize(new Dictionary<string, object> { { "version", version }, { "file_list", fileList } });
            MemoryStream output = new MemoryStream();
            using (GZipStream gzip = new GZipStream(output, CompressionLevel.Optimal, true))
            {
                byte[] raw = Encoding.UTF8.GetBytes(json);
                gzip.Write(raw, 0, raw.Length);
            }
            return output.ToArray();
        }
    }
}
