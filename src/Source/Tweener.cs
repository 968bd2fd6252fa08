/*
 * Runs all active tweens from one shared static list, driven by a Storyboard used as a repeating
 * 20 ms timer. Each addTween overload wraps its target and parameters in a TweenListItem, adds it
 * to the list and hooks its Completed event to RemoveTween. RemoveTween drops the item and calls
 * its onComplete callback. The first add that has an element to attach to creates and starts the
 * timer. On each timer completion, Tick hands every listed item the fixed interval and begins the
 * Storyboard again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Animation;

namespace agTweener
{
    public class Tweener
    {
        /// <summary>
        /// Static, so all tweens share this one list and the one timer below.
        /// </summary>
        private static List<TweenListItem> _tweenlist = new List<TweenListItem>();
        /// <summary>
        /// Set to 20 ms in InitTimer and passed to every item on each tick, whatever time has
        /// actually elapsed.
        /// </summary>
        private static TimeSpan tickInterval;
        private static Storyboard _timer;

        public Tweener() { }

        public static int TweenCount => _tweenlist.Count;

        public static Storyboard timer
        {
            set => _timer = value;
            get => _timer;
        }

        /// <summary>
        /// The shorter overloads pass null for every callback and parameter array they do not take.
        /// </summary>
        public static bool addTween(FrameworkElement target, TweenParameter p)
        {
            return addTween(target, p, null, null, null, null, null, null);
        }

        public static bool addTween(FrameworkElement target, TweenParameter p, TweenEvent onComplete, object[] onCompleteParams)
        {
            return addTween(target, p, null, null, null, null, onComplete, onCompleteParams);
        }

        public static bool addTween(FrameworkElement target, TweenParameter p, TweenEvent onUpdate,
            object[] onUpdateParams, TweenEvent onComplete, object[] onCompleteParams)
        {
            return addTween(target, p, null, null, onUpdate, onUpdateParams, onComplete, onCompleteParams);
        }

        public static bool addTween(FrameworkElement target, TweenParameter p, TweenEvent onStart,
            object[] onStartParams, TweenEvent onUpdate, object[] onUpdateParams, TweenEvent onComplete, object[] onCompleteParams)
        {
            // The item is listed before the timer may start, so it receives the first tick.
            TweenListItem t = new TweenListItem(target, p, onStart, onStartParams, onUpdate, onUpdateParams, onComplete, onCompleteParams);
            _tweenlist.Add(t);
            t.Completed += RemoveTween;
            // The timer is created only once. Elements passed in later calls play no part in where
            // it is stored.
            if (_timer == null)
            {
                InitTimer(target);
            }
            return true;
        }

        /// <summary>
        /// Double数组形式需指定TimerParent
        /// </summary>
        public static bool addTween(double[] doubleArray, TweenParameter p, TweenEvent onStart,
            object[] onStartParams, TweenEvent onUpdate, object[] onUpdateParams, TweenEvent onComplete, object[] onCompleteParams)
        {
            TweenListItem t = new TweenListItem(doubleArray, p, onStart, onStartParams, onUpdate, onUpdateParams, onComplete, onCompleteParams);
            _tweenlist.Add(t);
            t.Completed += RemoveTween;
            // If no TimerParent is given and no timer exists yet, the item is listed but does not
            // advance until a later add starts the timer.
            if ((p.TimerParent != null) && (_timer == null))
            {
                InitTimer(p.TimerParent);
            }
            return true;
        }

        /// <summary>
        /// point形式需指定TimerParent
        /// </summary>
        public static bool addTween(Point point, TweenParameter p, TweenEvent onStart,
            object[] onStartParams, TweenEvent onUpdate, object[] onUpdateParams, TweenEvent onComplete, object[] onCompleteParams)
        {
            TweenListItem t = new TweenListItem(point, p, onStart, onStartParams, onUpdate, onUpdateParams, onComplete, onCompleteParams);
            _tweenlist.Add(t);
            t.Completed += RemoveTween;
            // Same timer condition as the double-array overload.
            if ((p.TimerParent != null) && (_timer == null))
            {
                InitTimer(p.TimerParent);
            }
            return true;
        }

        private static void RemoveTween(object sender, EventArgs e)
        {
            // Only TweenListItem raises this event here, so the cast holds for every subscription
            // made above.
            TweenListItem t = (TweenListItem)sender;
            _tweenlist.Remove(t);
            // The item leaves the list before its callback runs, so the callback sees it as gone.
            if (t.OnComplete != null) { t.OnComplete(t.OnCompleteParams); }
        }

        private static void InitTimer(FrameworkElement target)
        {
            tickInterval = new TimeSpan(0, 0, 0, 0, 20);
            _timer = new Storyboard { Duration = new Duration(tickInterval) };
            ((FrameworkElement)((FrameworkElement)target.Parent).Parent).Resources.Add("tweenStoryboard", _timer);
            timer.Completed += Tick;
            timer.Begin();
        }

        private static void Tick(object sender, EventArgs e)
        {
            // Iterating a copy lets items be removed from _tweenlist during a tick without
            // breaking the loop. Items added during the tick wait for the next one.
            new List<TweenListItem>(_tweenlist).ForEach((t) => t.HandleTick(tickInterval));
            // Beginning the 20 ms Storyboard again keeps the tick loop running.
            timer.Begin();
        }
    }
}
