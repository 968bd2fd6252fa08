/*
 * Easing functions for tweening. Each takes t (elapsed time), b (start value), c (total change)
 * and d (duration) in a params array, and returns the value at time t: b at t = 0, moving toward b
 * + c as t reaches d. In forms start slowly and Out forms end slowly. InOut forms run In over the
 * first half and Out over the second. OutIn forms run Out then In by calling the matching In and
 * Out functions with doubled time and half the change. Fewer than four arguments throws on the
 * array index. Elastic and Back read optional extra arguments, and Bounce builds its In form from
 * its Out form.
 */
using System;

namespace agTweener
{
    public class Equations
    {
        public static double easeNone(params double[] args)
        {
            double t = args[0];				// t: current time
            double b = args[1];				// b: beginning value
            double c = args[2];				// c: change in value
            double d = args[3];				// d: duration
            // Linear. Example: t = 0.5, b = 10, c = 20, d = 1 gives 20 * 0.5 / 1 + 10 = 20.
            return c * t / d + b;
        }

        public static double easeInQuad(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // t /= d turns time into a 0..1 fraction before it is squared. Example: t = 0.5, d =
            // 1, c = 100, b = 0 gives 25.
            return c * (t /= d) * t + b;
        }

        public static double easeOutQuad(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // Example: t = 0.5, d = 1, c = 100, b = 0 gives -100 * 0.5 * (0.5 - 2) = 75, ahead of
            // the linear 50.
            return -c * (t /= d) * (t - 2) + b;
        }

        public static double easeInOutQuad(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // Dividing by d / 2 makes t run 0..2, so below 1 is the first half. Example: t = 0.25,
            // d = 1, c = 100 gives t = 0.5 and 50 * 0.25 = 12.5.
            if ((t /= d / 2) < 1) return c / 2 * t * t + b;
            // --t shifts the second half to start at 0, giving a mirrored curve that ends at b + c
            // when t reaches 2.
            return -c / 2 * ((--t) * (t - 2) - 1) + b;
        }

        public static double easeOutInQuad(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // Example: t = 0.25, d = 1, c = 100, b = 0 calls easeOutQuad(0.5, 0, 50, 1) = 37.5.
            // The second half starts from b + c / 2.
            if (t < d / 2) return easeOutQuad(t * 2, b, c / 2, d);
            return easeInQuad((t * 2) - d, b + c / 2, c / 2, d);
        }

        public static double easeInCubic(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            return c * (t /= d) * t * t + b;
        }

        public static double easeOutCubic(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // t / d - 1 runs from -1 to 0, so the cube term goes from -1 to 0 and the result from
            // b to b + c.
            return c * ((t = t / d - 1) * t * t + 1) + b;
        }

        public static double easeInOutCubic(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            if ((t /= d / 2) < 1) return c / 2 * t * t * t + b;
            // t -= 2 maps the second half onto -1..0 before cubing.
            return c / 2 * ((t -= 2) * t * t + 2) + b;
        }

        public static double easeOutInCubic(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            if (t < d / 2) return easeOutCubic(t * 2, b, c / 2, d);
            return easeInCubic((t * 2) - d, b + c / 2, c / 2, d);
        }

        public static double easeInQuart(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            return c * (t /= d) * t * t * t + b;
        }

        public static double easeOutQuart(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            return -c * ((t = t / d - 1) * t * t * t - 1) + b;
        }

        public static double easeInOutQuart(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            if ((t /= d / 2) < 1) return c / 2 * t * t * t * t + b;
            return -c / 2 * ((t -= 2) * t * t * t - 2) + b;
        }

        public static double easeOutInQuart(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            if (t < d / 2) return easeOutQuart(t * 2, b, c / 2, d);
            return easeInQuart((t * 2) - d, b + c / 2, c / 2, d);
        }

        public static double easeInQuint(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            return c * (t /= d) * t * t * t * t + b;
        }

        public static double easeOutQuint(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            return c * ((t = t / d - 1) * t * t * t * t + 1) + b;
        }

        public static double easeInOutQuint(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            if ((t /= d / 2) < 1) return c / 2 * t * t * t * t * t + b;
            return c / 2 * ((t -= 2) * t * t * t * t + 2) + b;
        }

        public static double easeOutInQuint(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            if (t < d / 2) return easeOutQuint(t * 2, b, c / 2, d);
            return easeInQuint((t * 2) - d, b + c / 2, c / 2, d);
        }

        public static double easeInSine(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // At t = 0, cos is 1 and the result is b. At t = d, cos(pi/2) is 0 and the result is b
            // + c.
            return -c * Math.Cos(t / d * (Math.PI / 2)) + c + b;
        }

