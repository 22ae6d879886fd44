// Stand-in for the engine's object model (UnityEngine): Object with its destroyed-is-null
// equality, GameObject, Component, Behaviour, MonoBehaviour with the lifecycle and coroutines,
// Transform and RectTransform with the hierarchy. The frame loop that drives them is EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>An asset made in code or loaded as a resource; it lives in no scene.</summary>
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            // This stub only constructs the instance; Unity's CreateInstance also runs the new
            // object's Awake and OnEnable.
            return (T)Activator.CreateInstance(typeof(T), true);
        }
    }

    public class Object
    {
        private string objectName = string.Empty;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public int GetInstanceID()
        {
            // A runtime hash code can repeat across live objects, so two objects here may share an
            // ID, while Unity's instance IDs are unique among loaded objects.
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public static Object Instantiate(Object original)
        {
            return EngineHost.Clone(original, null, true);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return EngineHost.Clone(original, parent, false);
        }

        public static Object Instantiate(Object original, Transform parent, bool worldPositionStays)
        {
            return EngineHost.Clone(original, parent, worldPositionStays);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)EngineHost.Clone(original, null, true);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)EngineHost.Clone(original, parent, false);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)EngineHost.Clone(original, parent, worldPositionStays);
        }

        /// <summary>Destroys the object at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            EngineHost.DestroyLater(obj);
        }

        /// <summary>Destroys the object at the end of the frame in which the delay has passed.</summary>
        public static void Destroy(Object obj, float delay)
        {
            EngineHost.DestroyLater(obj, delay);
        }

        public static void DestroyImmediate(Object obj)
        {
            EngineHost.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var gameObject = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
            if (gameObject != null)
            {
                gameObject.transform.root.gameObject.sceneName = EngineHost.DontDestroyOnLoadScene;
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return EngineHost.LiveComponents().Where(c => c.gameObject.activeInHierarchy).OfType<T>().FirstOrDefault();
        }

        public static bool operator ==(Object a, Object b)
        {
            var aNull = ReferenceEquals(a, null) || a.destroyed;
            var bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }

        public override bool Equals(object other)
        {
            var obj = other as Object;
            if (other != null && ReferenceEquals(obj, null))
            {
                return false;
            }
            return this == obj;
        }

        public override int GetHashCode()
        {
            return GetInstanceID();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal string sceneName;
        internal bool isAsset;
        [SerializeField] private bool active = true;
        [SerializeField] private int objectLayer;
        private Transform objectTransform;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            objectTransform = new Transform();
            objectTransform.attach(this);
            components.Add(objectTransform);
            EngineHost.Created(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (var type in components)
            {
                AddComponent(type);
            }
        }

        public Transform transform
        {
            get { return objectTransform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public int layer
        {
            get { return objectLayer; }
            set { objectLayer = value; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (!active || isAsset || destroyed)
                {
                    return false;
                }
                var parent = objectTransform.parent;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            var was = activeInHierarchy;
            active = value;
            EngineHost.ActivationChanged(this, was);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform) || componentType == typeof(Transform))
            {
                if (!(objectTransform is RectTransform) && componentType == typeof(RectTransform))
                {
                    var rect = new RectTransform();
                    rect.attach(this);
                    rect.replace(objectTransform);
                    components[components.IndexOf(objectTransform)] = rect;
                    objectTransform = rect;
                }
                return objectTransform;
            }
            var component = (Component)Activator.CreateInstance(componentType, true);
            component.attach(this);
            components.Add(component);
            if (activeInHierarchy)
            {
                var behaviour = component as MonoBehaviour;
                if (behaviour != null)
                {
                    EngineHost.Activate(behaviour);
                }
            }
            return component;
        }

        internal void setTransform(Transform transform)
        {
            components[components.IndexOf(objectTransform)] = transform;
            objectTransform = transform;
        }

        public T GetComponent<T>()
        {
            return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        }

        public T[] GetComponents<T>()
        {
            return components.Where(c => !c.destroyed).OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            collect(this, includeInactive, found);
            return found.ToArray();
        }

        private static void collect<T>(GameObject gameObject, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !gameObject.active)
            {
                return;
            }
            found.AddRange(gameObject.GetComponents<T>());
            foreach (var child in gameObject.objectTransform.children.ToArray())
            {
                collect(child.gameObject, includeInactive, found);
            }
        }

        public T GetComponentInParent<T>()
        {
            // Inactive objects in the chain are searched too, whereas Unity's GetComponentInParent
            // without includeInactive passes over inactive objects.
            for (var t = objectTransform; t != null; t = t.parent)
            {
                var component = t.gameObject.GetComponent<T>();
                if (component != null)
                {
                    return component;
                }
            }
            return default(T);
        }

        /// <summary>The first active object in the running scenes with this name.</summary>
        public static GameObject Find(string name)
        {
            // The whole argument is compared with each object's own name, so a path such as
            // "Parent/Child" finds nothing here, whereas Unity's GameObject.Find walks the
            // hierarchy when the name contains '/'.
            return EngineHost.LiveObjects().FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        private GameObject owner;

        internal void attach(GameObject gameObject)
        {
            owner = gameObject;
        }

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner.transform; }
        }

        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return owner.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return owner.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return owner.GetComponentInChildren<T>();
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return owner.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return owner.GetComponentsInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return owner.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return owner.GetComponentInParent<T>();
        }
    }

    public class Behaviour : Component
    {
        [SerializeField] private bool componentEnabled = true;

        public bool enabled
        {
            get { return componentEnabled; }
            set
            {
                if (componentEnabled == value)
                {
                    return;
                }
                componentEnabled = value;
                var behaviour = this as MonoBehaviour;
                if (behaviour != null && behaviour.awoken && gameObject.activeInHierarchy)
                {
                    EngineHost.Call(behaviour, value ? "OnEnable" : "OnDisable");
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return componentEnabled && gameObject != null && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineHost.StartCoroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                routine.done = true;
            }
        }

        public void StopCoroutine(IEnumerator routine)
        {
            EngineHost.StopCoroutines(this, routine);
        }

        public void StopAllCoroutines()
        {
            EngineHost.StopCoroutines(this, null);
        }
    }

    public enum Space
    {
        World,
        Self
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal float resumeAt;
        internal Coroutine waitingFor;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>A coroutine waits on it while keepWaiting is true.</summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        [SerializeField] private Vector3 position3 = Vector3.zero;
        [SerializeField] private Quaternion rotation4 = Quaternion.identity;
        [SerializeField] private Vector3 scale3 = Vector3.one;

        internal virtual void replace(Transform old)
        {
            parentTransform = old.parentTransform;
            if (parentTransform != null)
            {
                parentTransform.children[parentTransform.children.IndexOf(old)] = this;
            }
            children.AddRange(old.children);
            foreach (var child in children)
            {
                child.parentTransform = this;
            }
            position3 = old.position3;
            rotation4 = old.rotation4;
            scale3 = old.scale3;
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public Transform root
        {
            get { return parentTransform == null ? this : parentTransform.root; }
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == parentTransform)
            {
                return;
            }
            var worldPosition = position;
            var worldRotation = rotation;
            var worldScale = lossyScale;
            var was = gameObject.activeInHierarchy;
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
                // An object that a builder is making stays asleep until the builder is done.
                gameObject.isAsset = newParent.gameObject.isAsset || EngineHost.IsBuilding(gameObject);
                gameObject.sceneName = newParent.gameObject.sceneName;
            }
            else if (gameObject.sceneName == null)
            {
                gameObject.sceneName = EngineHost.ActiveSceneName;
            }
            if (worldPositionStays)
            {
                rotation = worldRotation;
                var parentScale = newParent != null ? newParent.lossyScale : Vector3.one;
                localScale = divide(worldScale, parentScale);
                position = worldPosition;
            }
            EngineHost.ActivationChanged(gameObject, was);
        }

        public Vector3 localPosition
        {
            get { return position3; }
            set { position3 = value; }
        }

        public Quaternion localRotation
        {
            get { return rotation4; }
            set { rotation4 = value; }
        }

        public Vector3 localScale
        {
            get { return scale3; }
            set { scale3 = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return rotation4.eulerAngles; }
            set { rotation4 = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? position3 : parentTransform.TransformPoint(position3); }
            set { position3 = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? rotation4 : parentTransform.rotation * rotation4; }
            set { rotation4 = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 lossyScale
        {
            get { return parentTransform == null ? scale3 : Vector3.Scale(parentTransform.lossyScale, scale3); }
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            return position + rotation * Vector3.Scale(lossyScale, point);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            return divide(Quaternion.Inverse(rotation) * (point - position), lossyScale);
        }

        private static Vector3 divide(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x != 0 ? a.x / b.x : 0, b.y != 0 ? a.y / b.y : 0, b.z != 0 ? a.z / b.z : 0);
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            // This turns by the shortest arc from the forward axis and leaves the roll wherever
            // that arc puts it, while Unity's forward setter uses Quaternion.LookRotation, which
            // keeps up toward world up, so the turn about the facing axis can differ.
            set { rotation = Quaternion.FromToRotation(Vector3.forward, value); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
            set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
        }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            var turn = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self)
            {
                localRotation = localRotation * turn;
            }
            else
            {
                rotation = turn * rotation;
            }
        }

        public void Rotate(Vector3 axis, float angle, Space relativeTo = Space.Self)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
        }

        public void LookAt(Vector3 worldPosition)
        {
            // This goes through the forward setter above, so the roll can differ from Unity's
            // LookAt, which keeps the object's up toward world up by default.
            forward = worldPosition - position;
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>Finds a descendant by a path of child names separated by '/'.</summary>
        public Transform Find(string path)
        {
            var current = this;
            foreach (var part in path.Split('/'))
            {
                current = current.children.FirstOrDefault(c => c.name == part && !c.destroyed);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        public int GetSiblingIndex()
        {
            // A root object gives 0 here, whereas Unity gives its index among the root objects of
            // its scene.
            return parentTransform == null ? 0 : parentTransform.children.IndexOf(this);
        }

        public void SetSiblingIndex(int index)
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
                parentTransform.children.Insert(Mathf.Clamp(index, 0, parentTransform.children.Count), this);
            }
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }

        public void SetAsFirstSibling()
        {
            SetSiblingIndex(0);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    /// <summary>
    /// Rect from anchors and sizeDelta within the parent's rect; anchoredPosition is the pivot's
    /// offset from the anchors' reference point.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        [SerializeField] private Vector2 minAnchor = new Vector2(0.5f, 0.5f);
        [SerializeField] private Vector2 maxAnchor = new Vector2(0.5f, 0.5f);
        [SerializeField] private Vector2 pivotPoint = new Vector2(0.5f, 0.5f);
        [SerializeField] private Vector2 deltaSize = new Vector2(100, 100);

        public Vector2 anchorMin
        {
            get { return minAnchor; }
            set { minAnchor = value; }
        }

        public Vector2 anchorMax
        {
            get { return maxAnchor; }
            set { maxAnchor = value; }
        }

        public Vector2 pivot
        {
            get { return pivotPoint; }
            set { pivotPoint = value; }
        }

        public Vector2 sizeDelta
        {
            get { return deltaSize; }
            set { deltaSize = value; }
        }

        public Rect rect
        {
            get
            {
                var parentRect = parent as RectTransform;
                var parentSize = parentRect != null ? parentRect.rect.size : Vector2.zero;
                var size = deltaSize + Vector2.Scale(parentSize, maxAnchor - minAnchor);
                return new Rect(-pivotPoint.x * size.x, -pivotPoint.y * size.y, size.x, size.y);
            }
        }

        public Vector2 anchoredPosition
        {
            get { return (Vector2)localPosition - anchorReference(); }
            set
            {
                var reference = anchorReference();
                localPosition = new Vector3(value.x + reference.x, value.y + reference.y, localPosition.z);
            }
        }

        public Vector3 anchoredPosition3D
        {
            get { return new Vector3(anchoredPosition.x, anchoredPosition.y, localPosition.z); }
            set
            {
                anchoredPosition = value;
                localPosition = new Vector3(localPosition.x, localPosition.y, value.z);
            }
        }

        private Vector2 anchorReference()
        {
            var parentRect = parent as RectTransform;
            if (parentRect == null)
            {
                return Vector2.zero;
            }
            var r = parentRect.rect;
            var anchor = minAnchor + Vector2.Scale(maxAnchor - minAnchor, pivotPoint);
            return new Vector2(r.x + r.width * anchor.x, r.y + r.height * anchor.y);
        }
    }
}
