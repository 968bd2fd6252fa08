/*
 * Builds a window whose canvas holds a blue square and a status text. Once the window has loaded,
 * it starts two tweens through Tweener. The first moves, rotates and fades the square with a
 * bounce after a half-second delay, then reports completion. The second eases a Point towards
 * (100, 50) over two seconds and shows its current value on each update.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace agTweener.Example
{
    public static class Program
    {
        /// <summary>
        /// WPF windows need a single-threaded apartment, so Main must keep this attribute.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // The origin at (0.5, 0.5) makes the rotation turn the square about its centre rather
            // than its top-left corner.
            Rectangle rectangle = new Rectangle { Width = 80, Height = 80, Fill = Brushes.SteelBlue, RenderTransformOrigin = new Point(0.5, 0.5) };
            Canvas.SetLeft(rectangle, 20);
            Canvas.SetTop(rectangle, 20);
            TextBlock status = new TextBlock();
            Canvas.SetLeft(status, 20);
            Canvas.SetTop(status, 320);
            Canvas canvas = new Canvas();
            canvas.Children.Add(rectangle);
            canvas.Children.Add(status);
            Grid grid = new Grid();
            grid.Children.Add(canvas);
            Window window = new Window { Title = "agTweener", Width = 480, Height = 400, Content = grid };

            // The tweens start only after the window has loaded, so the rectangle and canvas are
            // already in the window's element tree.
            window.Loaded += (sender, e) =>
            {
                // the timer goes into the resources of the rectangle's parent's parent, the grid
                Tweener.addTween(rectangle, new TweenParameter
                {
                    LeftProperty = 340, TopProperty = 200, RotateAngle = 180, Opacity = 0.3,
                    time = 2, delay = 0.5, transition = TransitionType.easeOutBounce
                }, (args) => status.Text = "Rectangle tween complete", null);

                // a Point is a copy: onUpdate gets the current one as args[0]
                Tweener.addTween(new Point(0, 0), new TweenParameter { Point = new Point(100, 50), time = 2, TimerParent = canvas },
                    null, null, (args) => status.Text = "Point: " + args[0], null, null, null);
            };
            // Run blocks until the window is closed.
            new Application().Run(window);
        }
    }
}
