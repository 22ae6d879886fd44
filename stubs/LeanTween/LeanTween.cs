// Stand-in for the LeanTween tweening library: tweens of a position, scale, rotation or value,
// stepped once a frame on the engine stand-in's clock (EngineHost.FrameUpdate); each ends where
// it was sent and then runs its completion. Every easing is linear.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    notUsed,
    linear,
    easeOutQuad,
    easeInOutQuad,
    easeOutCubic,
    easeOutSine,
    easeOutElastic
}

/// <summary>One running tween.</summary>
public class LTDescr
{
    private static int lastId;

    internal GameObject target;
    internal float time;
    internal float delay;
    internal float passed;
    internal Action<float> step;
    internal Action<float> onUpdate;
    internal Action onComplete;

    internal LTDescr(GameObject target, float time, Action<float> step)
    {
        this.target = target;
        this.time = time;
        this.step = step;
        uniqueId = ++lastId;
    }

    public int uniqueId { get; private set; }

    public LTDescr setDelay(float delay)
    {
        this.delay = delay;
        return this;
    }

    /// <summary>
    /// The ease type is ignored here, unlike LeanTween, which shapes each tween's progress by the
    /// chosen ease.
    /// </summary>
    public LTDescr setEase(LeanTweenType easeType)
    {
        return this;
    }

    public LTDescr setOnUpdate(Action<float> onUpdate)
    {
        this.onUpdate = onUpdate;
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }
}

public static class LeanTween
{
    private static readonly List<LTDescr> tweens = new List<LTDescr>();

    /// <summary>Moves a rect to a local position.</summary>
    public static LTDescr move(RectTransform rectTransform, Vector3 to, float time)
    {
        var from = rectTransform.localPosition;
        return add(rectTransform.gameObject, time, t => rectTransform.localPosition = Vector3.Lerp(from, to, t));
    }

    public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
    {
        var from = gameObject.transform.localPosition;
        return add(gameObject, time, t => gameObject.transform.localPosition = Vector3.Lerp(from, to, t));
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        var from = gameObject.transform.localScale;
        return add(gameObject, time, t => gameObject.transform.localScale = Vector3.Lerp(from, to, t));
    }

    /// <summary>Turns to the given euler angles.</summary>
    public static LTDescr rotate(GameObject gameObject, Vector3 to, float time)
    {
        var from = gameObject.transform.eulerAngles;
        return add(gameObject, time, t => gameObject.transform.eulerAngles = Vector3.Lerp(from, to, t));
    }

    /// <summary>A value from one number to another, handed to setOnUpdate each frame.</summary>
    public static LTDescr value(GameObject gameObject, float from, float to, float time)
    {
        LTDescr tween = null;
        tween = add(gameObject, time, t =>
        {
            if (tween.onUpdate != null)
            {
                tween.onUpdate(from + (to - from) * t);
            }
        });
        return tween;
    }

    /// <summary>Stops the object's tweens, without their completions.</summary>
    public static void cancel(GameObject gameObject)
    {
        tweens.RemoveAll(tween => tween.target == gameObject);
    }

    public static void cancel(GameObject gameObject, int uniqueId)
    {
        tweens.RemoveAll(tween => tween.target == gameObject && tween.uniqueId == uniqueId);
    }

    private static LTDescr add(GameObject gameObject, float time, Action<float> step)
    {
        var tween = new LTDescr(gameObject, time, step);
        tweens.Add(tween);
        EngineHost.FrameUpdate -= update;
        EngineHost.FrameUpdate += update;
        if (!EngineHost.BusyChecks.Contains(busy))
        {
            EngineHost.BusyChecks.Add(busy);
        }
        return tween;
    }

    private static bool busy()
    {
        return tweens.Count > 0;
    }

    private static void update()
    {
        foreach (var tween in tweens.ToArray())
        {
            if (tween.target == null || !tweens.Contains(tween))
            {
                tweens.Remove(tween);
                continue;
            }
            tween.passed += Time.deltaTime;
            if (tween.passed < tween.delay)
            {
                continue;
            }
            var done = tween.passed - tween.delay >= tween.time;
            tween.step(done ? 1 : (tween.passed - tween.delay) / tween.time);
            if (done)
            {
                tweens.Remove(tween);
                if (tween.onComplete != null)
                {
                    tween.onComplete();
                }
            }
        }
    }
}
