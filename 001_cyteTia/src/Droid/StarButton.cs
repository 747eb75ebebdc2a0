/*
 * A Button subclass that draws a five-pointed star over its normal content. The star is filled
 * yellow when the view's Selected flag is set, grey otherwise, and outlined in white. The shape is
 * rebuilt from the canvas clip bounds on every draw, so it scales with the view's size. Setting
 * Selected on the view brings a redraw with the other colour.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Graphics;
using Android.Views;

namespace cyteTia.Droid
{
	public class StarButton : Button
	{
		private Context mContext;
		/// <summary>
		/// All three constructors run init, so the context is stored whether the view is created in
		/// code or inflated from XML.
		/// </summary>
		public StarButton(Context context) : base(context)
		{
			init(context);
		}

		public StarButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			init(context);
		}

		public StarButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			init(context);
		}

		private void init(Context ctx)
		{
			mContext = ctx;
		}

		protected override void OnDraw(Canvas canvas)
		{
			// The base button is drawn first so that the star is painted on top of its background
			// and text.
			base.OnDraw(canvas);
			DrawStar(canvas, new RectF(canvas.ClipBounds), Selected);
		}

		public override bool OnTouchEvent(MotionEvent e)
		{			
			return base.OnTouchEvent(e);
		}

		public override bool CallOnClick()
		{			
			return base.CallOnClick();
		}

		/// <summary>
		/// Both colours are opaque: the fill is RGB 251,207,32 when selected, or 198,198,198 when
		/// not, and the outline is white.
		/// </summary>
		private void DrawStar(Canvas canvas, RectF frame, bool selected)
		{			
			Paint paint;
			int strokeColor = Color.Argb(255, 0xff, 0xff, 0xff);
			int fillColor= Color.Argb(255, 251, 207, 32);
			if (!selected)
			{
				fillColor = Color.Argb(255,198,198,198);
			}

			// The star's box is inset from the frame, about 5% on each side and about 7.6% from
			// the top. Its bottom reaches just past the frame. For a 100x100 frame at 0,0, the box
			// is left 5.1, top 7.6, right 94.9 and bottom 101.4, using floor plus a fraction on
			// each edge.
			RectF rectF_1 = new RectF(
			                           frame.Left + (float)Math.Floor(frame.Width() * 0.05f + 0.4f) + 0.1f,
			                           frame.Top + (float)Math.Floor(frame.Height() * 0.07602f - 0.1f) + 0.6f,
			                           frame.Left + (float)Math.Floor(frame.Width() * 0.95f - 0.4f) + 0.9f,
			                           frame.Top + (float)Math.Floor(frame.Height() * 1.01887f + 0.1f) + 0.4f);
			RectF rectF_2 = new RectF(rectF_1.Left, rectF_1.Top, rectF_1.Left + (float)Math.Floor(rectF_1.Width() - 0.3f) + 0.8f, rectF_1.Top + (float)Math.Floor(rectF_1.Height() - 0.3f) + 0.8f);
			// Ten vertices run clockwise from the top centre, alternating outer points and inner
			// corners, each given as a fraction of the box's width and height, and return to the
			// top.
			Path polygonPath = new Path();
			polygonPath.MoveTo(rectF_1.Left + rectF_1.Width() * 0.5f, rectF_1.Top);
			polygonPath.LineTo(rectF_1.Left + rectF_1.Width() * 0.61281f, rectF_1.Top + rectF_1.Height() * 0.34473f);
			polygonPath.LineTo(rectF_1.Left + rectF_1.Width() * 0.97553f, rectF_1.Top + rectF_1.Height() * 0.34549f);
			polygonPath.LineTo(rectF_1.Left + rectF_1.Width() * 0.68253f, rectF_1.Top + rectF_1.Height() * 0.55931f);
			polygonPath.LineTo(rectF_1.Left + rectF_1.Width() * 0.79389f, rectF_1.Top + rectF_1.Height() * 0.90451f);
			polygonPath.LineTo(rectF_1.Left + rectF_1.Width() * 0.5f, rectF_1.Top + rectF_1.Height() * 0.69192f);
			polygonPath.LineTo(rectF_1.Left + rectF_1.Width() * 0.20611f, rectF_1.Top + rectF_1.Height() * 0.90451f);
			polygonPath.LineTo(rectF_1.Left + rectF_1.Width() * 0.31747f, rectF_1.Top + rectF_1.Height() * 0.55931f);
			polygonPath.LineTo(rectF_1.Left + rectF_1.Width() * 0.02447f, rectF_1.Top + rectF_1.Height() * 0.34549f);
			polygonPath.LineTo(rectF_1.Left + rectF_1.Width() * 0.38719f, rectF_1.Top + rectF_1.Height() * 0.34473f);
			polygonPath.LineTo(rectF_1.Left + rectF_1.Width() * 0.5f, rectF_1.Top);
			polygonPath.Close();

			// The fill is drawn before the outline, so the 1 px white stroke with round joins
			// stays visible on top.
			paint = new Paint();
			paint.SetStyle(Paint.Style.Fill);
			paint.Color = new Color(fillColor);
			canvas.DrawPath(polygonPath, paint);

			paint = new Paint();
			paint.StrokeWidth = 1;
			paint.StrokeJoin = Paint.Join.Round;
			paint.StrokeMiter = 10;
			canvas.Save();
			paint.SetStyle(Paint.Style.Stroke);
			paint.Color = new Color(strokeColor);
			canvas.DrawPath(polygonPath, paint);
			canvas.Restore();
		}
	}
}
