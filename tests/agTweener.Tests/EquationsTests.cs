/*
 * Tests the easing methods through the same name lookup that TweenListItem uses, so every
 * TransitionType member must resolve to an Equations method. The arguments are time, begin, change
 * and duration. Extra trailing arguments alter the elastic and back curves.
 */
using System;
using agTweener;
using Xunit;

namespace agTweener.Tests
{
    public class EquationsTests
    {
        // the equation that a transition names, looked up as TweenListItem does
        private static double Ease(TransitionType transition, params double[] args)
        {
            return ((Func<double[], double>)Delegate.CreateDelegate(typeof(Func<double[], double>), typeof(Equations), transition.ToString()))(args);
        }

        [Fact]
        public void EveryTransitionNamesAnEquationFromBeginToEnd()
        {
            foreach (TransitionType transition in Enum.GetValues(typeof(TransitionType)))
            {
                // At time 0, every curve must return the begin value, 10.
                Assert.Equal(10, Ease(transition, 0, 10, 40, 2), 9);
                // At the full duration, begin 10 plus change 40 gives 50; the lower margin of 0.04
                // tolerates curves that end just short of it.
                Assert.InRange(Ease(transition, 2, 10, 40, 2), 50 - 0.04, 50 + 1e-9);
            }
        }

        [Theory]
        [InlineData(TransitionType.easeInQuad, 0.5, 0.25)]
        [InlineData(TransitionType.easeOutCubic, 0.5, 0.875)]
        [InlineData(TransitionType.easeOutInQuad, 0.25, 0.375)]
        [InlineData(TransitionType.easeOutInQuad, 0.75, 0.625)]
        public void EquationsKnownMidPoints(TransitionType transition, double t, double expected)
        {
            // Worked values: easeInQuad gives 0.5² = 0.25 and easeOutCubic gives 1 − 0.5³ = 0.875.
            // easeOutInQuad at 0.25 runs easeOutQuad over the first half with change 0.5 at time
            // 0.5, giving 0.375.
            Assert.Equal(expected, Ease(transition, t, 0, 1, 1), 9);
        }

        [Fact]
        public void OptionalArgumentsChangeTheEasing()
        {
            // With only the four standard arguments, easeOutElastic overshoots to 1.125 at time
            // 0.2; a fifth or sixth argument yields other values.
            Assert.Equal(1.125, Equations.easeOutElastic(0.2, 0, 1, 1), 9);
            Assert.Equal(0.75, Equations.easeOutElastic(0.2, 0, 1, 1, 2), 9);
            Assert.Equal(1 + 0.25 * Math.Sin(0.3 * Math.PI), Equations.easeOutElastic(0.2, 0, 1, 1, 0, 0.5), 9);
            // easeInBack dips below the begin value mid-way, and a fifth argument of 3 deepens the
            // dip to −0.25.
            Assert.Equal(-0.0876975, Equations.easeInBack(0.5, 0, 1, 1), 6);
            Assert.Equal(-0.25, Equations.easeInBack(0.5, 0, 1, 1, 3), 9);
        }
    }
}
