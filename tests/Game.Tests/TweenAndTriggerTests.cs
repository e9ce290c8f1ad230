/*
 * Drives a DOTweenPosition and a LongPressEventTrigger on throwaway GameObjects, stepping the
 * engine clock with Engine.Frame and simulating pointer input through EventSystem. Each test
 * destroys its object in finally, then runs a zero-length frame so Unity's end-of-frame
 * destruction completes before the next test in the collection.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[Collection("Engine")]
public class TweenAndTriggerTests
{
    [Fact]
    public void PositionTweenReachesToAndCompletesOnce()
    {
        var go = new GameObject("TweenAndTriggerTests_Tween");
        try
        {
            var tween = go.AddComponent<DOTweenPosition>();
            // With auto-play off, only the explicit Play below starts the tween.
            tween.AutoPlayOnEnable = false;
            tween.Duration = 0.5f;
            tween.From = Vector3.zero;
            tween.To = new Vector3(10f, 5f, 0f);
            int completed = 0;
            tween.OnDoTweenCommpleteAction += t => completed++;

            tween.ResetTween();
            tween.Play();
            Engine.Frame(0.1f);
            Assert.True(tween.IsPlaying);
            // After 0.1 s of a 0.5 s tween, x must lie strictly between the endpoints; a range is
            // checked because the easing curve is not fixed here.
            Assert.InRange(go.transform.localPosition.x, 0.1f, 9.9f);

            // Twenty more 0.1 s frames run 2.1 s past the start, far beyond the duration, so the
            // completion count shows the callback fires once, not once per frame.
            for (int i = 0; i < 20; i++)
            {
                Engine.Frame(0.1f);
            }
            Assert.Equal(new Vector3(10f, 5f, 0f), go.transform.localPosition);
            Assert.False(tween.IsPlaying);
            Assert.Equal(1, completed);
        }
        finally
        {
            Object.Destroy(go);
            Engine.Frame(0f);
        }
    }

    [Fact]
    public void LongPressFiresOnlyWhenHeldPastThreshold()
    {
        var go = new GameObject("TweenAndTriggerTests_Press");
        try
        {
            var trigger = LongPressEventTrigger.Get(go);
            int longPressed = 0, released = 0, clicked = 0;
            trigger.onLongPress.AddListener(() => longPressed++);
            trigger.onLongPressRelease.AddListener(() => released++);
            trigger.OnClick += e => clicked++;

            // A short click is a click, not a long press
            EventSystem.Click(go);
            for (int i = 0; i < 10; i++)
            {
                Engine.Frame(0.1f);
            }
            Assert.Equal(1, clicked);
            Assert.Equal(0, longPressed);

            // Held: nothing before the threshold, one long press after it, release on pointer up
            EventSystem.PointerDown(go);
            // After two 0.1 s frames (0.2 s held) there is still no long press; after five more
            // (0.7 s) there is exactly one. So the threshold lies between those times, and holding
            // on fires only once.
            Engine.Frame(0.1f);
            Engine.Frame(0.1f);
            Assert.Equal(0, longPressed);
            for (int i = 0; i < 5; i++)
            {
                Engine.Frame(0.1f);
            }
            Assert.Equal(1, longPressed);
            Assert.Equal(0, released);
            // Release fires inside PointerUp itself, with no frame in between, and does not add
            // another long press.
            EventSystem.PointerUp(go);
            Assert.Equal(1, released);
            Assert.Equal(1, longPressed);
        }
        finally
        {
            Object.Destroy(go);
            Engine.Frame(0f);
        }
    }
}
