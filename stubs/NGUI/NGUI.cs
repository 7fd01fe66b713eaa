// Small working replacement for the NGUI UI framework, which can't be had here: labels, sliders,
// the tweens on one UITweener base (PlayForward moves toward `to`, PlayReverse toward `from`, on
// unscaled time; scale and position move the transform, the others keep only their state),
// UICamera.lastHit (set by the host: what a touch hit), the popup list, and the Localization
// language. Only the members the game's scripts, the host and the tests call.
using System;
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

namespace AnimationOrTween
{
    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }
}

public class UILabel : MonoBehaviour
{
    public string text = "";
    public Font trueTypeFont;
}

public class UISlider : MonoBehaviour
{
    float current;

    public float value { get { return current; } set { current = Mathf.Clamp01(value); } }
    public float sliderValue { get { return value; } set { this.value = value; } }
}

public abstract class UITweener : MonoBehaviour
{
    public float duration = 0.3f;
    public float tweenFactor;
    public Direction direction = Direction.Forward;

    public void PlayForward() { Play(Direction.Forward); }
    public void PlayReverse() { Play(Direction.Reverse); }

    void Play(Direction toward)
    {
        direction = toward;
        enabled = true;
        OnUpdate(tweenFactor);
    }

    void Update()
    {
        float step = duration > 0 ? Time.unscaledDeltaTime / duration : 1f;
        tweenFactor = Mathf.Clamp01(tweenFactor + step * (int)direction);
        OnUpdate(tweenFactor);
        if (tweenFactor == (direction == Direction.Forward ? 1f : 0f)) enabled = false;
    }

    /// <summary>Moves what the tween drives: nothing for alpha, colour and volume, which nothing reads.</summary>
    protected virtual void OnUpdate(float factor) { }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;

    protected override void OnUpdate(float factor) { transform.localScale = Vector3.Lerp(from, to, factor); }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;

    protected override void OnUpdate(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}

public class TweenAlpha : UITweener { }

public class TweenColor : UITweener { }

public class TweenVolume : UITweener { }

public class UICamera : MonoBehaviour
{
    /// <summary>What the last touch hit; the host sets it.</summary>
    public static RaycastHit lastHit;
}

public class UIPopupList : MonoBehaviour
{
    public string value = "";

    /// <summary>Called in order when the user picks a value, as the scene wires it.</summary>
    public List<Action> onChange = new List<Action>();
}

public class UIPlayAnimation : MonoBehaviour { }

public static class Localization
{
    public static string language = "English";
}
