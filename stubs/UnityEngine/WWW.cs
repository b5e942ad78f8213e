// Stand-in for Unity's UnityEngine.WWW (engine not available here): it makes no network request;
// a request is done at once and answers with an error, as Unity does when there is no connection.
namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, System.IDisposable
    {
        public WWW(string url)
        {
            this.url = url;
        }

        public string url { get; private set; }

        public bool isDone { get { return true; } }

        public string error { get { return "Cannot connect to destination host (no network in this stand-in)"; } }

        public string text { get { return string.Empty; } }

        public Texture2D texture { get { return null; } }

        public override bool keepWaiting { get { return !isDone; } }

        /// <summary>
        /// Empty here, unlike Unity's Dispose, which aborts and frees the request.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
