// Stand-in for the engine's UI and event modules (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems): the components keep their values and raise their events; nothing
// is drawn, and layout is not computed (a Text's preferred size is a rough estimate from its
// characters and font size).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase
    {
    }

    /// <summary>Runtime listeners only; a listener added while invoking runs from the next Invoke.</summary>
    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            listeners.Remove(call);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        public void Invoke()
        {
            foreach (var listener in listeners.ToArray())
            {
                listener();
            }
        }
    }

    public abstract class UnityEvent<T0> : UnityEventBase
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        public void RemoveListener(UnityAction<T0> call)
        {
            listeners.Remove(call);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        public void Invoke(T0 arg0)
        {
            foreach (var listener in listeners.ToArray())
            {
                listener(arg0);
            }
        }
    }

    public abstract class UnityEvent<T0, T1> : UnityEventBase
    {
        private readonly List<UnityAction<T0, T1>> listeners = new List<UnityAction<T0, T1>>();

        public void AddListener(UnityAction<T0, T1> call)
        {
            listeners.Add(call);
        }

        public void RemoveListener(UnityAction<T0, T1> call)
        {
            listeners.Remove(call);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        public void Invoke(T0 arg0, T1 arg1)
        {
            foreach (var listener in listeners.ToArray())
            {
                listener(arg0, arg1);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public class EventSystem : UIBehaviour
    {
    }

    public class BaseEventData
    {
        /// <summary>
        /// The event system argument is dropped here, while Unity keeps it so the event data can
        /// reach the current selection and input module.
        /// </summary>
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public GameObject pointerPress { get; set; }
        public Vector2 position { get; set; }

        /// <summary>Whether releasing the press clicks; a pointer-up handler may clear it.</summary>
        public bool eligibleForClick { get; set; }
    }

    public abstract class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine
{
    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField] private float groupAlpha = 1;
        [SerializeField] private bool groupInteractable = true;
        [SerializeField] private bool groupBlocksRaycasts = true;

        public float alpha
        {
            get { return groupAlpha; }
            set { groupAlpha = Mathf.Clamp01(value); }
        }

        public bool interactable
        {
            get { return groupInteractable; }
            set { groupInteractable = value; }
        }

        public bool blocksRaycasts
        {
            get { return groupBlocksRaycasts; }
            set { groupBlocksRaycasts = value; }
        }
    }

    public sealed class Canvas : Behaviour
    {
        [SerializeField] private int order;
        [SerializeField] private bool overrideOrder;

        public int sortingOrder
        {
            get { return order; }
            set { order = value; }
        }

        public bool overrideSorting
        {
            get { return overrideOrder; }
            set { overrideOrder = value; }
        }

        public Camera worldCamera { get; set; }
    }
}

namespace UnityEngine.UI
{
    public interface ILayoutElement
    {
        float preferredWidth { get; }
        float preferredHeight { get; }
    }

    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] private Color graphicColor = Color.white;

        public virtual Color color
        {
            get { return graphicColor; }
            set { graphicColor = value; }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] private string shownText = string.Empty;
        [SerializeField] private int size = 14;

        public virtual string text
        {
            get { return shownText; }
            set { shownText = value ?? string.Empty; }
        }

        public int fontSize
        {
            get { return size; }
            set { size = value; }
        }

        public virtual float preferredWidth
        {
            get { return shownText.Split('\n').Max(line => line.Length) * size * 0.5f; }
        }

        public virtual float preferredHeight
        {
            get { return shownText.Split('\n').Length * size; }
        }
    }

    public class Image : MaskableGraphic
    {
        [SerializeField] private Sprite imageSprite;
        [SerializeField] private float fill = 1;

        public Sprite sprite
        {
            get { return imageSprite; }
            set { imageSprite = value; }
        }

        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }

    [Serializable]
    public struct ColorBlock
    {
        public Color normalColor;
        public Color highlightedColor;
        public Color pressedColor;
        public Color disabledColor;
    }

    public class Selectable : UIBehaviour
    {
        [SerializeField] private bool isInteractable = true;
        /// <summary>
        /// All four colours start white here, whereas Unity's default block uses grey tints for the
        /// highlighted, pressed and disabled states and also carries a colour multiplier and fade
        /// duration.
        /// </summary>
        [SerializeField] private ColorBlock colorBlock = new ColorBlock { normalColor = Color.white, highlightedColor = Color.white, pressedColor = Color.white, disabledColor = Color.white };

        public bool interactable
        {
            get { return isInteractable; }
            set { isInteractable = value; }
        }

        public ColorBlock colors
        {
            get { return colorBlock; }
            set { colorBlock = value; }
        }

        /// <summary>Interactable and not inside a CanvasGroup that blocks interaction.</summary>
        public bool IsInteractable()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var group = t.gameObject.GetComponent<CanvasGroup>();
                if (group != null && group.enabled && !group.interactable)
                {
                    return false;
                }
            }
            return isInteractable;
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        private ButtonClickedEvent clicked = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return clicked; }
            set { clicked = value; }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && IsInteractable())
            {
                clicked.Invoke();
            }
        }
    }

    public class ScrollRect : UIBehaviour
    {
        [SerializeField] private RectTransform contentTransform;
        [SerializeField] private Vector2 position;

        public RectTransform content
        {
            get { return contentTransform; }
            set { contentTransform = value; }
        }

        public Vector2 normalizedPosition
        {
            get { return position; }
            // This only stores the value, so content never moves; in Unity, setting it moves
            // content, and reading it measures content's position against the viewport.
            set { position = value; }
        }

        public float horizontalNormalizedPosition
        {
            get { return position.x; }
            set { position.x = value; }
        }
    }

    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        [SerializeField] private float width = -1;
        [SerializeField] private float height = -1;

        public virtual float preferredWidth
        {
            get { return width; }
            set { width = value; }
        }

        public virtual float preferredHeight
        {
            get { return height; }
            set { height = value; }
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : UIBehaviour
    {
        [SerializeField] private float space;

        public float spacing
        {
            get { return space; }
            set { space = value; }
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }
}
