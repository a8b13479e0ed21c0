// Stand-in for the Firebase SDK: Analytics prints each event as `analytics NAME key=value`;
// Database holds only the reference type that the scripts declare.
namespace Firebase
{
    internal static class Marker { }
}

namespace Firebase.Analytics
{
    public class Parameter
    {
        internal readonly string text;
        public Parameter(string name, string value) { text = name + "=" + value; }
        public Parameter(string name, long value) { text = name + "=" + value; }
    }

    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name) { UnityEngine.Engine.Print("analytics " + name); }
        public static void LogEvent(string name, params Parameter[] parameters)
        {
            string line = "analytics " + name;
            foreach (Parameter p in parameters) line += " " + p.text;
            UnityEngine.Engine.Print(line);
        }
    }
}

namespace Firebase.Database
{
    public class DatabaseReference
    {
    }
}
