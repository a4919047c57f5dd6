// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.Events) and its event system
// (UnityEngine.EventSystems): labels, images, buttons and input fields keep their state, and the
// host's clicks and touches reach them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> dinleyiciler = new List<UnityAction>();
        public void AddListener(UnityAction eylem) { dinleyiciler.Add(eylem); }
        public void Invoke()
        {
            foreach (UnityAction eylem in dinleyiciler.ToList())
                Sahne.Cagir(eylem, eylem.GetType().GetMethod("Invoke"), new object[0]);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class InputField : Behaviour
    {
        public string text = string.Empty;
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary>A click reaches only an active, enabled button.</summary>
        // stand-in only: the host's part
        public bool Tikla()
        {
            if (!enabled || !gameObject.activeInHierarchy) return false;
            onClick.Invoke();
            return true;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 delta;
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }

    // stand-in only: the host's part
    public static class EventSystem
    {
        /// <summary>Sends a pointer event to every handler on an active object, as a finger would.</summary>
        public static bool Gonder<T>(GameObject nesne, PointerEventData veri, System.Action<T, PointerEventData> eylem) where T : IEventSystemHandler
        {
            if (!nesne.activeInHierarchy) return false;
            List<T> alicilar = nesne.bilesenler.OfType<T>().Where(a => !(a is Behaviour b) || b.enabled).ToList();
            foreach (T a in alicilar)
            {
                try { eylem(a, veri); }
                catch (System.Exception e) { Debug.LogException(e); }
            }
            return alicilar.Count > 0;
        }
    }
}
