// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.EventSystems, UnityEngine.Events): the parts
// keep their state; a Slider keeps its value in range and calls its listeners when it changes; a
// GridLayoutGroup lays itself out each frame. Nothing is drawn. Not Unity itself.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        List<UnityAction<T0>> oyentes = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { oyentes.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> o in oyentes.ToArray()) o(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get { return Object.FindObjectOfType<EventSystem>(); } }
        public bool sendNavigationEvents = true;
        public GameObject currentSelectedGameObject;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Canvas : Behaviour { }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
        public void Select() { if (EventSystem.current != null) EventSystem.current.currentSelectedGameObject = gameObject; }
    }

    public class Button : Selectable { }

    public class Slider : Selectable
    {
        /// <summary>
        /// Plain fields in this stub, so changing minValue or maxValue neither re-clamps the
        /// current value nor fires onValueChanged, unlike Unity's Slider, whose range setters call
        /// Set again.
        /// </summary>
        public float minValue, maxValue = 1;
        [System.NonSerialized] public Events.UnityEvent<float> onValueChanged = new Events.UnityEvent<float>();
        float valor;
        public float value { get { return valor; } set { Set(value); } }

        void Set(float input)
        {
            float nuevo = Mathf.Clamp(input, minValue, maxValue);
            if (nuevo == valor) return;
            valor = nuevo;
            onValueChanged.Invoke(nuevo);
        }
    }

    public class RectTransform : Component
    {
        public Rect rect;
    }

    public class RectOffset
    {
        public int left, right, top, bottom;
    }

    public class GridLayoutGroup : MonoBehaviour
    {
        public Vector2 cellSize, spacing;
        public RectOffset padding = new RectOffset();
        public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
        /// <summary>
        /// Empty here, unlike Unity's GridLayoutGroup, which computes its horizontal layout input;
        /// only a subclass override does any work, and Update calls it each frame rather than on a
        /// dirty-layout rebuild.
        /// </summary>
        public virtual void CalculateLayoutInputHorizontal() { }
        void Update() { CalculateLayoutInputHorizontal(); }
    }
}
