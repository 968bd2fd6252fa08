/*
 * Holds one tween and advances it each time the caller passes a tick interval to HandleTick. On
 * the first tick past the delay, it captures start values. It then eases each target value with
 * the Equations method named by the transition, writing to an element's properties and transforms,
 * into the caller's double array in place, or into a private Point copy. A TweenParameter field
 * set to double.MinValue, or ZIndex set to int.MinValue, is left alone. Once the active time
 * reaches time, values snap to their ends and Completed is raised on that tick and on every later
 * one.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace agTweener
{
    /// <summary>
    /// One tween of Tweener: an element, a double array or a point moved to the values of its TweenParameter
    /// </summary>
    internal class TweenListItem
    {
        /// <summary>
        /// Exactly one of these modes applies: the constructor used decides it, and with _target
        /// and _values both null the tween works on _point.
        /// </summary>
        private readonly FrameworkElement _target;
        private readonly double[] _values;
        private Point _point;
        private readonly TweenParameter _p;
        private readonly Func<double[], double> _equation;
        private readonly TweenEvent _onStart;
        private readonly object[] _onStartParams;
        private readonly TweenEvent _onUpdate;
        private readonly object[] _onUpdateParams;
        private TimeSpan _elapsed;
        private bool _started;
        /// <summary>
        /// Element values snapshotted on the first active tick; also the object used to look up the
        /// element's transforms.
        /// </summary>
        private TweenParameter _start;
        private double[] _startValues;
        private Point _startPoint;

        public event EventHandler Completed;

        public TweenEvent OnComplete { get; }

        public object[] OnCompleteParams { get; }

        public TweenListItem(FrameworkElement target, TweenParameter p, TweenEvent onStart,
            object[] onStartParams, TweenEvent onUpdate, object[] onUpdateParams, TweenEvent onComplete, object[] onCompleteParams)
            : this(p, onStart, onStartParams, onUpdate, onUpdateParams, onComplete, onCompleteParams)
        {
            _target = target;
        }

        public TweenListItem(double[] values, TweenParameter p, TweenEvent onStart,
            object[] onStartParams, TweenEvent onUpdate, object[] onUpdateParams, TweenEvent onComplete, object[] onCompleteParams)
            : this(p, onStart, onStartParams, onUpdate, onUpdateParams, onComplete, onCompleteParams)
        {
            _values = values;
        }

        public TweenListItem(Point point, TweenParameter p, TweenEvent onStart,
            object[] onStartParams, TweenEvent onUpdate, object[] onUpdateParams, TweenEvent onComplete, object[] onCompleteParams)
            : this(p, onStart, onStartParams, onUpdate, onUpdateParams, onComplete, onCompleteParams)
        {
            _point = point;
        }

        private TweenListItem(TweenParameter p, TweenEvent onStart, object[] onStartParams,
            TweenEvent onUpdate, object[] onUpdateParams, TweenEvent onComplete, object[] onCompleteParams)
        {
            _p = p;
            // Resolves the static Equations method whose name matches the transition, e.g.
            // easeOutBounce; CreateDelegate throws ArgumentException when no such method binds.
            _equation = (Func<double[], double>)Delegate.CreateDelegate(typeof(Func<double[], double>), typeof(Equations), p.transition.ToString());
            _onStart = onStart;
            _onStartParams = onStartParams;
            _onUpdate = onUpdate;
            _onUpdateParams = onUpdateParams;
            OnComplete = onComplete;
            OnCompleteParams = onCompleteParams;
        }

        public void HandleTick(TimeSpan interval)
        {
            _elapsed += interval;
            // Example: with delay 0.5, ticks totalling 0.8 s give t = 0.3, while any total up to
            // 0.5 s returns before anything starts.
            double t = _elapsed.TotalSeconds - _p.delay;
            if (t <= 0) { return; }
            if (!_started)
            {
                _started = true;
                // Start values are read here, not in the constructor, so changes made during the
                // delay become the tween's start.
                if (_target != null) { _start = new TweenParameter(); _start.Init(_target); }
                else if (_values != null) { _startValues = (double[])_values.Clone(); }
                else { _startPoint = _point; }
                if (_onStart != null) { _onStart(_onStartParams); }
            }

            // For element and array tweens, onUpdate receives the caller's parameters unchanged.
            object[] updateParams = _onUpdateParams;
            if (_target != null) { UpdateTarget(t); }
            else if (_values != null)
            {
                for (int i = 0; i < _values.Length; i++) { _values[i] = Ease(t, _startValues[i], _p.DoubleArray[i]); }
            }
            else
            {
                _point = new Point(Ease(t, _startPoint.X, _p.Point.X), Ease(t, _startPoint.Y, _p.Point.Y));
                // The current point is prepended as args[0] because the caller has no other way to
                // see the copy; {"a"} becomes {point, "a"}, and null becomes {point}.
                updateParams = new object[] { _point }.Concat(_onUpdateParams ?? new object[0]).ToArray();
            }
            if (_onUpdate != null) { _onUpdate(updateParams); }
            // This runs after the final onUpdate, and only when a handler is attached.
            if ((t >= _p.time) && (Completed != null)) { Completed(this, EventArgs.Empty); }
        }

        private void UpdateTarget(double t)
        {
            Move(t, _start.LeftProperty, _p.LeftProperty, (v) => _target.SetValue(Canvas.LeftProperty, v));
            Move(t, _start.TopProperty, _p.TopProperty, (v) => _target.SetValue(Canvas.TopProperty, v));
            Move(t, _start.Width, _p.Width, (v) => _target.Width = v);
            Move(t, _start.Height, _p.Height, (v) => _target.Height = v);
            Move(t, _start.X, _p.X, (v) => FindTransform<TranslateTransform>().X = v);
            Move(t, _start.Y, _p.Y, (v) => FindTransform<TranslateTransform>().Y = v);
            Move(t, _start.ScaleX, _p.ScaleX, (v) => FindTransform<ScaleTransform>().ScaleX = v);
            Move(t, _start.ScaleY, _p.ScaleY, (v) => FindTransform<ScaleTransform>().ScaleY = v);
            Move(t, _start.SkewAngleX, _p.SkewAngleX, (v) => FindTransform<SkewTransform>().AngleX = v);
            Move(t, _start.SkewAngleY, _p.SkewAngleY, (v) => FindTransform<SkewTransform>().AngleY = v);
            Move(t, _start.RotateAngle, _p.RotateAngle, (v) => FindTransform<RotateTransform>().Angle = v);
            Move(t, _start.Opacity, _p.Opacity, (v) => _target.Opacity = v);
            // ZIndex is eased as a double and then truncated toward zero by the cast.
            if (_p.ZIndex != int.MinValue) { _target.SetValue(Canvas.ZIndexProperty, (int)Ease(t, _start.ZIndex, _p.ZIndex)); }
        }

        /// <summary>
        /// The transform is looked up by its type's name, e.g. "RotateTransform".
        /// </summary>
        private T FindTransform<T>() where T : Transform
        {
            return (T)_start.FindTransform(_target, typeof(T).Name);
        }

        private void Move(double t, double begin, double end, Action<double> set)
        {
            // double.MinValue marks a property the caller did not set.
            if (end != double.MinValue) { set(Ease(t, begin, end)); }
        }

        private double Ease(double t, double begin, double end)
        {
            // Equations take time, begin, change and duration; moving Left from 20 to 340 passes
            // change 320. At or after the duration it returns end exactly, so the final value does
            // not depend on the curve's rounding or overshoot.
            return (t >= _p.time) ? end : _equation(new double[] { t, begin, end - begin, _p.time });
        }
    }
}
