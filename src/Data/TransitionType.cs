/*
 * Lists the easing curves a tween can use. TweenListItem turns the chosen member's name into a
 * delegate, so a member with no matching Equations method makes that lookup throw.
 */
namespace agTweener
{
    /// <summary>
    /// Each member names the method of Equations that eases the tween.
    /// </summary>
    public enum TransitionType
    {
        /// <summary>
        /// easeNone is the only member without a set of four forms.
        /// </summary>
        easeNone,
        /// <summary>
        /// Each family comes in the order in, out, in-out, out-in.
        /// </summary>
        easeInQuad, easeOutQuad, easeInOutQuad, easeOutInQuad,
        easeInCubic, easeOutCubic, easeInOutCubic, easeOutInCubic,
        easeInQuart, easeOutQuart, easeInOutQuart, easeOutInQuart,
        easeInQuint, easeOutQuint, easeInOutQuint, easeOutInQuint,
        easeInSine, easeOutSine, easeInOutSine, easeOutInSine,
        easeInExpo, easeOutExpo, easeInOutExpo, easeOutInExpo,
        easeInCirc, easeOutCirc, easeInOutCirc, easeOutInCirc,
        easeInElastic, easeOutElastic, easeInOutElastic, easeOutInElastic,
        easeInBack, easeOutBack, easeInOutBack, easeOutInBack,
        easeInBounce, easeOutBounce, easeInOutBounce, easeOutInBounce
    }
}
