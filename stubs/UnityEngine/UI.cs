// Stand-in for UnityEngine.UI (Graphic, Text, Image, Button, InputField), UnityEngine.Events
// (UnityEvent, UnityAction) and UnityEngine.EventSystems (PointerEventData and the drag handlers),
// with only the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public abstract class UnityEventBase
    {
        internal abstract UnityEventBase CloneWith(Func<Object, Object> remap);
    }

    /// <summary>An event with inspector entries (target and method, copied by Instantiate) and
    /// listeners added at run time.</summary>
    public class UnityEvent : UnityEventBase
    {
        private readonly List<KeyValuePair<Object, string>> persistent = new List<KeyValuePair<Object, string>>();
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        /// <summary>Host side: an On Click entry of the inspector.</summary>
        public void AddPersistentListener(Object target, string method) { persistent.Add(new KeyValuePair<Object, string>(target, method)); }

        public void Invoke()
        {
            foreach (var entry in persistent.ToList())
                if (entry.Key) Engine.Call(entry.Key, entry.Value, null);
            foreach (UnityAction call in listeners.ToList())
            {
                // Each run-time listener runs inside its own try, so one that throws is reported
                // and the rest still run. In Unity an exception from a listener propagates out of
                // Invoke.
                try { call(); }
                catch (Exception ex) { Engine.Report(ex); }
            }
        }

        internal override UnityEventBase CloneWith(Func<Object, Object> remap)
        {
            UnityEvent copy = (UnityEvent)Activator.CreateInstance(GetType());
            foreach (var entry in persistent) copy.persistent.Add(new KeyValuePair<Object, string>(remap(entry.Key), entry.Value));
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
        public TextAnchor alignment;
        public FontStyle fontStyle;
        public float lineSpacing = 1f;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent { }

        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class InputField : Behaviour
    {
        /// <summary>
        /// This SubmitEvent takes no argument, unlike Unity's, which is a UnityEvent&lt;string&gt;
        /// that passes the field's text to its listeners.
        /// </summary>
        public class SubmitEvent : Events.UnityEvent { }

        public string text = "";
        public SubmitEvent onEndEdit = new SubmitEvent();
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
        public Vector2 delta;
        public Vector2 pressPosition;
    }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}
