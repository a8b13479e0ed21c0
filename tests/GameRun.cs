// Runs the host (dotnet Host.dll) on a fresh GAME_DATA folder, feeds it commands and keeps what
// it printed; the saved PlayerPrefs are read back from that folder.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;

namespace Tests
{
    public sealed class GameRun : IDisposable
    {
        public readonly string Data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        public readonly Dictionary<string, string> Env = new Dictionary<string, string> { ["LANG"] = "en_US.UTF-8" };

        public GameRun() { Directory.CreateDirectory(Data); }

        /// <summary>Runs the game once with the given command lines; returns what it printed.</summary>
        public string Run(params string[] commands)
        {
            string host = typeof(Host.Driver).Assembly.Location;
            var start = new ProcessStartInfo("dotnet", "\"" + host + "\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            start.Environment["GAME_DATA"] = Data;
            foreach (var e in Env) start.Environment[e.Key] = e.Value;
            using Process p = Process.Start(start);
            var error = p.StandardError.ReadToEndAsync();
            p.StandardInput.Write(string.Join("\n", commands) + "\n");
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Errors = error.Result;
            return output;
        }

        /// <summary>What the last run wrote to standard error (script exceptions).</summary>
        public string Errors { get; private set; }

        public JsonElement Pref(string key)
        {
            var prefs = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(Path.Combine(Data, "playerprefs.json")));
            return prefs.TryGetValue(key, out JsonElement v) ? v : default;
        }

        /// <summary>The line that show printed for path.</summary>
        public static string Line(string output, string path)
        {
            foreach (string line in output.Split('\n'))
                if (line.StartsWith(path + " (")) return line;
            return null;
        }

        public void Dispose() { try { Directory.Delete(Data, true); } catch (IOException) { } }
    }
}
