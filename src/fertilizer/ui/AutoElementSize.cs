/*
 * Copies the preferred width and/or height of another layout element on the same object, plus
 * padding, into this object's LayoutElement, which a parent horizontal or vertical layout group
 * then reads. IsValid checks for that parent group and for a source element and, in play mode,
 * caches the source and target. Refresh reads the cache in play mode and looks the components up
 * again in edit mode.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using fertilizer.debug;
using fertilizer.util;

namespace fertilizer.ui
{
    [ExecuteInEditMode]
    public partial class AutoElementSize : MonoBehaviour, IAutoElementSize, Belvalio.IAutoElementSize
    {
        [SerializeField] private bool width;
        [SerializeField] private bool height;

        [SerializeField] private Vector2 padding;

        private UnityEngine.UI.ILayoutElement cachedSource;
        private LayoutElement cachedTarget;

        private void Awake()
        {
            // Awake only warns, but the IsValid call here is what fills the caches Refresh reads
            // in play mode; if it fails and IsValid never succeeds later, Refresh does nothing.
            if (Application.isPlaying && !IsValid())
            {
                Log.Warning("AutoLayoutElement requires that the parent has either HorizontalLayoutGroup or VerticalLayoutGroup.");
            }
        }

        public bool IsValid()
        {
            var parent = transform.parent;
            if (Is.Null(parent))
            {
                return false;
            }

            if (Is.Null(parent.GetComponent<HorizontalOrVerticalLayoutGroup>()))
            {
                return false;
            }

            ILayoutElement layoutElement;
            LayoutElement target;

            getComponents(out layoutElement, out target);
            if(layoutElement == null)
            {
                return false;
            }

            // Edit mode never caches, so a fresh lookup there always finds changed components.
            if (Application.isPlaying)
            {
                cachedSource = layoutElement;
                cachedTarget = target;
            }

            return true;
        }

        [ContextMenu("Refresh")]
        public void Refresh()
        {
            ILayoutElement layoutElement = cachedSource;
            var target = cachedTarget;

            if(!Application.isPlaying)
            {
                getComponents(out layoutElement, out target);
            }

            if (Is.NotNull(layoutElement) && Is.NotNull(target))
            {
                if (width)
                {
                    var value = layoutElement.preferredWidth + padding.x;
                    // A sum of zero or less is ignored and the target keeps its current value.
                    // Example: source width 120 with padding.x 10 sets 130.
                    if (value > 0 && value != target.preferredWidth)
                    {
                        target.preferredWidth = value;
                    }
                }

                if (height)
                {
                    var value = layoutElement.preferredHeight + padding.y;
                    if (value > 0 && value != target.preferredHeight)
                    {
                        target.preferredHeight = value;
                    }
                }
            }
        }

        /// <summary>
        /// The source is the first layout element on this object other than the LayoutElement,
        /// which is the target.
        /// </summary>
        private void getComponents(out ILayoutElement source, out LayoutElement target)
        {
            source = GetComponents<ILayoutElement>().FirstOrDefault(e => !(e is LayoutElement));
            target = GetComponent<LayoutElement>();
        }
    }
}
