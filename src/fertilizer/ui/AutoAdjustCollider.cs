/*
 * Sizes a 2D collider on the same object to its RectTransform's rect. A circle collider gets half
 * of the rect's larger or smaller side as its radius, scaled by radiusScale; otherwise the
 * collider is cast to a box and gets the rect's size, or a square of its larger or smaller side,
 * scaled per axis by sizeScale. The mode decides when Adjust runs in play mode: once in Awake, on
 * each OnEnable, or every frame through a coroutine. Whenever Adjust finds no rect or no collider,
 * the component disables itself.
 */
using System.Collections;
using UnityEngine;

namespace fertilizer.ui
{
    [ExecuteInEditMode]
    public class AutoAdjustCollider : MonoBehaviour, IAutoAdjustCollider
    {
        [SerializeField] private BoxMode boxMode;
        [SerializeField] private AdjustMode mode = AdjustMode.Enable;

        [SerializeField] private Vector2 sizeScale = Vector2.one;

        [SerializeField] private float radiusScale = 1;

        [SerializeField] private CircleMode circleMode = CircleMode.Max;
        private RectTransform rectTransform;
        private Collider2D collider2d;

        [ContextMenu("Adjust")]
        public bool Adjust()
        {
            var cachedRect = rectTransform;
            var cachedCollider = collider2d;

            // In the editor the components are fetched on every call, so edits are picked up; in
            // play mode they are looked up once and then cached in the fields.
            if (Application.isEditor)
            {
                cachedRect = GetComponent<RectTransform>();
                cachedCollider = GetComponent<Collider2D>();
            }
            else if (cachedRect == null || cachedCollider == null)
            {
                cachedRect = rectTransform = GetComponent<RectTransform>();
                cachedCollider = collider2d = GetComponent<Collider2D>();
            }

            // Returning false tells every caller to disable the component.
            if (cachedRect == null || cachedCollider == null)
            {
                return false;
            }

            var rect = cachedRect.rect;
            if (cachedCollider is CircleCollider2D)
            {
                var circle = (CircleCollider2D) cachedCollider;
                // Example: a 200 by 100 rect with Max mode and radiusScale 1 gives width 200 and
                // radius 100; with Min mode the radius is 50.
                var width = circleMode == CircleMode.Max ? Mathf.Max(rect.width, rect.height) : Mathf.Min(rect.width, rect.height);
                var scaledRadius = width*radiusScale*0.5f;
                if (scaledRadius != circle.radius)
                {
                    circle.radius = scaledRadius;
                }
            }
            else
            {
                var box = (BoxCollider2D) cachedCollider;
                float width, height;

                if (boxMode == BoxMode.Both)
                {
                    width = rect.width;
                    height = rect.height;
                }
                else if (boxMode == BoxMode.Max)
                {
                    width = height = Mathf.Max(rect.width, rect.height);
                }
                else
                {
                    width = height = Mathf.Min(rect.width, rect.height);
                }

                // Example: a 200 by 100 rect with BoxMode Min and sizeScale (1, 0.5) gives a 100
                // by 50 box.
                var scaledSize = new Vector2(width*sizeScale.x, height*sizeScale.y);
                if (scaledSize != box.size)
                {
                    box.size = scaledSize;
                }
            }

            return true;
        }

        public AdjustMode UpdateMode
        {
            get { return mode; }
            set
            {
                if (mode != value)
                {
                    // Leaving Update mode stops the running loop, and entering it starts one. A
                    // switch between Awake and Enable only stores the mode, because those modes
                    // act only at their own event.
                    if (mode == AdjustMode.Update)
                    {
                        StopAllCoroutines();
                    }
                    else if (value == AdjustMode.Update)
                    {
                        StartCoroutine(autoAdjust());
                    }

                    mode = value;
                }
            }
        }

        public enum BoxMode
        {
            Both,
            Min,
            Max
        }

        public enum CircleMode
        {
            Min,
            Max
        }

        public enum AdjustMode
        {
            Awake,
            Enable,
            Update
        }

        /// <summary>
        /// Negative scales are clamped to zero whenever the inspector changes them.
        /// </summary>
        private void OnValidate()
        {
            sizeScale.x = Mathf.Max(sizeScale.x, 0);
            sizeScale.y = Mathf.Max(sizeScale.y, 0);
            radiusScale = Mathf.Max(radiusScale, 0);
        }

        private void Awake()
        {
            // Edit mode returns early, so there Adjust runs only when called directly, for example
            // from the context menu.
            if (!Application.isPlaying)
            {
                return;
            }

            if (mode == AdjustMode.Awake)
            {
                var adjusted = Adjust();
                if (!adjusted)
                {
                    enabled = false;
                }
            }
        }

        private void OnEnable()
        {
            if (!Application.isPlaying)
            {
                return;
            }

            if (mode == AdjustMode.Enable)
            {
                var adjusted = Adjust();
                if (!adjusted)
                {
                    enabled = false;
                }
            }
            else if (mode == AdjustMode.Update)
            {
                StartCoroutine(autoAdjust());
            }
        }

        private void OnDisable()
        {
            // Disabling does not stop coroutines, so the adjust loop is stopped here; OnEnable
            // starts it again.
            StopAllCoroutines();
        }

        /// <summary>
        /// Adjusts once per frame until the component is disabled or Adjust fails, which disables
        /// it and ends the loop.
        /// </summary>
        private IEnumerator autoAdjust()
        {
            while (true)
            {
                var adjusted = Adjust();
                if (!adjusted)
                {
                    enabled = false;
                    yield break;
                }

                yield return null;
            }
        }
    }
}
