/*
 * WPF shape that draws a filled arrow from Start to End. The shaft is BodyWidth wide, and the
 * head's length and half-width come from HeadSize. The outline is built into a frozen
 * StreamGeometry and cached until one of the four dependency properties changes.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.WPF
{
    public sealed class Arrow : Shape
    {
        /// <summary>
        /// Cached outline; null means it has to be rebuilt on the next DefiningGeometry read.
        /// </summary>
        private Geometry arrowGeometry;
 
        public Arrow(): base()
        {
        }

        public Point Start
        {
            get { return (Point)GetValue(StartProperty); }
            set { SetValue(StartProperty, value); }
        }

        public Point End
        {
            get { return (Point)GetValue(EndProperty); }
            set { SetValue(EndProperty, value); }
        }

        public double BodyWidth
        {
            get { return (double)GetValue(BodyWidthProperty); }
            set { SetValue(BodyWidthProperty, value); }
        }

        public Vector HeadSize
        {
            get { return (Vector)GetValue(HeadSizeProperty); }
            set { SetValue(HeadSizeProperty, value); }
        }

        /// <summary>
        /// Shared change callback for all four parameters. It drops the cached geometry and
        /// invalidates measure and render, and DefiningGeometry rebuilds it on its next read.
        /// </summary>
        private static void HandleParametersUpdated(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var arrow = d as Arrow;
            if (arrow != null)
            {
                arrow.arrowGeometry = null;
                arrow.InvalidateMeasure();
                arrow.InvalidateVisual();
            }
        }

        private void UpdateGeometry()
        {
            StreamGeometry geometry = new StreamGeometry();
            geometry.FillRule = FillRule.EvenOdd;
            using (StreamGeometryContext context = geometry.Open())
            {
                this.InternalDrawArrowGeometry(context);
            }

            // Freezing makes the cached geometry immutable; parameter changes replace it rather
            // than edit it.
            geometry.Freeze();
            arrowGeometry = geometry;
            this.UpdateLayout();
        }
        
        /// <summary>
        /// Builds the arrow along the positive X axis of a local frame, starting at the origin and
        /// as long as End minus Start. Each point is then rotated by the line's direction (cosPhi,
        /// sinPhi) and shifted to Start. For example, with Start (0,0), End (0,10), BodyWidth 3 and
        /// HeadSize (8,4), the direction is (0,1), the local tip (10,0) maps to (0,10), and the
        /// barbs at local x 2 map to points 2 units below the tip and 4 to each side.
        /// </summary>
        private void InternalDrawArrowGeometry(StreamGeometryContext context)
        {
            var body = BodyWidth;
            var head = HeadSize;
            var start = Start;
            var line = End - start;
            var source = new Vector();
            var target = new Vector(line.Length, 0);
            var cosPhi = line.X / line.Length;
            var sinPhi = line.Y / line.Length;

            Func<Point, Point> transform = p => start + new Vector(p.X * cosPhi - p.Y * sinPhi, p.Y * cosPhi + p.X * sinPhi);

            // Seven corners are traced in local coordinates: tail, shaft end, barb, tip, the other
            // barb, shaft end, tail. The closed, filled figure adds the final edge back to the
            // first tail corner.
            context.BeginFigure(transform(new Point(source.X, source.Y - body / 2)), true, true);
            context.LineTo(transform(new Point(target.X - head.X, target.Y - body / 2)), true, true);
            context.LineTo(transform(new Point(target.X - head.X, target.Y - head.Y)), true, true);
            context.LineTo(transform(new Point(target.X, target.Y)), true, true);
            context.LineTo(transform(new Point(target.X - head.X, target.Y + head.Y)), true, true);
            context.LineTo(transform(new Point(target.X - head.X, target.Y + body / 2)), true, true);
            context.LineTo(transform(new Point(source.X, source.Y + body / 2)), true, false);
        }
 
        protected override Geometry DefiningGeometry
        {
            get
            {
                if (this.arrowGeometry == null)
                {
                    UpdateGeometry();
                }
 
                return this.arrowGeometry;
            }
        }
        
        #region Dependency properties
 
        public static readonly DependencyProperty StartProperty =
            DependencyProperty.Register(
                "Start",
                typeof(Point),
                typeof(Arrow),
                new PropertyMetadata(HandleParametersUpdated));

        public static readonly DependencyProperty EndProperty =
            DependencyProperty.Register(
                "End",
                typeof(Point),
                typeof(Arrow),
                new PropertyMetadata(HandleParametersUpdated));

        /// <summary>
        /// The default head is 8 long and reaches 4 to each side of the axis; the default shaft is
        /// 3 wide.
        /// </summary>
        public static readonly DependencyProperty HeadSizeProperty =
            DependencyProperty.Register(
                "HeadSize",
                typeof(Vector),
                typeof(Arrow),
                new PropertyMetadata(new Vector(8, 4), HandleParametersUpdated));

        public static readonly DependencyProperty BodyWidthProperty =
            DependencyProperty.Register(
                "BodyWidth",
                typeof(double),
                typeof(Arrow),
                new PropertyMetadata(3.0, HandleParametersUpdated));

        #endregion
    }
}
