// Stand-in for the on-screen debug log plug-in: pushed lines are printed as `log TEXT` when asked to show.
using UnityEngine;

public static class DebugLog
{
    public static void Init() { }

    public static void PushLog(string text) { PushLog(text, false); }

    public static void PushLog(string text, bool show)
    {
        if (show) Engine.Print("log " + text);
    }
}
