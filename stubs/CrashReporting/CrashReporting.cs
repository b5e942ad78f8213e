// Stand-in for the crash reporting plugin's CrashReporting (no reporting service here): Init starts the reporter
// for the app and version given; from then on each exception the game logs is a report, kept in Reports and printed.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class CrashReporting
{
    private static readonly List<string> reports = new List<string>();
    private static string app;

    public static IList<string> Reports { get { return reports.AsReadOnly(); } }

    public static void Init(string appId, string version, string userId)
    {
        if (app == null)
            Application.logMessageReceived += OnLog;
        app = appId + " " + version;
        Console.WriteLine("[crash reporting] " + app + (string.IsNullOrEmpty(userId) ? string.Empty : " user " + userId));
    }

    private static void OnLog(string condition, string stackTrace, LogType type)
    {
        if (type != LogType.Exception)
            return;
        string report = condition.Split('\n')[0];
        reports.Add(report);
        Console.WriteLine("[crash report] " + app + ": " + report);
    }
}
