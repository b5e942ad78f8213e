/*
 * Initializes crash reporting when the component starts, tagging reports with the Android bundle
 * version.
 */
using UnityEngine;

namespace Defense
{
    public class GamePerf : MonoBehaviour
    {
        void Start()
        {
            // The version and version code are joined with a dot, so version "1.2" and code 7 give
            // "1.2.7".
            CrashReporting.Init ("YOUR_CRASH_REPORTING_APP_ID",CurrentBundleVersionAndroid.version + "." + CurrentBundleVersionAndroid.versionCode, string.Empty);
        }
    }
}
