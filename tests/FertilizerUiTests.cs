/*
 * Builds small objects in EngineHost to test two layout components. For AutoAdjustCollider: how it
 * sizes a circle or box collider from its RectTransform, how Update mode follows later changes,
 * and when it turns itself off. For AutoElementSize: how it copies a Text's preferred size plus
 * padding onto a LayoutElement, and how it warns without a layout group. colliderFor sets the
 * serialized mode, shape mode and a size scale of (0.5, 1) inside the same Build call that creates
 * the object.
 */
using fertilizer.ui;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class FertilizerUiTests : EngineTest
    {
        private static T colliderFor<T>(Vector2 size, AutoAdjustCollider.AdjustMode mode, string modeField, object modeValue) where T : Collider2D
        {
            T collider = null;
            EngineHost.Build(() =>
            {
                var gameObject = new GameObject("Target");
                gameObject.AddComponent<RectTransform>().sizeDelta = size;
                collider = gameObject.AddComponent<T>();
                var adjust = gameObject.AddComponent<AutoAdjustCollider>();
                EngineHost.SetSerialized(adjust, "mode", mode);
                EngineHost.SetSerialized(adjust, modeField, modeValue);
                EngineHost.SetSerialized(adjust, "sizeScale", new Vector2(0.5f, 1));
            });
            return collider;
        }

        [Fact]
        public void AutoAdjustColliderSizesCirclesAndBoxesFromTheRect()
        {
            var max = colliderFor<CircleCollider2D>(new Vector2(200, 100), AutoAdjustCollider.AdjustMode.Awake, "circleMode", AutoAdjustCollider.CircleMode.Max);
            var min = colliderFor<CircleCollider2D>(new Vector2(200, 100), AutoAdjustCollider.AdjustMode.Enable, "circleMode", AutoAdjustCollider.CircleMode.Min);
            var both = colliderFor<BoxCollider2D>(new Vector2(200, 100), AutoAdjustCollider.AdjustMode.Enable, "boxMode", AutoAdjustCollider.BoxMode.Both);
            var square = colliderFor<BoxCollider2D>(new Vector2(200, 100), AutoAdjustCollider.AdjustMode.Enable, "boxMode", AutoAdjustCollider.BoxMode.Max);

            // With the 200 × 100 rect, radius 100 is half the longer side and 50 half the shorter
            // side. The 0.5 width scale does not shrink either.
            Assert.Equal(100, max.radius);
            Assert.Equal(50, min.radius);
            // Both scales each side, so 200 × 0.5 and 100 × 1 give (100, 100). Max is expected to
            // give (100, 200).
            Assert.Equal(new Vector2(100, 100), both.size);
            Assert.Equal(new Vector2(100, 200), square.size);
        }

        [Fact]
        public void AutoAdjustColliderInUpdateModeFollowsTheRectEachFrame()
        {
            var circle = colliderFor<CircleCollider2D>(new Vector2(40, 40), AutoAdjustCollider.AdjustMode.Update, "circleMode", AutoAdjustCollider.CircleMode.Max);
            // The rect changes after the object is built, so only Update mode picks it up. On the
            // next frame 80 × 20 gives radius 40, half the longer side.
            circle.GetComponent<RectTransform>().sizeDelta = new Vector2(80, 20);
            EngineHost.Frame();

            Assert.Equal(40, circle.radius);
        }

        [Fact]
        public void AutoAdjustColliderTurnsItselfOffWithoutARectOrACollider()
        {
            AutoAdjustCollider noCollider = null;
            AutoAdjustCollider noRect = null;
            EngineHost.Build(() =>
            {
                var first = new GameObject("NoCollider");
                first.AddComponent<RectTransform>();
                noCollider = first.AddComponent<AutoAdjustCollider>();
                var second = new GameObject("NoRect", typeof(CircleCollider2D));
                noRect = second.AddComponent<AutoAdjustCollider>();
            });

            // One object has no collider and the other no RectTransform; either way the component
            // disables itself.
            Assert.False(noCollider.enabled);
            Assert.False(noRect.enabled);
        }

        [Fact]
        public void AutoElementSizeCopiesThePreferredSizePlusPadding()
        {
            AutoElementSize size = null;
            LayoutElement target = null;
            EngineHost.Build(() =>
            {
                var row = new GameObject("Row", typeof(HorizontalLayoutGroup));
                var label = new GameObject("Label");
                label.transform.SetParent(row.transform);
                label.AddComponent<Text>().text = "Twelve chars";
                target = label.AddComponent<LayoutElement>();
                size = label.AddComponent<AutoElementSize>();
                EngineHost.SetSerialized(size, "width", true);
                EngineHost.SetSerialized(size, "padding", new Vector2(10, 4));
            });

            Assert.True(size.IsValid());
            size.Refresh();

            // The expected width is 12 characters × 14 × 0.5 = 84, plus the width padding of 10,
            // so 94. Height is not enabled and stays at -1.
            Assert.Equal(12 * 14 * 0.5f + 10, target.preferredWidth);
            Assert.Equal(-1, target.preferredHeight);
        }

        [Fact]
        public void AutoElementSizeWithoutALayoutGroupWarnsAndIsInvalid()
        {
            AutoElementSize size = null;
            EngineHost.Build(() =>
            {
                var label = new GameObject("Label", typeof(Text), typeof(LayoutElement));
                label.transform.SetParent(new GameObject("Plain").transform);
                size = label.AddComponent<AutoElementSize>();
            });

            // The parent has no layout group, so IsValid fails and a warning is logged.
            Assert.False(size.IsValid());
            Assert.Contains(EngineHost.Log, line => line.StartsWith("Warning: AutoLayoutElement requires"));
        }
    }
}