        public static double easeOutSine(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            return c * Math.Sin(t / d * (Math.PI / 2)) + b;
        }

        public static double easeInOutSine(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // Half a cosine period over d. At t = d / 2, cos is 0, giving b + c / 2.
            return -c / 2 * (Math.Cos(Math.PI * t / d) - 1) + b;
        }

        public static double easeOutInSine(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            if (t < d / 2) return easeOutSine(t * 2, b, c / 2, d);
            return easeInSine((t * 2) - d, b + c / 2, c / 2, d);
        }

        public static double easeInExpo(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // t = 0 is special-cased to return b exactly. Elsewhere the curve is shifted down by c
            // * 0.001, which nearly cancels its starting value of c * 2^-10 (about 0.000977c). At
            // t = d it returns b + 0.999c.
            return (t == 0) ? b : c * Math.Pow(2, 10 * (t / d - 1)) + b - c * .001;
        }

        public static double easeOutExpo(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // t = d returns b + c exactly. Elsewhere the curve is scaled by 1.001, so at t = 0 it
            // gives b and near the end it slightly exceeds the unscaled 1 - 2^-10.
            return (t == d) ? b + c : c * 1.001 * (-Math.Pow(2, -10 * t / d) + 1) + b;
        }

        public static double easeInOutExpo(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            if (t == 0) return b;
            if (t == d) return b + c;
            // Both halves carry the same small correction at half size, 0.0005 and 1.0005, because
            // each half covers c / 2.
            if ((t /= d / 2) < 1) return c / 2 * Math.Pow(2, 10 * (t - 1)) + b - c * 0.0005;
            return c / 2 * 1.0005 * (-Math.Pow(2, -10 * --t) + 2) + b;
        }

        public static double easeOutInExpo(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            if (t < d / 2) return easeOutExpo(t * 2, b, c / 2, d);
            return easeInExpo((t * 2) - d, b + c / 2, c / 2, d);
        }

        public static double easeInCirc(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // Math.Sqrt of a negative number returns NaN, so t outside 0..d gives NaN.
            return -c * (Math.Sqrt(1 - (t /= d) * t) - 1) + b;
        }

        public static double easeOutCirc(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            return c * Math.Sqrt(1 - (t = t / d - 1) * t) + b;
        }

        public static double easeInOutCirc(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            if ((t /= d / 2) < 1) return -c / 2 * (Math.Sqrt(1 - t * t) - 1) + b;
            return c / 2 * (Math.Sqrt(1 - (t -= 2) * t) + 1) + b;
        }

        public static double easeOutInCirc(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            if (t < d / 2) return easeOutCirc(t * 2, b, c / 2, d);
            return easeInCirc((t * 2) - d, b + c / 2, c / 2, d);
        }

        public static double easeInElastic(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // Optional amplitude a (fifth argument) and period p (sixth). A missing or zero value
            // means the default.
            double a = args.Length < 5 ? 0 : args[4];
            double p = args.Length < 6 ? 0 : args[5];
            // The exact start and end are returned directly. With no period given, p defaults to
            // 0.3 of the duration.
            if (t == 0) return b; if ((t /= d) == 1) return b + c; if (p == 0) p = d * .3;
            double s;
            // With no amplitude, or one smaller than |c|, the amplitude becomes c and the phase
            // shift s is a quarter period. Otherwise s is computed so the wave starts from the
            // given amplitude.
            if (a == 0 || a < Math.Abs(c))
            {
                a = c; s = p / 4;
            }
            else
            {
                s = p / (2 * Math.PI) * Math.Asin(c / a);
            }
            // t -= 1 makes the exponent zero at the end of the time span. The sine argument scales
            // the normalised time back by d before dividing by the period. Example: d = 1, default
            // p = 0.3, s = 0.075.
            return -(a * Math.Pow(2, 10 * (t -= 1)) * Math.Sin((t * d - s) * (2 * Math.PI) / p)) + b;
        }

        public static double easeOutElastic(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            double a = args.Length < 5 ? 0 : args[4];
            double p = args.Length < 6 ? 0 : args[5];
            if (t == 0) return b; if ((t /= d) == 1) return b + c; if (p == 0) p = d * .3;
            double s;
            if (a == 0 || a < Math.Abs(c))
            {
                a = c; s = p / 4;
            }
            else
            {
                s = p / (2 * Math.PI) * Math.Asin(c / a);
            }
            return a * Math.Pow(2, -10 * t) * Math.Sin((t * d - s) * (2 * Math.PI) / p) + c + b;
        }

