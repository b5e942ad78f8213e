// Stand-in for the Everyplay SDK (Everyplay.cs): there is no screen to capture here, so a recording holds no video, but
// it starts and stops when the game says (raising RecordingStarted/RecordingStopped), keeps its length and the metadata
// the game sets, and is kept in everyplay.json beside the saved prefs. Everyplay's server is these kept replays: a search
// request answers from them (its filter, sort and limit applied). Playing, the Everyplay screen and the sharing window
// print what they would show; sharing uploads the replay (the upload events come at once).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public static class Everyplay
{
    public delegate void RecordingStartedDelegate();
    public delegate void RecordingStoppedDelegate();
    public delegate void UploadDidStartDelegate(int videoId);
    public delegate void UploadDidProgressDelegate(int videoId, float progress);
    public delegate void UploadDidCompleteDelegate(int videoId);
    public delegate void RequestReadyDelegate(string response);
    public delegate void RequestFailedDelegate(string error);

    public static event RecordingStartedDelegate RecordingStarted;
    public static event RecordingStoppedDelegate RecordingStopped;
    public static event UploadDidStartDelegate UploadDidStart;
    public static event UploadDidProgressDelegate UploadDidProgress;
    public static event UploadDidCompleteDelegate UploadDidComplete;

    /// <summary>A kept replay: its id, length, when it was recorded, whether it was shared, and the game's metadata.</summary>
    private sealed class Replay
    {
        public int Id { get; set; }
        public double Seconds { get; set; }
        public DateTime Recorded { get; set; }
        public bool Shared { get; set; }
        public Dictionary<string, JsonElement> Metadata { get; set; } = new Dictionary<string, JsonElement>();
    }

    private static bool recording;
    private static float recordingStart;
    private static Dictionary<string, JsonElement> metadata = new Dictionary<string, JsonElement>();

    private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "everyplay.json"); } }

    private static List<Replay> Replays()
    {
        return File.Exists(FilePath) ? JsonSerializer.Deserialize<List<Replay>>(File.ReadAllText(FilePath)) : new List<Replay>();
    }

    private static void Keep(List<Replay> replays)
    {
        File.WriteAllText(FilePath, JsonSerializer.Serialize(replays));
    }

    /// <summary>
    /// Initialize does nothing in this stub, unlike Everyplay, which starts its native plugin here.
    /// </summary>
    public static void Initialize() { }
    /// <summary>
    /// Always true in this stub, whereas Everyplay answers false on devices it cannot record on.
    /// </summary>
    public static bool IsRecordingSupported() { return true; }
    public static bool IsRecording() { return recording; }

    public static void StartRecording()
    {
        if (recording)
            return;
        recording = true;
        recordingStart = Time.unscaledTime;
        if (RecordingStarted != null) RecordingStarted();
    }

    public static void StopRecording()
    {
        if (!recording)
            return;
        recording = false;
        List<Replay> replays = Replays();
        replays.Add(new Replay
        {
            Id = replays.Count == 0 ? 1 : replays.Max(r => r.Id) + 1,
            Seconds = Math.Round(Time.unscaledTime - recordingStart, 1),
            Recorded = DateTime.UtcNow,
            Metadata = metadata,
        });
        metadata = new Dictionary<string, JsonElement>();
        Keep(replays);
        if (RecordingStopped != null) RecordingStopped();
    }

    /// <summary>Metadata of the recording under way (or the next one), kept with its replay.</summary>
    public static void SetMetadata(string key, object value)
    {
        metadata[key] = JsonSerializer.SerializeToElement(value);
    }

    private static string Describe(Replay replay)
    {
        return "replay " + replay.Id + " (" + replay.Seconds.ToString(CultureInfo.InvariantCulture) + " s)"
            + string.Concat(replay.Metadata.OrderBy(m => m.Key, StringComparer.Ordinal).Select(m => " " + m.Key + "=" + Text(m.Value)));
    }

    private static string Text(JsonElement value)
    {
        return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
    }

    /// <summary>Everyplay's own screen: the kept replays.</summary>
    public static void Show()
    {
        List<Replay> replays = Replays();
        Console.WriteLine("[everyplay] " + replays.Count + " replays");
        foreach (Replay replay in replays)
            Console.WriteLine("[everyplay] " + Describe(replay));
    }

    public static void PlayLastRecording()
    {
        Replay last = Replays().LastOrDefault();
        Console.WriteLine(last == null ? "[everyplay] no replay to play" : "[everyplay] playing " + Describe(last));
    }

    /// <summary>The sharing window: the player posts the last replay, which uploads it.</summary>
    public static void ShowSharingModal()
    {
        List<Replay> replays = Replays();
        Replay last = replays.LastOrDefault();
        if (last == null)
        {
            Console.WriteLine("[everyplay] no replay to share");
            return;
        }
        Console.WriteLine("[everyplay] sharing " + Describe(last));
        if (UploadDidStart != null) UploadDidStart(last.Id);
        if (UploadDidProgress != null) UploadDidProgress(last.Id, 1f);
        last.Shared = true;
        Keep(replays);
        if (UploadDidComplete != null) UploadDidComplete(last.Id);
    }

    public static void PlayVideoWithDictionary(Dictionary<string, object> dict)
    {
        object id;
        Replay replay = dict != null && dict.TryGetValue("id", out id) ? Replays().FirstOrDefault(r => r.Id.ToString(CultureInfo.InvariantCulture) == Convert.ToString(id, CultureInfo.InvariantCulture)) : null;
        Console.WriteLine(replay == null ? "[everyplay] no such replay" : "[everyplay] playing " + Describe(replay));
    }

    /// <summary>A request to Everyplay's API: "search" answers the kept replays that match its filter, in its sort order, up to its limit.</summary>
    public static void MakeRequest(string method, string url, Dictionary<string, object> data, RequestReadyDelegate readyDelegate, RequestFailedDelegate failedDelegate)
    {
        // Only a "get" of "search" with a query string is answered; any other request fails at
        // once, whereas Everyplay sends each request to its web API.
        int query = url.IndexOf('?');
        if (method != "get" || query < 0 || url.Substring(0, query) != "search")
        {
            if (failedDelegate != null) failedDelegate("unsupported request " + method + " " + url);
            return;
        }
        var parameters = new Dictionary<string, string>();
        foreach (string pair in url.Substring(query + 1).Split('&'))
        {
            int eq = pair.IndexOf('=');
            if (eq > 0)
                parameters[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1));
        }
        IEnumerable<Replay> found = Replays();
        string value;
        if (parameters.TryGetValue("filter", out value))
            foreach (JsonProperty condition in JsonDocument.Parse(value).RootElement.EnumerateObject())
                found = found.Where(r => Field(r, condition.Name) is JsonElement e && Text(e) == Text(condition.Value)).ToList();
        if (parameters.TryGetValue("sort", out value))
        {
            IOrderedEnumerable<Replay> sorted = null;
            foreach (JsonProperty key in JsonDocument.Parse(value).RootElement.EnumerateObject())
            {
                string name = key.Name;
                bool descending = key.Value.GetString() == "desc";
                Func<Replay, IComparable> order = r => Field(r, name) is JsonElement e ? (e.ValueKind == JsonValueKind.Number ? (IComparable)e.GetDouble() : Text(e)) : null;
                sorted = sorted == null ? (descending ? found.OrderByDescending(order) : found.OrderBy(order))
                    : (descending ? sorted.ThenByDescending(order) : sorted.ThenBy(order));
            }
            if (sorted != null)
                found = sorted;
        }
        if (parameters.TryGetValue("limit", out value))
            found = found.Take(int.Parse(value, CultureInfo.InvariantCulture));
        var answer = found.Select(r => new Dictionary<string, object>
        {
            ["id"] = r.Id,
            ["user"] = new Dictionary<string, object> { ["username"] = Social.localUser.userName },
            ["metadata"] = r.Metadata,
        });
        if (readyDelegate != null) readyDelegate(JsonSerializer.Serialize(answer));
    }

    private static JsonElement? Field(Replay replay, string path)
    {
        JsonElement found;
        if (path == "likes_count")
            return JsonSerializer.SerializeToElement(0);
        return path.StartsWith("metadata.", StringComparison.Ordinal) && replay.Metadata.TryGetValue(path.Substring("metadata.".Length), out found) ? found : (JsonElement?)null;
    }

    /// <summary>
    /// These three recording limits are ignored in this stub, while Everyplay applies them to when
    /// and how long it records.
    /// </summary>
    public static void SetDisableSingleCoreDevices(bool state) { }
    public static void SetLowMemoryDevice(bool state) { }
    public static void SetMaxRecordingMinutesLength(int minutes) { }
}
