/*
 * Fetches network time once per run. Awake starts a coroutine that reads the server setting, runs
 * each SNTP query on a worker thread and checks it every frame. After a failed query it waits and
 * tries again until one succeeds. The measured offset is then added to DateTime.Now, and
 * SyncStateChanged fires once. After that, no new query is made.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;

namespace Telravo
{
    /// <summary>
    ///     Network time: asks an SNTP server for the time and keeps the offset to the local clock.
    ///     The server comes from the setting <see cref="ServerSetting"/> (environment variable, else PlayerPrefs key),
    ///     "host" or "host:port"; with no setting or no answer the controller stays unsynchronized
    ///     and <see cref="Now"/> is the local time.
    /// </summary>
    public class SNTPController : Singleton<SNTPController>
    {
        public const string ServerSetting = "DEFENSE_SNTP_SERVER";
        private const int DefaultPort = 123;
        /// <summary>
        /// Milliseconds the socket waits for an answer. A timeout shows up as a SocketException,
        /// which QueryOffset catches and logs before returning null.
        /// </summary>
        private const int ReceiveTimeout = 3000;
        /// <summary>
        /// Unscaled seconds between failed attempts. Because WaitForSecondsRealtime is used,
        /// retries continue even while the game's time scale is zero.
        /// </summary>
        private const float RetryInterval = 60f;

        /// <summary>Raised when the synchronization state changes</summary>
        public static NoArgEvent SyncStateChanged = new NoArgEvent();

        /// <summary>
        /// Stays zero until a query succeeds, so Now equals the local time before then.
        /// </summary>
        private TimeSpan offset = TimeSpan.Zero;
        private bool isSynchronized;

        public bool IsSynchronized
        {
            get { return isSynchronized; }
        }

        public bool IsSynced
        {
            get { return isSynchronized; }
        }

        /// <summary>Current time: the server's once synchronized, the local one before</summary>
        public DateTime Now
        {
            // The offset is a difference between UTC readings, so it shifts local time by the same
            // amount.
            get { return DateTime.Now + offset; }
        }

        protected virtual void Awake()
        {
            DontDestroyOnLoad(gameObject);
            StartCoroutine(SyncRoutine());
        }

        /// <summary>True outside the Level scene, where a query may run</summary>
        protected virtual bool QueryOutsideLoadScene()
        {
            return true;
        }

        private static string ReadServerSetting()
        {
            string server = Environment.GetEnvironmentVariable(ServerSetting);
            if (string.IsNullOrEmpty(server))
                server = PlayerPrefs.GetString(ServerSetting, string.Empty);
            // The environment variable takes precedence over PlayerPrefs. The result is trimmed,
            // and null means neither source holds a value.
            return string.IsNullOrEmpty(server) ? null : server.Trim();
        }

        private IEnumerator SyncRoutine()
        {
            string server = ReadServerSetting();
            if (server == null)
                yield break;
            while (!isSynchronized)
            {
                // When this returns false, the loop waits one frame and checks again, and that
                // waiting does not count toward the retry interval.
                if (QueryOutsideLoadScene())
                {
                    // The blocking socket call, which can take up to three seconds, runs on the
                    // thread pool. The coroutine checks IsCompleted each frame, so reading Result
                    // afterwards does not block the main thread.
                    Task<TimeSpan?> query = Task.Run(() => QueryOffset(server));
                    while (!query.IsCompleted)
                        yield return null;
                    if (query.Result.HasValue)
                    {
                        offset = query.Result.Value;
                        // The flag is set before Invoke so that listeners reading IsSynchronized
                        // already see true.
                        isSynchronized = true;
                        SyncStateChanged.Invoke();
                        yield break;
                    }
                    yield return new WaitForSecondsRealtime(RetryInterval);
                }
                else
                    yield return null;
            }
        }

        /// <summary>One SNTP (RFC 4330) request; the offset of the server's clock to the local one, or null</summary>
        private static TimeSpan? QueryOffset(string server)
        {
            string host = server;
            int port = DefaultPort;
            int colon = server.LastIndexOf(':');
            // A port is split off only when there is exactly one colon, it is not the first
            // character, and the text after it parses as an int. So "host:1234" gives port 1234,
            // while ":123" or a string with several colons is used whole as the host on port 123.
            if (colon > 0 && server.IndexOf(':') == colon && int.TryParse(server.Substring(colon + 1), out int parsed))
            {
                host = server.Substring(0, colon);
                port = parsed;
            }
            try
            {
                byte[] request = new byte[48];
                // In the SNTP first byte, 0x1B means leap indicator 0, version 3, mode 3 (client).
                request[0] = 0x1B;
                using (UdpClient client = new UdpClient())
                {
                    client.Client.ReceiveTimeout = ReceiveTimeout;
                    client.Connect(host, port);
                    DateTime sent = DateTime.UtcNow;
                    client.Send(request, request.Length);
                    IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    byte[] answer = client.Receive(ref remote);
                    DateTime received = DateTime.UtcNow;
                    // The low three bits of the first byte give the sender's mode, and 4 means
                    // server. Answers shorter than the 48-byte packet are rejected.
                    if (answer.Length < 48 || (answer[0] & 0x07) != 4)
                    {
                        Debug.LogError("SNTP: IsResponseInvalid");
                        return null;
                    }
                    // Bytes 32 and 40 hold the server's receive and transmit timestamps.
                    DateTime serverReceived = ReadTimestamp(answer, 32);
                    DateTime serverSent = ReadTimestamp(answer, 40);
                    // The offset is ((T2−T1)+(T3−T4))/2. Example: sent 0.000 s, server received
                    // 5.100 s, server sent 5.120 s, reply received 0.220 s gives (5.1 + 4.9)/2 =
                    // 5.0 s.
                    return TimeSpan.FromTicks(((serverReceived - sent) + (serverSent - received)).Ticks / 2);
                }
            }
            catch (SocketException exception)
            {
                Debug.LogError("SNTP: SocketException: " + exception.Message);
                return null;
            }
            catch (Exception exception)
            {
                Debug.LogError("SNTP: " + exception.Message);
                return null;
            }
        }

        private static DateTime ReadTimestamp(byte[] data, int index)
        {
            // Both 32-bit halves are read big-endian: whole seconds since 1900, then a binary
            // fraction of a second.
            ulong seconds = (ulong)data[index] << 24 | (ulong)data[index + 1] << 16 | (ulong)data[index + 2] << 8 | data[index + 3];
            ulong fraction = (ulong)data[index + 4] << 24 | (ulong)data[index + 5] << 16 | (ulong)data[index + 6] << 8 | data[index + 7];
            // The fraction is scaled to ticks and shifted right by 32. For example, 0x80000000
            // becomes 5,000,000 ticks, which is half a second. The product fits in a ulong.
            return new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks((long)(seconds * TimeSpan.TicksPerSecond + (fraction * TimeSpan.TicksPerSecond >> 32)));
        }
    }
}
