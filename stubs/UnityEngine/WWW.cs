// Stands in for the Unity engine: WWW and WWWForm over file:// and http:// (GET and POST).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        internal static int pending;
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        volatile bool done;
        byte[] data = new byte[0];
        string err;
        Texture2D tex;
        public string url { get; }
        public Dictionary<string, string> responseHeaders { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.Data(), form.headers) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            if (url.StartsWith("http:", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https:", StringComparison.OrdinalIgnoreCase))
            {
                Interlocked.Increment(ref pending);
                Task.Run(() => Http(postData, headers));
            }
            else
            {
                try
                {
                    string path = url.Contains("://") ? new Uri(url).LocalPath : url;
                    // The file is read at once, so isDone is already true when the constructor
                    // returns. Unity loads local files in the background.
                    data = File.ReadAllBytes(path);
                }
                catch (Exception e) { err = "Couldn't open file " + url + ": " + e.Message; }
                done = true;
            }
        }

        async Task Http(byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                var req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (postData != null) req.Content = new ByteArrayContent(postData);
                if (headers != null)
                    foreach (var h in headers)
                        if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                        {
                            req.Content.Headers.Remove(h.Key);
                            req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                using var resp = await client.SendAsync(req);
                data = await resp.Content.ReadAsByteArrayAsync();
                responseHeaders["STATUS"] = "HTTP/1.1 " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
                foreach (var h in resp.Headers.Concat(resp.Content.Headers)) responseHeaders[h.Key] = string.Join(", ", h.Value);
                if (!resp.IsSuccessStatusCode) err = (int)resp.StatusCode + " " + resp.ReasonPhrase;
            }
            catch (Exception e) { err = e.InnerException?.Message ?? e.Message; }
            done = true;
            Interlocked.Decrement(ref pending);
        }

        public bool isDone => done;
        /// <summary>
        /// This is only 0 or 1. Unity reports the fraction downloaded so far.
        /// </summary>
        public float progress => done ? 1 : 0;
        public string error => done ? err : null;
        public byte[] bytes => done ? data : new byte[0];
        public string text => done ? Encoding.UTF8.GetString(data) : "";
        /// <summary>
        /// The texture is made once and carries only the url as its name and the placeholder flag.
        /// It is never decoded from the bytes, as Unity does with a downloaded image.
        /// </summary>
        public Texture2D texture => done ? tex ??= new Texture2D { name = url, IsPlaceholder = true } : null;
        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
        /// <summary>
        /// This does nothing, so a running request goes on. Unity's Dispose aborts it.
        /// </summary>
        public void Dispose() { }
    }

    public class WWWForm
    {
        readonly List<(string name, byte[] data, string file, string mime)> fields = new List<(string, byte[], string, string)>();
        readonly string boundary = "----form" + Guid.NewGuid().ToString("N");
        bool multipart;

        public void AddField(string fieldName, string value) => fields.Add((fieldName, Encoding.UTF8.GetBytes(value ?? ""), null, null));
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) => AddBinaryData(fieldName, contents, fileName, "application/octet-stream");
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            multipart = true;
            fields.Add((fieldName, contents, fileName ?? fieldName + ".dat", mimeType));
        }

        public Dictionary<string, string> headers => new Dictionary<string, string>
        {
            ["Content-Type"] = multipart ? "multipart/form-data; boundary=" + boundary : "application/x-www-form-urlencoded"
        };

        internal byte[] Data()
        {
            if (!multipart)
                return Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => WebUtility.UrlEncode(f.name) + "=" + WebUtility.UrlEncode(Encoding.UTF8.GetString(f.data)))));
            var ms = new MemoryStream();
            void W(string s) { var b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
            foreach (var f in fields)
            {
                W("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.name + "\"");
                W(f.file != null ? "; filename=\"" + f.file + "\"\r\nContent-Type: " + f.mime + "\r\n\r\n" : "\r\n\r\n");
                ms.Write(f.data, 0, f.data.Length);
                W("\r\n");
            }
            W("--" + boundary + "--\r\n");
            return ms.ToArray();
        }
    }
}
