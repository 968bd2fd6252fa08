/*
 * Holds the settings for one tween: delay, easing type, duration, and target values for an
 * element's canvas position, size, transforms, opacity and z-order, or else a plain double array
 * or point. It can also fill those values from an element's current state. Init reads each value
 * straight from the element. The translate, scale, skew and rotate values come through the
 * InitElement helpers, which find the matching transform on the element or add a new one. After
 * Init, the element's RenderTransform is therefore a TransformGroup holding all four kinds.
 * FindTransform and FindTransformGroup are the shared lookups behind those helpers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace agTweener
{
    public class TweenParameter
    {
        public double delay;
        /// <summary>
        /// Unless the caller changes them, a tween uses the easeInExpo curve with a time of 1 and
        /// no delay.
        /// </summary>
        public TransitionType transition = TransitionType.easeInExpo;
        public double time = 1;

        /// <summary>
        /// Each target field starts at double.MinValue (ZIndex at int.MinValue) and keeps it until
        /// a caller or Init assigns a value. An unset field can therefore be told apart from any
        /// ordinary coordinate.
        /// </summary>
        public double DoubleValue = double.MinValue;
        public double[] DoubleArray;
        /// <summary>
        /// Both coordinates of the point start at double.MinValue, like the scalar fields.
        /// </summary>
        public Point Point = new Point(double.MinValue, double.MinValue);
        public double LeftProperty = double.MinValue;
        public double TopProperty = double.MinValue;
        public double Width = double.MinValue;
        public double Height = double.MinValue;
        public double X = double.MinValue;
        public double Y = double.MinValue;
        public double ScaleX = double.MinValue;
        public double ScaleY = double.MinValue;
        public double SkewAngleX = double.MinValue;
        public double SkewAngleY = double.MinValue;
        public double RotateAngle = double.MinValue;
        public double Opacity = double.MinValue;
        public int ZIndex = int.MinValue;
        /// <summary>
        /// Used by Tweener's double-array and point overloads to start the shared timer, which is
        /// stored in the resources of this canvas's grandparent.
        /// </summary>
        public Canvas TimerParent;

        public TweenParameter()
        { }

        /// <summary>
        /// Overwrites every field from LeftProperty to ZIndex with the element's current values,
        /// including any set earlier. A null target leaves all fields unchanged.
        /// </summary>
        public void Init(FrameworkElement target)
        {
            if (target != null)
            {
                LeftProperty = (double)target.GetValue(Canvas.LeftProperty);
                TopProperty = (double)target.GetValue(Canvas.TopProperty);

                Width = target.Width;
                Height = target.Height;

                // The first call may create and attach a TranslateTransform. The second call finds
                // that same instance through FindTransform, so no duplicate is added. The same
                // holds for the paired scale and skew calls below.
                X = InitElementTranslate(target).X;
                Y = InitElementTranslate(target).Y;

                ScaleX = InitElementScale(target).ScaleX;
                ScaleY = InitElementScale(target).ScaleY;

                SkewAngleX = InitElementSkew(target).AngleX;
                SkewAngleY = InitElementSkew(target).AngleY;

                RotateAngle = InitElementRotate(target).Angle;

                Opacity = target.Opacity;
                // The attached ZIndex value is cast from object to int.
                ZIndex = (int)target.GetValue(Canvas.ZIndexProperty);

            }
        }

        /// <summary>
        /// Example: if RenderTransform is a lone ScaleTransform, FindTransform returns null here.
        /// FindTransformGroup then wraps that ScaleTransform in a new group, the new
        /// TranslateTransform is appended after it, and the group becomes the element's
        /// RenderTransform.
        /// </summary>
        private TranslateTransform InitElementTranslate(FrameworkElement target)
        {
            TranslateTransform translateTransform = (TranslateTransform)FindTransform(target, "TranslateTransform");
            if (translateTransform != null) { return translateTransform; }
            TransformGroup transformGroup = FindTransformGroup(target);
            translateTransform = new TranslateTransform();
            transformGroup.Children.Add(translateTransform);
            // Assigning is needed because FindTransformGroup may return a new group not yet
            // attached to the element. When the group already existed, this reassigns the same
            // instance.
            target.RenderTransform = transformGroup;
            return translateTransform;
        }

        private ScaleTransform InitElementScale(FrameworkElement target)
        {
            // Same find-or-create steps as InitElementTranslate, for a ScaleTransform.
            ScaleTransform scaleTransform = (ScaleTransform)FindTransform(target, "ScaleTransform");
            if (scaleTransform != null) { return scaleTransform; }
            TransformGroup transformGroup = FindTransformGroup(target);
            scaleTransform = new ScaleTransform();
            transformGroup.Children.Add(scaleTransform);
            target.RenderTransform = transformGroup;
            return scaleTransform;
        }

        private SkewTransform InitElementSkew(FrameworkElement target)
        {
            // Same find-or-create steps as InitElementTranslate, for a SkewTransform.
            SkewTransform skewTransform = (SkewTransform)FindTransform(target, "SkewTransform");
            if (skewTransform != null) { return skewTransform; }
            TransformGroup transformGroup = FindTransformGroup(target);
            skewTransform = new SkewTransform();
            transformGroup.Children.Add(skewTransform);
            target.RenderTransform = transformGroup;
            return skewTransform;
        }

        private RotateTransform InitElementRotate(FrameworkElement target)
        {
            // Same find-or-create steps as InitElementTranslate, for a RotateTransform.
            RotateTransform rotateTransform = (RotateTransform)FindTransform(target, "RotateTransform");
            if (rotateTransform != null) { return rotateTransform; }
            TransformGroup transformGroup = FindTransformGroup(target);
            rotateTransform = new RotateTransform();
            transformGroup.Children.Add(rotateTransform);
            target.RenderTransform = transformGroup;
            return rotateTransform;
        }

        /// <summary>
        /// Matches by the exact runtime type name, so a subclass with a different name is not
        /// found. Group children are searched first, in order, and the first match is returned.
        /// Only then is the RenderTransform itself checked. Returns null when neither matches.
        /// </summary>
        internal Transform FindTransform(FrameworkElement target, string transformName)
        {
            if ((target.RenderTransform is TransformGroup) && (((TransformGroup)target.RenderTransform).Children.Count > 0))
            {
                for (int i = 0; i < ((TransformGroup)target.RenderTransform).Children.Count; i++)
                {
                    if (((TransformGroup)target.RenderTransform).Children[i].GetType().Name == transformName) { return (((TransformGroup)target.RenderTransform).Children[i]); }
                }
            }
            if ((target.RenderTransform != null) && (target.RenderTransform.GetType().Name == transformName)) { return target.RenderTransform; }
            return null;
        }

        /// <summary>
        /// Returns the element's live group when there is one, so children added to it take effect
        /// at once. Otherwise it builds a new group that carries over any existing non-identity
        /// transform as its first child, so that transform keeps applying once the group is
        /// attached.
        /// </summary>
        internal TransformGroup FindTransformGroup(FrameworkElement target)
        {
            if (target.RenderTransform is TransformGroup) { return (TransformGroup)target.RenderTransform; }
            TransformGroup transformGroup = new TransformGroup();
            if ((target.RenderTransform != null) && (target.RenderTransform != Transform.Identity)) { transformGroup.Children.Add(target.RenderTransform); }
            return transformGroup;
        }
    }
}
