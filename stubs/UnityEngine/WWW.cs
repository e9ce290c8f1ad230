// Stand-in for Unity's UnityEngine.WWW (engine not rebuilt): reads files, hands a folder over as a zip (a bundle), and fetches loopback http(s) on a worker thread.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient _http = new HttpClient();

        private volatile bool _isDone;
        private byte[] _bytes;
        private string _error;
        private AssetBundle _assetBundle;

        public WWW(string url)
        {
            this.url = url;
            if (url == null)
            {
                Finish(null, "URL is null");
                return;
            }
            Uri uri;
            if ((url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                && Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                // This stub fails at once, with an error, for any host that is not loopback,
                // unlike Unity's WWW, which requests any reachable host.
                if (!IsLoopback(uri))
                {
                    Finish(null, "Cannot connect to destination host (only loopback addresses are reachable): " + url);
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Fetch(uri));
                return;
            }
            ReadLocal(LocalPath(url));
        }

        public string url { get; private set; }
        public bool isDone { get { return _isDone; } }
        /// <summary>
        /// Progress here jumps straight from 0 to 1, whereas Unity's WWW reports partial progress
        /// during a download.
        /// </summary>
        public float progress { get { return _isDone ? 1f : 0f; } }
        public string error { get { return _isDone ? _error : null; } }
        public byte[] bytes { get { return _isDone && _bytes != null ? _bytes : new byte[0]; } }
        public int bytesDownloaded { get { return bytes.Length; } }

        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (_assetBundle == null && _isDone && _error == null) _assetBundle = AssetBundle.LoadFromMemory(_bytes);
                return _assetBundle;
            }
        }

        public override bool keepWaiting { get { return !_isDone; } }

        /// <summary>
        /// The body is empty in this stub, unlike Unity's WWW, whose Dispose aborts a running
        /// download and frees its data.
        /// </summary>
        public void Dispose() { }

        private void Finish(byte[] data, string err)
        {
            _bytes = data;
            _error = err;
            _isDone = true;
        }

        private static bool IsLoopback(Uri uri)
        {
            if (uri.IsLoopback) return true;
            IPAddress ip;
            return IPAddress.TryParse(uri.Host.Trim('[', ']'), out ip) && IPAddress.IsLoopback(ip);
        }

        private static string LocalPath(string url)
        {
            string p = url;
            if (p.StartsWith("jar:", StringComparison.OrdinalIgnoreCase)) p = p.Substring(4);
            if (p.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                Uri uri;
                if (Uri.TryCreate(p, UriKind.Absolute, out uri) && uri.IsFile) p = uri.LocalPath;
                else p = p.Substring(7);
            }
            return p;
        }

        private void ReadLocal(string path)
        {
            try
            {
                // A folder path succeeds in this stub, with its files zipped into bytes, whereas
                // Unity's WWW cannot open a folder.
                if (Directory.Exists(path)) Finish(ZipFolder(path), null);
                else if (File.Exists(path)) Finish(File.ReadAllBytes(path), null);
                else Finish(null, "Couldn't open file " + path);
            }
            catch (Exception e)
            {
                Finish(null, e.Message);
            }
        }

        private void Fetch(Uri uri)
        {
            try
            {
                using (HttpResponseMessage r = _http.GetAsync(uri).GetAwaiter().GetResult())
                {
                    byte[] data = r.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                    if (r.IsSuccessStatusCode) Finish(data, null);
                    else Finish(data, (int)r.StatusCode + " " + r.ReasonPhrase);
                }
            }
            catch (Exception e)
            {
                Finish(null, e.GetBaseException().Message);
            }
        }

        internal static byte[] ZipFolder(string dir)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    string root = Path.GetFullPath(dir);
                    foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                    {
                        string rel = Path.GetRelativePath(root, file).Replace('\\', '/');
                        ZipArchiveEntry e = zip.CreateEntry(rel, CompressionLevel.Fastest);
                        using (Stream s = e.Open())
                        using (FileStream fs = File.OpenRead(file))
                        {
                            fs.CopyTo(s);
                        }
                    }
                }
                return ms.ToArray();
            }
        }
    }
}
