/*
 * Callback for tween start, update and completion, called with its parameter array.
 */
namespace agTweener
{
    public delegate void TweenEvent(object[] args);
}
