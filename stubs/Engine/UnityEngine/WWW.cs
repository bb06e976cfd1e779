// Stand-in for Unity's WWW (the engine is not rebuilt here): a real HTTP GET through HttpClient; a coroutine that
// yields it waits until it is done.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient();

        readonly Task task;
        byte[] m_bytes;
        string m_error;

        public readonly string url;

        public WWW(string url)
        {
            this.url = url;
            task = Fetch();
        }

        async Task Fetch()
        {
            try
            {
                HttpResponseMessage r = await client.GetAsync(url);
                m_bytes = await r.Content.ReadAsByteArrayAsync();
                if (!r.IsSuccessStatusCode) m_error = (int)r.StatusCode + " " + r.ReasonPhrase;
            }
            catch (Exception ex)
            {
                m_error = ex.Message;
                m_bytes = new byte[0];
            }
        }

        public bool isDone { get { return task.IsCompleted; } }
        public float progress { get { return isDone ? 1f : 0f; } }
        public override bool keepWaiting { get { return !isDone; } }

        public string error
        {
            get { return isDone ? m_error : null; }
        }

        public byte[] bytes
        {
            get { return isDone ? m_bytes : new byte[0]; }
        }

        public string text
        {
            get { return isDone ? Encoding.UTF8.GetString(m_bytes) : ""; }
        }

        /// <summary>
        /// This does nothing, so a request that is still running goes on, while Unity's Dispose
        /// aborts the download.
        /// </summary>
        public void Dispose() { }
    }
}