        public static double easeInOutElastic(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            double a = args.Length < 5 ? 0 : args[4];
            double p = args.Length < 6 ? 0 : args[5];
            // Here t runs 0..2, so the end is detected at 2. The default period is 0.45 of the
            // duration.
            if (t == 0) return b; if ((t /= d / 2) == 2) return b + c; if (p == 0) p = d * (.3 * 1.5);
            double s;
            if (a == 0 || a < Math.Abs(c))
            {
                a = c; s = p / 4;
            }
            else
            {
                s = p / (2 * Math.PI) * Math.Asin(c / a);
            }
            if (t < 1) return -.5 * (a * Math.Pow(2, 10 * (t -= 1)) * Math.Sin((t * d - s) * (2 * Math.PI) / p)) + b;
            return a * Math.Pow(2, -10 * (t -= 1)) * Math.Sin((t * d - s) * (2 * Math.PI) / p) * .5 + c + b;
        }

        public static double easeOutInElastic(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            double a = args.Length < 5 ? 0 : args[4];
            double p = args.Length < 6 ? 0 : args[5];
            // a and p are passed through, so both halves use the same amplitude and period
            // settings.
            if (t < d / 2) return easeOutElastic(t * 2, b, c / 2, d, a, p);
            return easeInElastic((t * 2) - d, b + c / 2, c / 2, d, a, p);
        }

        public static double easeInBack(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            double s = args.Length < 5 ? 0 : args[4];
            // Zero or missing s means overshoot 1.70158, so a zero overshoot cannot be requested.
            if (s == 0) s = 1.70158;
            // With the default s the curve dips to about -0.1c near t = 0.42d before rising to b +
            // c.
            return c * (t /= d) * t * ((s + 1) * t - s) + b;
        }

        public static double easeOutBack(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            double s = args.Length < 5 ? 0 : args[4];
            if (s == 0) s = 1.70158;
            return c * ((t = t / d - 1) * t * ((s + 1) * t + s) + 1) + b;
        }

        public static double easeInOutBack(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            double s = args.Length < 5 ? 0 : args[4];
            if (s == 0) s = 1.70158;
            // Each branch multiplies s by 1.525 once, so both halves use the same enlarged
            // overshoot.
            if ((t /= d / 2) < 1)
                return c / 2 * (t * t * (((s *= (1.525)) + 1) * t - s)) + b;
            return c / 2 * ((t -= 2) * t * (((s *= (1.525)) + 1) * t + s) + 2) + b;
        }

        public static double easeOutInBack(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            double s = args.Length < 5 ? 0 : args[4];
            // s is passed on as given. A zero is turned into the default inside easeOutBack and
            // easeInBack.
            if (t < d / 2) return easeOutBack(t * 2, b, c / 2, d, s);
            return easeInBack((t * 2) - d, b + c / 2, c / 2, d, s);
        }

        public static double easeInBounce(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // Mirrors easeOutBounce in time and value, so the bounces come at the start.
            return c - easeOutBounce(d - t, 0, c, d) + b;
        }

        public static double easeOutBounce(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // Four parabolas split at 1/2.75, 2/2.75 and 2.5/2.75 of the duration, each bounce
            // smaller than the last.
            if ((t /= d) < (1 / 2.75))
            {
                // 7.5625 is 2.75 squared, so at t = 1/2.75 this segment reaches exactly 1, meaning
                // b + c.
                return c * (7.5625 * t * t) + b;
            }
            else if (t < (2 / 2.75))
            {
                // Centred at 1.5/2.75, where it bottoms out at 0.75 of the change, and back to 1
                // at both ends of its segment.
                return c * (7.5625 * (t -= (1.5 / 2.75)) * t + .75) + b;
            }
            else if (t < (2.5 / 2.75))
            {
                return c * (7.5625 * (t -= (2.25 / 2.75)) * t + .9375) + b;
            }
            else
            {
                return c * (7.5625 * (t -= (2.625 / 2.75)) * t + .984375) + b;
            }
        }

        public static double easeInOutBounce(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            // Each half calls the full-change bounce with a base of 0 and halves the result. The
            // second half adds c / 2 so it continues from the midpoint.
            if (t < d / 2) return easeInBounce(t * 2, 0, c, d) * .5 + b;
            return easeOutBounce(t * 2 - d, 0, c, d) * .5 + c * .5 + b;
        }

        public static double easeOutInBounce(params double[] args)
        {
            double t = args[0];
            double b = args[1];
            double c = args[2];
            double d = args[3];
            if (t < d / 2) return easeOutBounce(t * 2, b, c / 2, d);
            return easeInBounce((t * 2) - d, b + c / 2, c / 2, d);
        }
    }
}
