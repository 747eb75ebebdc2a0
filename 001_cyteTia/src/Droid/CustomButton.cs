/*
 * Draws a round on/off icon on top of an Android Button: every OnDraw first lets the stock Button
 * paint itself, then calls DrawOnOffLift with the canvas clip bounds and the ShowLift flag read
 * from Settings.HomeActivity.mapFragment. DrawOnOffLift derives a bounding box from those bounds
 * and paints, in order, a white disc, optionally a yellow disc over it, a black ring, a gray frame
 * with a second gray shape inside it, and finally a red X-shaped figure, so each later layer
 * covers the earlier ones. All geometry is given as fractions of derived rectangles, so the icon
 * scales with the view. The static resizingBehaviorApply helper and the nested ResizingBehavior
 * enum compute a rectangle fitted, filled, stretched or centered inside a target; they share no
 * state with the drawing code.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using static cyteTia.Droid.CustomButton;
using System.Runtime.CompilerServices;

namespace cyteTia.Droid
{
    /// <summary>
    /// Button subclass whose only drawing change is the extra icon painted in OnDraw; touch
    /// handling and layout stay those of Button. The mContext field below keeps the Context handed
    /// to whichever constructor created the view.
    /// </summary>
    public class CustomButton : Button
    {

        //context
        private Context mContext;

        /// <summary>
        /// Constructor for creating the view from code; like the other two it passes its arguments
        /// to Button unchanged and then calls init, so mContext is set however the view is built.
        /// </summary>
        public CustomButton(Context context) : base(context)
        {
            // Runs only after the base Button constructor has completed, so the view is fully
            // constructed when the context is stored.
            init(context);
        }

        /// <summary>
        /// Constructor Android uses when inflating the view from a layout file, with the XML
        /// attributes in attrs.
        /// </summary>
        public CustomButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init(context);
        }

        /// <summary>
        /// Constructor that also takes a default style attribute; Button applies it, and init runs
        /// after base construction has finished.
        /// </summary>
        public CustomButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            init(context);
        }

        /// <summary>
        /// Stores the context for this instance; it sets no other state and allocates nothing.
        /// </summary>
        private void init(Context ctx)
        {
            this.mContext = ctx;
        }

        /// <summary>
        /// Runs on every redraw of the view; the icon is rebuilt from scratch each time, so nothing
        /// computed here is cached between frames.
        /// </summary>
        protected override void OnDraw(Canvas canvas)
        {
            // Stock Button drawing comes first so the icon painted afterwards sits on top of it;
            // reversing the order would hide the icon under the button background.
            base.OnDraw(canvas);

            // Canvas.ClipBounds is the current clip region as an integer Rect, converted to RectF
            // so all later arithmetic is in floats. ShowLift is read at draw time, so a change to
            // it shows only on the next OnDraw of this view. Settings.HomeActivity and its
            // mapFragment must both be set whenever the view draws, since both are dereferenced
            // here.
            DrawOnOffLift(canvas, new RectF(canvas.ClipBounds), Settings.HomeActivity.mapFragment.ShowLift);
        }

        /// <summary>
        /// Forwards every touch event to Button and returns its result unchanged, so click handling
        /// is the platform's.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            return base.OnTouchEvent(e);
        }

        // Elevator On/Off
        private void DrawOnOffLift(Canvas canvas, RectF frame, bool backgroundVisible)
        {
            // The one Paint variable is reassigned to a fresh Paint before each shape, so no color
            // or style carries over from one shape to the next.
            Paint onOffPaint;

            //// Color Declarations
            int redColor = (int)Color.Argb(255, 251, 0, 29);
            // Colors are built as opaque ARGB values with alpha 255 and kept as ints; each is
            // turned back into a Color only when a Paint needs it.
            int grayColor = (int)Color.Argb(255, 26, 24, 24);
            int blackColor = (int)Color.Argb(255, 0, 0, 0);
            int yellowColor = (int)Color.Argb(255, 254, 231, 0);
            int whiteColor = (int)Color.Argb(255, 255, 255, 255);

            // Bounding Box Box
            RectF box_0_Rect = new RectF(
                frame.Left + (float)Math.Floor(frame.Width() * 0.01944f) + 0.5f,
                frame.Top + (float)Math.Floor((frame.Height() * 0.01056f - 0.4f)) + 0.9f,
                frame.Left + (float)Math.Floor((frame.Width() * 0.985f + 0.2f)) + 0.3f,
                frame.Top + (float)Math.Floor((frame.Height() * 0.97611f - 0.2f)) + 0.7f);

            // Corner Radius Radii
            RectF corner_Radius_3_Rect = new RectF(box_0_Rect.Left + (float)Math.Floor(box_0_Rect.Width() * 0.01956f + 0.1f) + 0.4f,
               box_0_Rect.Top + (float)Math.Floor((box_0_Rect.Height() * 0.01899f + 0.2f)) + 0.3f,
                box_0_Rect.Left + (float)Math.Floor((box_0_Rect.Width() * 0.98101f)) + 0.5f,
                box_0_Rect.Top + (float)Math.Floor((box_0_Rect.Height() * 0.97929f + 0.3f)) + 0.2f);

            // box_0_Rect, derived from frame, is the reference square for the discs and the ring;
            // each edge is frame origin plus Floor(size * fraction + a) + b, which puts it at a
            // fixed sub-pixel offset. For a 300 by 300 frame at the origin it becomes (5.5, 2.9,
            // 295.3, 292.7). corner_Radius_3_Rect insets that box the same way, giving (10.9, 8.2,
            // 290.0, 287.1), and this path holds the oval inscribed in it.
            Path Corner_Radius_3_Path = new Path();
            // Direction does not matter for a single oval filled with the default winding rule;
            // its whole interior is painted.
            Corner_Radius_3_Path.AddOval(corner_Radius_3_Rect, Path.Direction.Cw);
            onOffPaint = new Paint();
            onOffPaint.SetStyle(Paint.Style.Fill);
            onOffPaint.Color = new Color(whiteColor);
            // White disc drawn first as the base layer, whatever the ShowLift flag says.
            canvas.DrawPath(Corner_Radius_3_Path, onOffPaint);

            // When the flag passed in is false the white disc stays visible; when true it is
            // covered by a yellow disc.
            if (backgroundVisible)
            {
                // Same fractions as corner_Radius_3_Rect, so for the 300 by 300 example this is
                // again (10.9, 8.2, 290.0, 287.1) and the yellow oval lands exactly on the white
                // one.
                RectF corner_Radius_4_Rect = new RectF(
                     box_0_Rect.Left + (float)Math.Floor((box_0_Rect.Width() * 0.01956f + 0.1f)) + 0.4f,
                    box_0_Rect.Top + (float)Math.Floor((box_0_Rect.Height() * 0.01899f + 0.2f)) + 0.3f,
                    box_0_Rect.Left + (float)Math.Floor((box_0_Rect.Width() * 0.98101f)) + 0.5f,
                    box_0_Rect.Top + (float)Math.Floor((box_0_Rect.Height() * 0.97929f + 0.3f)) + 0.2f);

                Path corner_Radius_4_Path = new Path();
                corner_Radius_4_Path.AddOval(corner_Radius_4_Rect, Path.Direction.Cw);
                onOffPaint = new Paint();
                onOffPaint.SetStyle(Paint.Style.Fill);
                onOffPaint.Color = new Color(yellowColor);
                // Painted straight over the white disc; the yellow is fully opaque, so none of the
                // white shows through.
                canvas.DrawPath(corner_Radius_4_Path, onOffPaint);
            }

            //// Power ON OFF
            canvas.SaveLayerAlpha(null, 255, SaveFlags.All);

            // The full-canvas layer saved just above with alpha 255 receives the ring and is
            // merged back by the Restore further down. power_ON_OFF_1_Rect spans box_0_Rect with
            // its far edges snapped by Floor(size - 0.3) + 0.8; for the 289.8 wide example box
            // that is 289 + 0.8 = 289.8 again.
            RectF power_ON_OFF_1_Rect = new RectF(box_0_Rect.Left, box_0_Rect.Top,
                box_0_Rect.Left + (float)Math.Floor((box_0_Rect.Width() - 0.3f)) + 0.8f,
                box_0_Rect.Top + (float)Math.Floor((box_0_Rect.Height() - 0.3f)) + 0.8f);

            // The ring is built from two ellipses in one path: an inner one spanning about 4% to
            // 96% of box_0_Rect on each axis, then an outer one touching the box edges.
            Path power_ON_OFF_1_Path = new Path();
            // The inner ellipse starts at its top center and runs clockwise on screen through
            // right, bottom and left in four cubic segments.
            power_ON_OFF_1_Path.MoveTo(box_0_Rect.Left + box_0_Rect.Width() * 0.5f, box_0_Rect.Top + box_0_Rect.Height() * 0.04028f);
            power_ON_OFF_1_Path.CubicTo(box_0_Rect.Left + box_0_Rect.Width() * 0.75432f, box_0_Rect.Top + box_0_Rect.Height() * 0.04028f,
                box_0_Rect.Left + box_0_Rect.Width() * 0.9603f, box_0_Rect.Top + box_0_Rect.Height() * 0.24626f,
                box_0_Rect.Left + box_0_Rect.Width() * 0.9603f, box_0_Rect.Top + box_0_Rect.Height() * 0.50058f);
            power_ON_OFF_1_Path.CubicTo(box_0_Rect.Left + box_0_Rect.Width() * 0.9603f, box_0_Rect.Top + box_0_Rect.Height() * 0.75489f,
                box_0_Rect.Left + box_0_Rect.Width() * 0.75432f, box_0_Rect.Top + box_0_Rect.Height() * 0.96087f,
                box_0_Rect.Left + box_0_Rect.Width() * 0.5f, box_0_Rect.Top + box_0_Rect.Height() * 0.96087f);
            power_ON_OFF_1_Path.CubicTo(box_0_Rect.Left + box_0_Rect.Width() * 0.24568f, box_0_Rect.Top + box_0_Rect.Height() * 0.96087f,
                box_0_Rect.Left + box_0_Rect.Width() * 0.0397f, box_0_Rect.Top + box_0_Rect.Height() * 0.75489f,
                box_0_Rect.Left + box_0_Rect.Width() * 0.0397f, box_0_Rect.Top + box_0_Rect.Height() * 0.50058f);
            power_ON_OFF_1_Path.CubicTo(box_0_Rect.Left + box_0_Rect.Width() * 0.0397f, box_0_Rect.Top + box_0_Rect.Height() * 0.24626f,
                box_0_Rect.Left + box_0_Rect.Width() * 0.24568f, box_0_Rect.Top + box_0_Rect.Height() * 0.04028f,
                box_0_Rect.Left + box_0_Rect.Width() * 0.5f, box_0_Rect.Top + box_0_Rect.Height() * 0.04028f);
            // Lands exactly on the start point, so the Close that follows adds no visible edge.
            power_ON_OFF_1_Path.LineTo(box_0_Rect.Left + box_0_Rect.Width() * 0.5f, box_0_Rect.Top + box_0_Rect.Height() * 0.04028f);
            power_ON_OFF_1_Path.Close();
            // The outer ellipse starts at the top of box_0_Rect and goes the other way round,
            // through left, bottom and right. The 0.2244 and 0.7756 control fractions are 0.5
            // minus and plus 0.2756, the usual four-segment Bezier constant for a circle (about
            // 0.5523 of the radius, here half the width).
            power_ON_OFF_1_Path.MoveTo(box_0_Rect.Left + box_0_Rect.Width() * 0.5f, box_0_Rect.Top);
            power_ON_OFF_1_Path.CubicTo(box_0_Rect.Left + box_0_Rect.Width() * 0.2244f, box_0_Rect.Top,
                box_0_Rect.Left, box_0_Rect.Top + box_0_Rect.Height() * 0.2244f,
                box_0_Rect.Left, box_0_Rect.Top + box_0_Rect.Height() * 0.5f);
            power_ON_OFF_1_Path.CubicTo(box_0_Rect.Left, box_0_Rect.Top + box_0_Rect.Height() * 0.7756f,
                box_0_Rect.Left + box_0_Rect.Width() * 0.2244f, box_0_Rect.Top + box_0_Rect.Height(),
                box_0_Rect.Left + box_0_Rect.Width() * 0.5f, box_0_Rect.Top + box_0_Rect.Height());
            power_ON_OFF_1_Path.CubicTo(box_0_Rect.Left + box_0_Rect.Width() * 0.7756f, box_0_Rect.Top + box_0_Rect.Height(),
                box_0_Rect.Left + box_0_Rect.Width(), box_0_Rect.Top + box_0_Rect.Height() * 0.7756f,
                box_0_Rect.Left + box_0_Rect.Width(), box_0_Rect.Top + box_0_Rect.Height() * 0.5f);
            power_ON_OFF_1_Path.CubicTo(box_0_Rect.Left + box_0_Rect.Width(), box_0_Rect.Top + box_0_Rect.Height() * 0.2244f,
                box_0_Rect.Left + box_0_Rect.Width() * 0.7756f, box_0_Rect.Top,
                box_0_Rect.Left + box_0_Rect.Width() * 0.5f, box_0_Rect.Top);
            power_ON_OFF_1_Path.LineTo(box_0_Rect.Left + box_0_Rect.Width() * 0.5f, box_0_Rect.Top);
            power_ON_OFF_1_Path.LineTo(box_0_Rect.Left + box_0_Rect.Width() * 0.5f, box_0_Rect.Top);
            power_ON_OFF_1_Path.Close();

            onOffPaint = new Paint();
            // Even-odd filling counts the area inside both ellipses as outside, so only the band
            // between them is painted black. The opposite directions of the two ellipses would
            // also cancel under the default winding rule, but even-odd makes the result
            // independent of direction.
            power_ON_OFF_1_Path.SetFillType(Path.FillType.EvenOdd);
            onOffPaint.SetStyle(Paint.Style.Fill);
            onOffPaint.Color = new Color(blackColor);
            // For the 300 by 300 example the black ring is about 11.5 pixels thick, 0.0397 of the
            // 289.8 box width on each side.
            canvas.DrawPath(power_ON_OFF_1_Path, onOffPaint);

            // Merges the layer opened before the ring back into the canvas. Each SaveLayerAlpha
            // here is paired with one Restore, so the save stack is back where OnDraw found it
            // when the method returns.
            canvas.Restore();
            //// Power ON OFF 1 Cleanup

            //// Power Button
            //// Power On
            RectF power_On_Rect = new RectF(frame.Left + (float)Math.Floor((frame.Width() * 0.24833f - 0.2f)) + 0.7f,
                frame.Top + (float)Math.Floor((frame.Height() * 0.14338f - 0.31f)) + 0.81f,
                frame.Left + (float)Math.Floor((frame.Width() * 0.75722f + 0.2f)) + 0.3f,
                frame.Top + (float)Math.Floor((frame.Height() * 0.77778f - 0.5f)) + 1f);

            // power_On_Rect, just above, is measured from frame rather than from box_0_Rect and
            // frames both gray shapes and the red figure. For a 300 by 300 frame it is (74.7,
            // 42.81, 227.3, 233.0), about 152.6 wide by 190.2 tall. power_On_Half_Rect shares its
            // top-left corner and snaps its far edges with Floor(size - 0.1) + 0.6 and Floor(size
            // + 0.31) + 0.19.
            RectF power_On_Half_Rect = new RectF(power_On_Rect.Left, power_On_Rect.Top, power_On_Rect.Left + (float)Math.Floor((power_On_Rect.Width() - 0.1f)) + 0.6f,
                power_On_Rect.Top + (float)Math.Floor((power_On_Rect.Height() + 0.31f)) + 0.19f);

            // Gray shape made of two closed subpaths filled with the default nonzero winding rule.
            Path power_On_Path = new Path();
            // Inner rounded rectangle, about 0.068 to 0.931 across and 0.253 to 0.946 down, traced
            // leftwards along the top, down the left side, right along the bottom and up the right
            // side.
            power_On_Path.MoveTo(power_On_Rect.Left + power_On_Rect.Width() * 0.49891f, power_On_Rect.Top + power_On_Rect.Height() * 0.25301f);
            power_On_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.0917f, power_On_Rect.Top + power_On_Rect.Height() * 0.25301f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.07205f, power_On_Rect.Top + power_On_Rect.Height() * 0.25301f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.06769f, power_On_Rect.Top + power_On_Rect.Height() * 0.25739f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.06769f, power_On_Rect.Top + power_On_Rect.Height() * 0.27315f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.06878f, power_On_Rect.Top + power_On_Rect.Height() * 0.4912f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.06878f, power_On_Rect.Top + power_On_Rect.Height() * 0.70838f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.06769f, power_On_Rect.Top + power_On_Rect.Height() * 0.92644f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.06769f, power_On_Rect.Top + power_On_Rect.Height() * 0.9422f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.07314f, power_On_Rect.Top + power_On_Rect.Height() * 0.94571f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.09279f, power_On_Rect.Top + power_On_Rect.Height() * 0.94571f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.36463f, power_On_Rect.Top + power_On_Rect.Height() * 0.94483f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.63537f, power_On_Rect.Top + power_On_Rect.Height() * 0.94483f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.90721f, power_On_Rect.Top + power_On_Rect.Height() * 0.94571f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.92686f, power_On_Rect.Top + power_On_Rect.Height() * 0.94571f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.93122f, power_On_Rect.Top + power_On_Rect.Height() * 0.94133f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.93122f, power_On_Rect.Top + power_On_Rect.Height() * 0.92556f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.93013f, power_On_Rect.Top + power_On_Rect.Height() * 0.70751f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.93013f, power_On_Rect.Top + power_On_Rect.Height() * 0.49033f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.93122f, power_On_Rect.Top + power_On_Rect.Height() * 0.27227f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.93122f, power_On_Rect.Top + power_On_Rect.Height() * 0.25651f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.92576f, power_On_Rect.Top + power_On_Rect.Height() * 0.25301f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.90611f, power_On_Rect.Top + power_On_Rect.Height() * 0.25301f);
            power_On_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.49891f, power_On_Rect.Top + power_On_Rect.Height() * 0.25301f);
            // Ends the inner contour; the LineTo just before returns to its start point, so the
            // closing segment has zero length.
            power_On_Path.Close();
            // The outer outline runs the opposite way from the inner rectangle: right along the
            // top, down the right edge, left along the bottom, up the left edge. Under nonzero
            // winding the inner rectangle gets a net winding of zero and stays unpainted, leaving
            // a gray frame around an open window.
            power_On_Path.MoveTo(power_On_Rect.Left + power_On_Rect.Width() * 0.29039f, power_On_Rect.Top + power_On_Rect.Height() * 0.19784f);
            power_On_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.66594f, power_On_Rect.Top + power_On_Rect.Height() * 0.19784f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.68013f, power_On_Rect.Top + power_On_Rect.Height() * 0.19784f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.6845f, power_On_Rect.Top + power_On_Rect.Height() * 0.19521f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.68341f, power_On_Rect.Top + power_On_Rect.Height() * 0.18383f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.68231f, power_On_Rect.Top + power_On_Rect.Height() * 0.15755f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.68341f, power_On_Rect.Top + power_On_Rect.Height() * 0.13041f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.68341f, power_On_Rect.Top + power_On_Rect.Height() * 0.10063f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.6714f, power_On_Rect.Top + power_On_Rect.Height() * 0.10939f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.66485f, power_On_Rect.Top + power_On_Rect.Height() * 0.11552f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.65611f, power_On_Rect.Top + power_On_Rect.Height() * 0.1234f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.64738f, power_On_Rect.Top + power_On_Rect.Height() * 0.13128f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.63755f, power_On_Rect.Top + power_On_Rect.Height() * 0.13829f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.62664f, power_On_Rect.Top + power_On_Rect.Height() * 0.14529f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.61245f, power_On_Rect.Top + power_On_Rect.Height() * 0.13303f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.59607f, power_On_Rect.Top + power_On_Rect.Height() * 0.1199f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.5786f, power_On_Rect.Top + power_On_Rect.Height() * 0.10501f);
            // Between about 0.58 and 0.85 of the width the outline rises almost to the top of
            // power_On_Rect (fraction 0.0043) and drops back to 0.145, forming a raised part above
            // the frame's upper edge.
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.62009f, power_On_Rect.Top + power_On_Rect.Height() * 0.07173f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.66266f, power_On_Rect.Top + power_On_Rect.Height() * 0.03846f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.70524f, power_On_Rect.Top + power_On_Rect.Height() * 0.0043f);
            // A control point fraction of -0.00358 places it just above power_On_Rect, so the
            // curve can reach a fraction of a pixel outside that rectangle.
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.71507f, power_On_Rect.Top + power_On_Rect.Height() * -0.00358f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.71943f, power_On_Rect.Top + power_On_Rect.Height() * 0.0008f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.72598f, power_On_Rect.Top + power_On_Rect.Height() * 0.00605f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.76747f, power_On_Rect.Top + power_On_Rect.Height() * 0.03933f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.80895f, power_On_Rect.Top + power_On_Rect.Height() * 0.07261f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.85153f, power_On_Rect.Top + power_On_Rect.Height() * 0.10589f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.83406f, power_On_Rect.Top + power_On_Rect.Height() * 0.11902f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.81769f, power_On_Rect.Top + power_On_Rect.Height() * 0.13128f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.80131f, power_On_Rect.Top + power_On_Rect.Height() * 0.14529f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.78275f, power_On_Rect.Top + power_On_Rect.Height() * 0.12953f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.76638f, power_On_Rect.Top + power_On_Rect.Height() * 0.1164f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.74672f, power_On_Rect.Top + power_On_Rect.Height() * 0.10151f);
            power_On_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.74672f, power_On_Rect.Top + power_On_Rect.Height() * 0.1882f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.74672f, power_On_Rect.Top + power_On_Rect.Height() * 0.20222f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.75873f, power_On_Rect.Top + power_On_Rect.Height() * 0.19696f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.76747f, power_On_Rect.Top + power_On_Rect.Height() * 0.19784f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.83734f, power_On_Rect.Top + power_On_Rect.Height() * 0.19784f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.90721f, power_On_Rect.Top + power_On_Rect.Height() * 0.19871f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.97817f, power_On_Rect.Top + power_On_Rect.Height() * 0.19784f);
            // Width() without a factor is the right edge of power_On_Rect; the frame's right side
            // and bottom run along the rectangle's edges.
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.99454f, power_On_Rect.Top + power_On_Rect.Height() * 0.19784f,
                power_On_Rect.Left + power_On_Rect.Width(), power_On_Rect.Top + power_On_Rect.Height() * 0.20046f,
                power_On_Rect.Left + power_On_Rect.Width(), power_On_Rect.Top + power_On_Rect.Height() * 0.21535f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.99891f, power_On_Rect.Top + power_On_Rect.Height() * 0.47106f,
                power_On_Rect.Left + power_On_Rect.Width(), power_On_Rect.Top + power_On_Rect.Height() * 0.72677f,
                power_On_Rect.Left + power_On_Rect.Width(), power_On_Rect.Top + power_On_Rect.Height() * 0.98249f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width(), power_On_Rect.Top + power_On_Rect.Height() * 0.9965f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.99563f, power_On_Rect.Top + power_On_Rect.Height() * 1f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.97817f, power_On_Rect.Top + power_On_Rect.Height() * 1f);
            // Straight bottom edge from the right corner curve to the left one, at the full height
            // of power_On_Rect.
            power_On_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.02183f, power_On_Rect.Top + power_On_Rect.Height() * 1f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.00437f, power_On_Rect.Top + power_On_Rect.Height() * 1f,
                power_On_Rect.Left, power_On_Rect.Top + power_On_Rect.Height() * 0.99562f,
                power_On_Rect.Left, power_On_Rect.Top + power_On_Rect.Height() * 0.98249f);
            power_On_Path.LineTo(power_On_Rect.Left, power_On_Rect.Top + power_On_Rect.Height() * 0.21535f);
            power_On_Path.CubicTo(power_On_Rect.Left, power_On_Rect.Top + power_On_Rect.Height() * 0.20046f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.00655f, power_On_Rect.Top + power_On_Rect.Height() * 0.19871f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.02293f, power_On_Rect.Top + power_On_Rect.Height() * 0.19871f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.09607f, power_On_Rect.Top + power_On_Rect.Height() * 0.19959f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.16812f, power_On_Rect.Top + power_On_Rect.Height() * 0.19871f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.24127f, power_On_Rect.Top + power_On_Rect.Height() * 0.19871f);
            power_On_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.27293f, power_On_Rect.Top + power_On_Rect.Height() * 0.19871f);
            // Between about 0.15 and 0.42 of the width a second raised part climbs from the 0.199
            // line to near the top (0.0008) and comes back down to the outline's start point.
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.23253f, power_On_Rect.Top + power_On_Rect.Height() * 0.16719f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.19869f, power_On_Rect.Top + power_On_Rect.Height() * 0.13829f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.16266f, power_On_Rect.Top + power_On_Rect.Height() * 0.11114f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.14629f, power_On_Rect.Top + power_On_Rect.Height() * 0.09888f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.14629f, power_On_Rect.Top + power_On_Rect.Height() * 0.09187f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.16266f, power_On_Rect.Top + power_On_Rect.Height() * 0.07961f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.19541f, power_On_Rect.Top + power_On_Rect.Height() * 0.05422f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.19214f, power_On_Rect.Top + power_On_Rect.Height() * 0.05772f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.22817f, power_On_Rect.Top + power_On_Rect.Height() * 0.08574f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.23472f, power_On_Rect.Top + power_On_Rect.Height() * 0.091f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.23908f, power_On_Rect.Top + power_On_Rect.Height() * 0.09363f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.24891f, power_On_Rect.Top + power_On_Rect.Height() * 0.10151f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.24891f, power_On_Rect.Top + power_On_Rect.Height() * 0.07261f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.25f, power_On_Rect.Top + power_On_Rect.Height() * 0.04546f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.24891f, power_On_Rect.Top + power_On_Rect.Height() * 0.01919f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.24891f, power_On_Rect.Top + power_On_Rect.Height() * 0.00693f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.25109f, power_On_Rect.Top + power_On_Rect.Height() * 0.0008f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.26965f, power_On_Rect.Top + power_On_Rect.Height() * 0.0008f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.31769f, power_On_Rect.Top + power_On_Rect.Height() * 0.00168f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.31769f, power_On_Rect.Top + power_On_Rect.Height() * 0.0008f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.31769f, power_On_Rect.Top + power_On_Rect.Height() * 0.03933f);
            power_On_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.31769f, power_On_Rect.Top + power_On_Rect.Height() * 0.09801f);
            power_On_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.31769f, power_On_Rect.Top + power_On_Rect.Height() * 0.10326f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.33188f, power_On_Rect.Top + power_On_Rect.Height() * 0.091f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.34607f, power_On_Rect.Top + power_On_Rect.Height() * 0.07786f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.35917f, power_On_Rect.Top + power_On_Rect.Height() * 0.06648f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.36681f, power_On_Rect.Top + power_On_Rect.Height() * 0.05947f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.37227f, power_On_Rect.Top + power_On_Rect.Height() * 0.06035f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.37991f, power_On_Rect.Top + power_On_Rect.Height() * 0.06648f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.4214f, power_On_Rect.Top + power_On_Rect.Height() * 0.09625f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.42249f, power_On_Rect.Top + power_On_Rect.Height() * 0.09625f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.3821f, power_On_Rect.Top + power_On_Rect.Height() * 0.12778f);
            power_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.35153f, power_On_Rect.Top + power_On_Rect.Height() * 0.14967f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.32314f, power_On_Rect.Top + power_On_Rect.Height() * 0.17157f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.29039f, power_On_Rect.Top + power_On_Rect.Height() * 0.19784f);
            // Returns to (0.29039, 0.19784), where the outer outline began.
            power_On_Path.Close();

            onOffPaint = new Paint();
            onOffPaint.SetStyle(Paint.Style.Fill);
            onOffPaint.Color = new Color(grayColor);
            // The gray frame is drawn straight onto the canvas, with no layer around it.
            canvas.DrawPath(power_On_Path, onOffPaint);

            //// Power Off
            RectF power_Off_Rect = new RectF(power_On_Rect.Left + (float)Math.Floor((power_On_Rect.Width() * 0.3559f - 0.1f)) + 0.6f,
                power_On_Rect.Top + (float)Math.Floor((power_On_Rect.Height() * 0.29066f + 0.31f)) + 0.19f,
                power_On_Rect.Left + (float)Math.Floor((power_On_Rect.Width() * 0.64045f - 0.17f)) + 0.67f,
                power_On_Rect.Top + (float)Math.Floor((power_On_Rect.Height() * 0.91035f - 0.45f)) + 0.95f);

            // Second gray shape, in power_On_Rect coordinates, also two subpaths under the default
            // winding rule. power_Off_Rect, computed just above, snaps about 0.356 to 0.640 across
            // and 0.291 to 0.910 down of power_On_Rect in the same Floor style.
            Path power_Off_Path = new Path();
            // The first subpath is a closed outline spanning roughly 0.356 to 0.642 across and
            // 0.414 to 0.912 down of power_On_Rect.
            power_Off_Path.MoveTo(power_On_Rect.Left + power_On_Rect.Width() * 0.48253f, power_On_Rect.Top + power_On_Rect.Height() * 0.78895f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.48253f, power_On_Rect.Top + power_On_Rect.Height() * 0.82048f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.48144f, power_On_Rect.Top + power_On_Rect.Height() * 0.852f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.48253f, power_On_Rect.Top + power_On_Rect.Height() * 0.88353f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.48362f, power_On_Rect.Top + power_On_Rect.Height() * 0.90017f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.47162f, power_On_Rect.Top + power_On_Rect.Height() * 0.90717f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.45633f, power_On_Rect.Top + power_On_Rect.Height() * 0.9098f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.43996f, power_On_Rect.Top + power_On_Rect.Height() * 0.91243f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.42686f, power_On_Rect.Top + power_On_Rect.Height() * 0.90542f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.41921f, power_On_Rect.Top + power_On_Rect.Height() * 0.89229f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.41485f, power_On_Rect.Top + power_On_Rect.Height() * 0.88353f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.41376f, power_On_Rect.Top + power_On_Rect.Height() * 0.87477f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.41376f, power_On_Rect.Top + power_On_Rect.Height() * 0.86601f);
            power_Off_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.41376f, power_On_Rect.Top + power_On_Rect.Height() * 0.69087f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.41376f, power_On_Rect.Top + power_On_Rect.Height() * 0.68211f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.41485f, power_On_Rect.Top + power_On_Rect.Height() * 0.67511f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.39738f, power_On_Rect.Top + power_On_Rect.Height() * 0.67336f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.37227f, power_On_Rect.Top + power_On_Rect.Height() * 0.67073f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.3559f, power_On_Rect.Top + power_On_Rect.Height() * 0.64883f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.3559f, power_On_Rect.Top + power_On_Rect.Height() * 0.62694f);
            power_Off_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.3559f, power_On_Rect.Top + power_On_Rect.Height() * 0.4877f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.3559f, power_On_Rect.Top + power_On_Rect.Height() * 0.4518f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.3941f, power_On_Rect.Top + power_On_Rect.Height() * 0.41852f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.43886f, power_On_Rect.Top + power_On_Rect.Height() * 0.41764f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.47817f, power_On_Rect.Top + power_On_Rect.Height() * 0.41677f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.51856f, power_On_Rect.Top + power_On_Rect.Height() * 0.41414f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.55677f, power_On_Rect.Top + power_On_Rect.Height() * 0.41852f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.6048f, power_On_Rect.Top + power_On_Rect.Height() * 0.42377f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.63537f, power_On_Rect.Top + power_On_Rect.Height() * 0.44654f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.63865f, power_On_Rect.Top + power_On_Rect.Height() * 0.48858f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.64192f, power_On_Rect.Top + power_On_Rect.Height() * 0.53412f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.63974f, power_On_Rect.Top + power_On_Rect.Height() * 0.57965f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.63974f, power_On_Rect.Top + power_On_Rect.Height() * 0.62519f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.63865f, power_On_Rect.Top + power_On_Rect.Height() * 0.65146f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.62009f, power_On_Rect.Top + power_On_Rect.Height() * 0.67073f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.58843f, power_On_Rect.Top + power_On_Rect.Height() * 0.67336f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.57205f, power_On_Rect.Top + power_On_Rect.Height() * 0.67511f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.57642f, power_On_Rect.Top + power_On_Rect.Height() * 0.68299f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.57642f, power_On_Rect.Top + power_On_Rect.Height() * 0.68999f);
            power_Off_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.57642f, power_On_Rect.Top + power_On_Rect.Height() * 0.8774f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.57642f, power_On_Rect.Top + power_On_Rect.Height() * 0.88878f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.57533f, power_On_Rect.Top + power_On_Rect.Height() * 0.89929f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.56004f, power_On_Rect.Top + power_On_Rect.Height() * 0.90542f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.54585f, power_On_Rect.Top + power_On_Rect.Height() * 0.91155f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.53275f, power_On_Rect.Top + power_On_Rect.Height() * 0.90805f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.51965f, power_On_Rect.Top + power_On_Rect.Height() * 0.90192f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.50764f, power_On_Rect.Top + power_On_Rect.Height() * 0.89579f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.50764f, power_On_Rect.Top + power_On_Rect.Height() * 0.88616f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.50764f, power_On_Rect.Top + power_On_Rect.Height() * 0.87652f);
            power_Off_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.50764f, power_On_Rect.Top + power_On_Rect.Height() * 0.69087f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.50764f, power_On_Rect.Top + power_On_Rect.Height() * 0.68386f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.5131f, power_On_Rect.Top + power_On_Rect.Height() * 0.67336f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.49454f, power_On_Rect.Top + power_On_Rect.Height() * 0.67336f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.47598f, power_On_Rect.Top + power_On_Rect.Height() * 0.67336f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.48144f, power_On_Rect.Top + power_On_Rect.Height() * 0.68386f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.48144f, power_On_Rect.Top + power_On_Rect.Height() * 0.69087f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.48253f, power_On_Rect.Top + power_On_Rect.Height() * 0.72415f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.48253f, power_On_Rect.Top + power_On_Rect.Height() * 0.75655f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.48253f, power_On_Rect.Top + power_On_Rect.Height() * 0.78895f);
            // Closes the lower shape; its last curve already ends at the start point.
            power_Off_Path.Close();
            // A separate closed curve of four cubic segments around the point near (0.496, 0.344),
            // about 0.13 wide and 0.11 tall. It ends above 0.398, clear of the lower shape that
            // starts near 0.414, so the winding rule paints both fully.
            power_Off_Path.MoveTo(power_On_Rect.Left + power_On_Rect.Width() * 0.56114f, power_On_Rect.Top + power_On_Rect.Height() * 0.34496f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.56114f, power_On_Rect.Top + power_On_Rect.Height() * 0.37386f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.53493f, power_On_Rect.Top + power_On_Rect.Height() * 0.39575f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.49891f, power_On_Rect.Top + power_On_Rect.Height() * 0.39663f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.45961f, power_On_Rect.Top + power_On_Rect.Height() * 0.3975f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.43341f, power_On_Rect.Top + power_On_Rect.Height() * 0.37561f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.43013f, power_On_Rect.Top + power_On_Rect.Height() * 0.34671f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.42686f, power_On_Rect.Top + power_On_Rect.Height() * 0.31956f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.4607f, power_On_Rect.Top + power_On_Rect.Height() * 0.29154f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.49454f, power_On_Rect.Top + power_On_Rect.Height() * 0.29066f);
            power_Off_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.53057f, power_On_Rect.Top + power_On_Rect.Height() * 0.29066f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.56114f, power_On_Rect.Top + power_On_Rect.Height() * 0.31518f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.56114f, power_On_Rect.Top + power_On_Rect.Height() * 0.34496f);
            power_Off_Path.Close();

            onOffPaint = new Paint();
            onOffPaint.SetStyle(Paint.Style.Fill);
            onOffPaint.Color = new Color(grayColor);
            // Both parts of this shape lie inside the frame's open window, between 0.068 and 0.931
            // across and 0.253 and 0.946 down, so they sit in the window and not on the frame.
            canvas.DrawPath(power_Off_Path, onOffPaint);

            //// Red Button
            //// Red On
            canvas.SaveLayerAlpha(null, 255, SaveFlags.All);

            // A second full-canvas layer, opened just above, holds the red figure and is merged
            // back by the final Restore. red_On_Rect snaps the figure's extent, 0.12516 to 0.86392
            // across and 0.29211 to 0.88471 down of power_On_Rect, in the same Floor style as the
            // other rectangles.
            RectF red_On_Rect = new RectF(power_On_Rect.Left + (float)Math.Floor(power_On_Rect.Width() * 0.12516f + 0.04f) + 0.46f,
                power_On_Rect.Top + (float)Math.Floor((power_On_Rect.Height() * 0.29211f + 0.14f)) + 0.36f,
                power_On_Rect.Left + (float)Math.Floor((power_On_Rect.Width() * 0.86392f + 0.36f)) + 0.14f,
                power_On_Rect.Top + (float)Math.Floor((power_On_Rect.Height() * 0.88471f + 0.47f)) + 0.03f);

            // Red X-shaped figure, symmetric about the vertical line at 0.49454 of the width. Its
            // four arms run from the center region at (0.49454, 0.58841) out to the corners of
            // red_On_Rect's extent, and each arm end is cut off by a straight LineTo.
            Path red_On_Path = new Path();
            // The start point lies a hair away from the neighbouring arm point; the LineTo just
            // before Close brings the path back to exactly this start.
            red_On_Path.MoveTo(power_On_Rect.Left + power_On_Rect.Width() * 0.74506f, power_On_Rect.Top + power_On_Rect.Height() * 0.29213f);
            red_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.74504f, power_On_Rect.Top + power_On_Rect.Height() * 0.29211f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.86392f, power_On_Rect.Top + power_On_Rect.Height() * 0.38747f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.86392f, power_On_Rect.Top + power_On_Rect.Height() * 0.38747f);
            red_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.86392f, power_On_Rect.Top + power_On_Rect.Height() * 0.38747f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.74624f, power_On_Rect.Top + power_On_Rect.Height() * 0.48187f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.61342f, power_On_Rect.Top + power_On_Rect.Height() * 0.58841f);
            red_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.74624f, power_On_Rect.Top + power_On_Rect.Height() * 0.69495f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.86392f, power_On_Rect.Top + power_On_Rect.Height() * 0.78935f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.86392f, power_On_Rect.Top + power_On_Rect.Height() * 0.78935f);
            red_On_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.74504f, power_On_Rect.Top + power_On_Rect.Height() * 0.88471f);
            red_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.74504f, power_On_Rect.Top + power_On_Rect.Height() * 0.88471f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.62736f, power_On_Rect.Top + power_On_Rect.Height() * 0.79031f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.49454f, power_On_Rect.Top + power_On_Rect.Height() * 0.68377f);
            red_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.36173f, power_On_Rect.Top + power_On_Rect.Height() * 0.79031f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.24404f, power_On_Rect.Top + power_On_Rect.Height() * 0.88471f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.24404f, power_On_Rect.Top + power_On_Rect.Height() * 0.88471f);
            red_On_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.12516f, power_On_Rect.Top + power_On_Rect.Height() * 0.78935f);
            red_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.12516f, power_On_Rect.Top + power_On_Rect.Height() * 0.78935f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.24285f, power_On_Rect.Top + power_On_Rect.Height() * 0.69495f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.37566f, power_On_Rect.Top + power_On_Rect.Height() * 0.58841f);
            red_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.24285f, power_On_Rect.Top + power_On_Rect.Height() * 0.48187f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.12516f, power_On_Rect.Top + power_On_Rect.Height() * 0.38747f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.12516f, power_On_Rect.Top + power_On_Rect.Height() * 0.38747f);
            red_On_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.24404f, power_On_Rect.Top + power_On_Rect.Height() * 0.29211f);
            red_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.24404f, power_On_Rect.Top + power_On_Rect.Height() * 0.29211f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.36173f, power_On_Rect.Top + power_On_Rect.Height() * 0.38651f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.49454f, power_On_Rect.Top + power_On_Rect.Height() * 0.49305f);
            red_On_Path.CubicTo(power_On_Rect.Left + power_On_Rect.Width() * 0.62736f, power_On_Rect.Top + power_On_Rect.Height() * 0.38651f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.74504f, power_On_Rect.Top + power_On_Rect.Height() * 0.29211f,
                power_On_Rect.Left + power_On_Rect.Width() * 0.74504f, power_On_Rect.Top + power_On_Rect.Height() * 0.29211f);
            red_On_Path.LineTo(power_On_Rect.Left + power_On_Rect.Width() * 0.74506f, power_On_Rect.Top + power_On_Rect.Height() * 0.29213f);
            red_On_Path.Close();

            onOffPaint = new Paint();
            onOffPaint.SetStyle(Paint.Style.Fill);
            onOffPaint.Color = new Color(redColor);
            // Red is painted last, so it covers the gray inner shape wherever the two overlap.
            canvas.DrawPath(red_On_Path, onOffPaint);

            // Merges the red layer back and leaves the canvas save stack as OnDraw received it.
            canvas.Restore();
            //// Red On Cleanup
        }

        /// <summary>
        /// Computes where a rectangle of rect's size lands inside target for the given behavior,
        /// centered on target's center except for Stretch. Example with rect 100 by 50 and target
        /// (0, 0, 200, 200): AspectFit gives (0, 50, 200, 150), AspectFill gives (-100, 0, 300,
        /// 200), Center gives (50, 75, 150, 125). Neither argument is changed; a new RectF is
        /// returned except in the early-return cases.
        /// </summary>
        public static RectF resizingBehaviorApply(ResizingBehavior behavior, RectF rect, RectF target)
        {
            // When rect already equals target the same rect instance comes back with no scaling. A
            // null target also returns rect: RectF.Equals with a null argument is false, so the
            // null test is reached.
            if(rect.Equals(target) || target == null)
            {
                return rect;
            }

            // Stretch ignores the aspect ratio and hands back the target object itself, so the
            // caller receives that same instance.
            if (behavior == ResizingBehavior.Stretch)
            {
                return target;
            }

            // Per-axis scale factors from rect to target; Abs keeps them positive even for
            // rectangles with inverted edges. For 100 by 50 into 200 by 200 they are 2 and 4. A
            // zero-width or zero-height rect makes the float division yield infinity or NaN rather
            // than throw.
            PointF scales = new PointF();
            scales.X = Math.Abs(target.Width() / rect.Width());
            scales.Y = Math.Abs(target.Height() / rect.Height());

            // Stays 0 for any value outside the three cases below, which collapses the result to a
            // zero-size rectangle at target's center.
            float scale = 0;

            switch (behavior)
            {
                // AspectFit uses the smaller factor so all of rect fits inside target: 2 in the
                // example, giving 200 by 100.
                case ResizingBehavior.AspectFit:
                    scale = Math.Min(scales.X, scales.Y);
                    break;
                // AspectFill uses the larger factor so target is covered completely and the excess
                // overflows it: 4 in the example, giving 400 by 200.
                case ResizingBehavior.AspectFill:
                    scale = Math.Max(scales.X, scales.Y);
                    break;
                // Center keeps the original size, so the result may be larger or smaller than
                // target.
                case ResizingBehavior.Center:
                    scale = 1f;
                    break;
            }

            // Scaled size of rect; Abs again keeps both components non-negative.
            PointF size = new PointF(Math.Abs(rect.Width() * scale), Math.Abs(rect.Height() * scale));
            // Starts as a zero-size rectangle at target's center point.
            RectF result = new RectF(target.CenterX(), target.CenterY(), target.CenterX(), target.CenterY());
            // Negative insets grow the rectangle by half the size on every side, which centers it:
            // for the AspectFit example the center (100, 100) widens by 100 and 50 to (0, 50, 200,
            // 150).
            result.Inset(-size.X / 2, -size.Y / 2);

            return result;
        }

        /// <summary>
        /// Choices for resizingBehaviorApply; the explicit values 0 to 3 fix each member's numeric
        /// value.
        /// </summary>
        public enum ResizingBehavior
        {
            /// <summary>
            /// Scales uniformly until the source fits inside the target on both axes.
            /// </summary>
            AspectFit = 0,
            /// <summary>
            /// Scales uniformly until the target is fully covered, overflowing on one axis when the
            /// aspect ratios differ.
            /// </summary>
            AspectFill = 1,
            /// <summary>
            /// Returns the target rectangle itself, distorting the aspect ratio as needed.
            /// </summary>
            Stretch = 2,
            /// <summary>
            /// Keeps the source size and only moves it to the target's center.
            /// </summary>
            Center = 3,
        }
    }

}
