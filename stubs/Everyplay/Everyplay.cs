// Stand-in for the Everyplay SDK (Everyplay.cs): recording and replays are never supported here,
// so nothing is recorded, uploaded or played, and the events are never raised.
using System.Collections.Generic;

public static class Everyplay
{
    public delegate void RecordingStartedDelegate();
    public delegate void RecordingStoppedDelegate();
    public delegate void UploadDidStartDelegate(int videoId);
    public delegate void UploadDidProgressDelegate(int videoId, float progress);
    public delegate void UploadDidCompleteDelegate(int videoId);

    public static event RecordingStartedDelegate RecordingStarted { add { } remove { } }
    public static event RecordingStoppedDelegate RecordingStopped { add { } remove { } }
    public static event UploadDidStartDelegate UploadDidStart { add { } remove { } }
    public static event UploadDidProgressDelegate UploadDidProgress { add { } remove { } }
    public static event UploadDidCompleteDelegate UploadDidComplete { add { } remove { } }

    public static void Initialize() { }
    public static bool IsRecordingSupported() { return false; }
    public static bool IsRecording() { return false; }
    public static void StartRecording() { }
    public static void StopRecording() { }
    public static void SetMetadata(string key, object value) { }
    public static void PlayVideoWithDictionary(Dictionary<string, object> dict) { }
    public static void SetDisableSingleCoreDevices(bool state) { }
    public static void SetLowMemoryDevice(bool state) { }
    public static void SetMaxRecordingMinutesLength(int minutes) { }
}
