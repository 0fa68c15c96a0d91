// Stand-in for the Unity engine (UnityEngine): WWW (real HTTP GET/POST and file:// reads),
// WWWForm, Caching, AssetBundle (a placeholder main asset).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        public void AddField(string fieldName, int value) => AddField(fieldName, value.ToString());
    }

    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task<byte[]> task;
        public readonly string url;
        readonly int frame = Engine.frameCount;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            if (url.StartsWith("file://")) task = Task.Run(() => File.ReadAllBytes(new Uri(url).LocalPath));
            else if (form == null) task = Task.Run(async () => await Read(await client.GetAsync(url)));
            else task = Task.Run(async () => await Read(await client.PostAsync(url, new FormUrlEncodedContent(form.fields))));
        }

        static async Task<byte[]> Read(HttpResponseMessage r)
        {
            if (!r.IsSuccessStatusCode) throw new HttpRequestException(((int)r.StatusCode) + " " + r.ReasonPhrase);
            return await r.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// The version is ignored and nothing is cached in this stub, unlike Unity, which keeps the
        /// bundle in its cache under that version.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) => new WWW(url);

        /// <summary>As in Unity, a request is never done before the frame after the one that made it.</summary>
        public bool isDone => task.IsCompleted && Engine.frameCount > frame;
        /// <summary>
        /// Only 0 or 1 in this stub, unlike Unity, which reports fractional download progress.
        /// </summary>
        public float progress => task.IsCompleted ? 1f : 0f;
        public string error => !task.IsCompleted ? null : task.IsFaulted ? (task.Exception.GetBaseException().Message) : null;
        public byte[] bytes => task.IsCompletedSuccessfully ? task.Result : new byte[0];
        public string text => System.Text.Encoding.UTF8.GetString(bytes);
        public AssetBundle assetBundle => task.IsCompletedSuccessfully ? new AssetBundle(url, bytes) : null;
    }

    public static class Caching
    {
        public static bool ready = true;
    }

    /// <summary>A bundle whose main asset is a placeholder object named by the bundle's file.</summary>
    public class AssetBundle : Object
    {
        public readonly byte[] data;
        internal AssetBundle(string url, byte[] data) { name = Path.GetFileName(url); this.data = data; }
        public Object mainAsset => new Object { name = name };
        public Object LoadAsset(string assetName) => new Object { name = assetName };
        public void Unload(bool unloadAllLoadedObjects) { }
    }
}
