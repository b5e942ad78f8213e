/*
 * Fetches a timestamp from a remote server, decrypts and parses it, and stores how far the server
 * clock is from the local clock. StartSkillSync launches the coroutine on this MonoBehaviour. The
 * coroutine polls the request each frame and gives up after thirty seconds of unscaled time. On
 * success it sets TimeOffset and IsSynced, then raises ResultReceived with true; each handled
 * failure raises it with false and leaves both values untouched.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Telravo
{
    public class TelravoServerTime : MonoBehaviour
    {
        private const string TIME_SERVER_PRO = "http://timeserver.example/servertime.php";
        /// <summary>
        /// Counted in seconds of Time.unscaledDeltaTime, so a timeScale of zero does not stall the
        /// countdown.
        /// </summary>
        private const float SERVERTIME_REQUEST_TIMEOUT = 30;


        /// <summary>
        /// Server time minus local DateTime.Now at parse time; adding it to DateTime.Now
        /// approximates the server clock.
        /// </summary>
        private TimeSpan _ServerTimeOffset;
        private bool _ServerTimeOffsetIsActual = false;

        internal TimeSpan TimeOffset
        {
            get
            {
                return _ServerTimeOffset;
            }
            private set
            {
                _ServerTimeOffset = value;
            }
        }
        internal bool IsSynced
        {
            get
            {
                return _ServerTimeOffsetIsActual;
            }
            private set
            {
                _ServerTimeOffsetIsActual = value;
            }
        }
        /// <summary>
        /// Raised once per attempt; the argument is true only when TimeOffset was just updated.
        /// </summary>
        internal event Action<bool> ResultReceived;

        /// <summary>
        /// Each call starts its own coroutine, so overlapping calls each raise ResultReceived
        /// separately.
        /// </summary>
        internal void StartSkillSync()
        {
            StartCoroutine(UpdateServerTimeInfo());
        }

        private IEnumerator UpdateServerTimeInfo()
        {
            WWW request = new WWW(TIME_SERVER_PRO);

            bool abort = false;
            float timeout = 0.0f;
            // Yields one frame per pass; the timeout check runs before the increment, so abort
            // happens on the first frame after more than 30 seconds have accumulated.
            while (!request.isDone && !abort)
            {
                if (timeout > SERVERTIME_REQUEST_TIMEOUT)
                {
                    abort = true;
                    break;
                }

                timeout += Time.unscaledDeltaTime;
                yield return null;
            }

            if (abort)
            {
                Debug.LogError("Telravo SNTP error - Timeout requeste.");
                ResultReceived(false);
            }
            else if (request.error != null)
            {
                Debug.LogError("Error to connect Telravo SNTP " + request.error);
                ResultReceived(false);
            }
            else
            {
                string text = request.text;

                string decrypt_text = StringCipher.Decrypt(
                    GlobalSettings.Get().STKey,
                    GlobalSettings.Get().IV,
                    text);

                // Expects text shaped like YYYY-MM-DD-hh:mm:ss: three dash-separated date fields,
                // with the time in the fourth; any further parts are ignored.
                string[] parce_date = decrypt_text.Split('-');
                if (parce_date.Length < 4)
                {
                    Debug.LogError("Error SNTP Request format " + request.error);
                    ResultReceived(false);
                    yield break;
                }

                // A field that fails to parse stays 0.
                int year = 0;
                int.TryParse(parce_date[0], out year);
                int month = 0;
                int.TryParse(parce_date[1], out month);
                int day = 0;
                int.TryParse(parce_date[2], out day);

                string[] parce_time = parce_date[3].Split(':');
                if (parce_time.Length < 3)
                {
                    Debug.LogError("Error SNTP Request format " + request.error);
                    ResultReceived(false);
                    yield break;
                }

                int hour = 0;
                int.TryParse(parce_time[0], out hour);
                int minute = 0;
                int.TryParse(parce_time[1], out minute);
                int second = 0;
                int.TryParse(parce_time[2], out second);

                // Subtraction ignores DateTimeKind, so wall-clock fields are compared directly;
                // server 12:00:30 against local 12:00:00 gives an offset of +30 seconds.
                DateTime TimeServer = new DateTime(year, month, day, hour, minute, second);
                TimeOffset = TimeServer - DateTime.Now;
                IsSynced = true;
                ResultReceived(true);
            }
        }
    }
}
