// Reads the host's commands and feeds them to the engine stand-in as input, frame by frame.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TouchScript;

namespace Host
{
    public class Driver
    {
        private static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        public void Run(TextReader input)
        {
            string line;
            // The loop ends when the engine asks to quit, when input runs out, or at a quit line;
            // the quit check comes first, so no further line is read once the engine has asked to
            // stop.
            while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
            {
                // Splitting on spaces drops empty entries, so runs of spaces act as one separator,
                // and blank or "#" lines are skipped.
                string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0 || w[0].StartsWith("#")) continue;
                if (w[0] == "quit") break;
                // A command that fails is printed and the loop goes on: a missing argument throws
                // IndexOutOfRangeException, and a bad number throws FormatException from F. The
                // left-trimmed raw line is passed so that type and show can take its text as
                // written.
                try { Command(line.TrimStart(), w); }
                catch (Exception ex) { Console.Error.WriteLine("command failed: " + line + ": " + ex.Message); }
            }
        }

        private void Command(string line, string[] w)
        {
            switch (w[0])
            {
                // Seconds become frames at 60 per second, rounded: "wait 0.5" runs 30 frames,
                // "wait 0.01" runs 1 (0.6 rounds up) and "wait 0.005" runs none.
                case "wait": Frames((int)Math.Round(F(w[1]) * 60)); break;
                // A tap is a Down then an Up at the same point, each running one frame, so a tap
                // takes two frames.
                case "tap":
                    Vector2 at = new Vector2(F(w[1]), F(w[2]));
                    Down(at);
                    Up(at);
                    break;
                // The optional fifth argument is the duration in seconds; without it the flick
                // lasts 0.1 s, which is 6 steps in Flick.
                case "flick": Flick(new Vector2(F(w[1]), F(w[2])), new Vector2(F(w[3]), F(w[4])), w.Length > 5 ? F(w[5]) : 0.1f); break;
                case "press": Press(w[1], w.Length > 2 ? w[2] : null); break;
                case "type":
                    // The text is everything after the first occurrence of the object name, with
                    // only one leading space dropped: "type /Canvas/Name  Bob" sets " Bob".
                    string rest = line.Substring(line.IndexOf(w[1], StringComparison.Ordinal) + w[1].Length);
                    GameObject.Find(w[1]).GetComponent<InputField>().text = rest.StartsWith(" ") ? rest.Substring(1) : rest;
                    break;
                case "key":
                    // Enum.Parse is case-sensitive here. The key is held for one frame and
                    // released over another, so the press and the release land in separate frames.
                    KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), w[1]);
                    Input.Press(key);
                    Frames(1);
                    Input.Release(key);
                    Frames(1);
                    break;
                // Substring(4) cuts the word "show". Without an argument, null is passed and the
                // whole scene is printed.
                case "show": Show(w.Length > 1 ? line.Substring(4).Trim() : null); break;
                default: Console.Error.WriteLine("unknown command: " + w[0]); break;
            }
        }

        private static void Frames(int n)
        {
            // A long wait stops early if the engine asks to quit partway through.
            for (int i = 0; i < n && !Engine.QuitRequested; i++)
            {
                Engine.Frame();
                Input.EndFrame();
            }
        }

        private static void Down(Vector2 at)
        {
            // The same press goes to both the polled Input state and Pointer before the frame
            // runs.
            Input.SetPointer(at);
            Input.Press(KeyCode.Mouse0);
            Pointer.Down(at);
            Frames(1);
        }

        private static void Up(Vector2 at)
        {
            Input.SetPointer(at);
            Input.Release(KeyCode.Mouse0);
            Pointer.Up(at);
            Frames(1);
        }

        /// <summary>A touch at from, moved to to over the given seconds, then released; the
        /// EventSystem's drag handlers see it as a drag.</summary>
        private static void Flick(Vector2 from, Vector2 to, float seconds)
        {
            Down(from);
            // At least one step is taken: 0.1 s gives 6 steps, and 0 s still gives 1.
            int steps = Math.Max(1, (int)Math.Round(seconds * 60));
            Vector2 last = from;
            var data = new PointerEventData { pressPosition = from, position = from };
            for (int i = 1; i <= steps; i++)
            {
                // Positions are linear in i/steps. From (0,0) to (60,0) in 6 steps they are 10,
                // 20, …, 60, so the last step lands exactly on to.
                Vector2 at = from + (to - from) * ((float)i / steps);
                // Delta is measured from the previous step, not from the press point.
                data.delta = at - last;
                data.position = at;
                last = at;
                Input.SetPointer(at);
                Pointer.Move(at);
                // Begin-drag handlers are called only on the first step, before that step's
                // OnDrag.
                if (i == 1) foreach (IBeginDragHandler h in Engine.Active<IBeginDragHandler>()) Safe(() => h.OnBeginDrag(data));
                foreach (IDragHandler h in Engine.Active<IDragHandler>()) Safe(() => h.OnDrag(data));
                Frames(1);
            }
            // End-drag handlers see a zero delta, and only then is the touch released at to.
            data.delta = Vector2.zero;
            foreach (IEndDragHandler h in Engine.Active<IEndDragHandler>()) Safe(() => h.OnEndDrag(data));
            Up(to);
        }

        private static void Safe(Action a)
        {
            // A handler that throws is reported through Engine.Report, so the remaining handlers
            // and the rest of the flick still run.
            try { a(); } catch (Exception ex) { Engine.Report(ex); }
        }

        /// <summary>A tap on a UI object: METHOD on its components, as the scene's On Click entry
        /// would call it, or else its Button's onClick.</summary>
        private static void Press(string path, string method)
        {
            GameObject go = GameObject.Find(path);
            // An unknown path leaves go null, and this line throws; Run prints that as a failed
            // command.
            if (!go.activeInHierarchy)
            {
                Console.Error.WriteLine(path + " is not on screen");
                return;
            }
            if (method != null)
            {
                // A false result from CallOn means no component on the object had the method.
                if (!Engine.CallOn(go, method)) Console.Error.WriteLine("no " + method + " on " + path);
                return;
            }
            Button button = go.GetComponent<Button>();
            // A Button that is not interactable or is disabled is skipped without a message.
            if (button.interactable && button.enabled) button.onClick.Invoke();
        }

        /// <summary>Prints the active objects under path (the whole scene without it).</summary>
        public static void Show(string path)
        {
            var roots = path == null ? Engine.Roots().ToList() : new[] { Engine.Lookup(path) }.ToList();
            foreach (GameObject root in roots) if (root != null) Show(root, PathOf(root));
        }

        private static string PathOf(GameObject go)
        {
            string path = "";
            // Names are prepended while walking up the parents, so a Pause under a root named
            // Canvas gives "/Canvas/Pause".
            for (Transform t = go.transform; t != null; t = t.parent) path = "/" + t.name + path;
            return path;
        }

        private static void Show(GameObject go, string path)
        {
            // An inactive object is skipped along with all its children.
            if (!go.activeInHierarchy) return;
            Vector3 p = go.transform.position;
            // Coordinates print with at most one decimal: 12.34 gives "12.3" and 5 gives "5".
            string line = path + " (" + p.x.ToString("0.#", CultureInfo.InvariantCulture) + ", " + p.y.ToString("0.#", CultureInfo.InvariantCulture) + ")";
            SpriteRenderer sr = go.GetComponents<SpriteRenderer>().FirstOrDefault();
            Image img = go.GetComponents<Image>().FirstOrDefault();
            // An enabled SpriteRenderer takes precedence over an enabled Image.
            Sprite sprite = sr != null && sr.enabled ? sr.sprite : img != null && img.enabled ? img.sprite : null;
            if (sprite != null) line += " sprite=" + sprite.name;
            // Alpha is read even from a disabled renderer and is printed only when it is below 1,
            // with two decimals.
            float alpha = sr != null ? sr.color.a : img != null ? img.color.a : 1f;
            if (alpha < 1f) line += " alpha=" + alpha.ToString("0.##", CultureInfo.InvariantCulture);
            Camera cam = go.GetComponents<Camera>().FirstOrDefault();
            if (cam != null) line += " size=" + cam.orthographicSize.ToString("0.#", CultureInfo.InvariantCulture);
            Text text = go.GetComponents<Text>().FirstOrDefault();
            InputField field = go.GetComponents<InputField>().FirstOrDefault();
            if (text != null && text.enabled) line += " text=\"" + text.text.Replace("\n", "\\n") + "\"";
            // The colour is printed only when it is not pure white; alpha is ignored in this test.
            if (text != null && text.enabled && (text.color.r, text.color.g, text.color.b) != (1f, 1f, 1f))
                line += " color=" + string.Join(",", new[] { text.color.r, text.color.g, text.color.b }.Select(c => c.ToString("0.##", CultureInfo.InvariantCulture)));
            if (field != null) line += " input=\"" + field.text + "\"";
            Button button = go.GetComponents<Button>().FirstOrDefault();
            if (button != null && !button.interactable) line += " off";
            Engine.Print(line);
            // Child paths are built by extending the parent path rather than by walking back up
            // with PathOf.
            foreach (Transform child in go.transform) Show(child.gameObject, path + "/" + child.name);
        }
    }
}
