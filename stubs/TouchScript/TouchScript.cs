// Stand-in for the TouchScript library: TouchManager's touch events and the Flick, Tap and
// Transform gestures, raised from the same pointer input that the host feeds (Pointer below):
// a press and release without a move is a tap, a move raises the transform gesture each frame,
// and a release after a move is a flick over the whole move.
using System;
using System.Collections.Generic;
using UnityEngine;
using TouchScript.Gestures;

namespace TouchScript
{
    public class TouchManager
    {
        public static TouchManager Instance { get; } = new TouchManager();

        public event EventHandler<EventArgs> TouchesBegan;
        public event EventHandler<EventArgs> TouchesMoved;
        public event EventHandler<EventArgs> TouchesEnded;

        internal void Raise(int phase)
        {
            EventHandler<EventArgs> handler = phase == 0 ? TouchesBegan : phase == 1 ? TouchesMoved : TouchesEnded;
            try { handler?.Invoke(this, EventArgs.Empty); }
            catch (Exception ex) { Engine.Report(ex); }
        }
    }

    /// <summary>Host side: the pointer's press, moves and release, in screen pixels.</summary>
    public static class Pointer
    {
        private static Vector2 start, last;
        private static float startTime;
        private static bool moved;

        public static void Down(Vector2 at)
        {
            start = last = at;
            startTime = Time.time;
            moved = false;
            TouchManager.Instance.Raise(0);
        }

        public static void Move(Vector2 at)
        {
            Vector2 delta = at - last;
            last = at;
            if (delta.magnitude == 0) return;
            moved = true;
            foreach (TransformGesture g in Engine.Active<TransformGesture>()) g.Moved(delta);
            TouchManager.Instance.Raise(1);
        }

        public static void Up(Vector2 at)
        {
            Move(at);
            TouchManager.Instance.Raise(2);
            if (!moved) foreach (TapGesture g in Engine.Active<TapGesture>()) g.Raise();
            else foreach (FlickGesture g in Engine.Active<FlickGesture>()) g.Flick(at - start, Time.time - startTime);
        }
    }
}

namespace TouchScript.Gestures
{
    public class Gesture : MonoBehaviour
    {
        protected void Fire(EventHandler<EventArgs> handler)
        {
            try { handler?.Invoke(this, EventArgs.Empty); }
            catch (Exception ex) { Engine.Report(ex); }
        }
    }

    public class FlickGesture : Gesture
    {
        public event EventHandler<EventArgs> Flicked;
        public Vector2 ScreenFlickVector { get; private set; }
        public float ScreenFlickTime { get; private set; }

        internal void Flick(Vector2 vector, float time)
        {
            ScreenFlickVector = vector;
            ScreenFlickTime = time;
            Fire(Flicked);
        }
    }

    public class TapGesture : Gesture
    {
        public event EventHandler<EventArgs> Tapped;
        internal void Raise() { Fire(Tapped); }
    }

    public class TransformGesture : Gesture
    {
        public event EventHandler<EventArgs> StateChanged;
        public Vector3 DeltaPosition { get; private set; }

        internal void Moved(Vector2 delta)
        {
            DeltaPosition = delta;
            Fire(StateChanged);
        }
    }
}
