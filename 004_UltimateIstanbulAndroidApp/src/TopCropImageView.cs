/*
 * An ImageView that scales its image to cover the whole view while keeping the aspect ratio,
 * anchored at the top-left, so any overflow is cropped from the right or the bottom.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace UltimateIstanbul.AndroidApp
{
    public class TopCropImageView : ImageView
    {
        public TopCropImageView(Context context)
            : base(context)
        {
            // The Matrix scale type makes the view draw through ImageMatrix, which SetFrame sets.
            SetScaleType(ScaleType.Matrix);
        }

        public TopCropImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            SetScaleType(ScaleType.Matrix);
        }

        protected override bool SetFrame(int l, int t, int r, int b)
        {
            if (Drawable == null)
            {
                return false;
            }

            Matrix matrix = ImageMatrix;
            float scale;
            // Sized from the new frame; Width and Height still hold the old one here.
            int viewWidth = r - l - PaddingLeft - PaddingRight;
            int viewHeight = b - t - PaddingTop - PaddingBottom;
            int drawableWidth = Drawable.IntrinsicWidth;
            int drawableHeight = Drawable.IntrinsicHeight;

            // Cross-multiplying compares aspect ratios without division. A 400x200 image in a
            // 300x300 view gives 120000 > 60000, so the scale is 300/200 = 1.5 and the 600-pixel
            // width is cropped on the right. A 200x400 image takes the other branch, also at 1.5,
            // and loses 300 pixels off the bottom.
            if (drawableWidth * viewHeight > drawableHeight * viewWidth)
            {
                scale = (float)viewHeight / (float)drawableHeight;
            }
            else
            {
                scale = (float)viewWidth / (float)drawableWidth;
            }

            // The matrix only scales and does not translate, so the image's top-left stays at the
            // top-left of the content area.
            matrix.SetScale(scale, scale);
            ImageMatrix = matrix;
            return base.SetFrame(l, t, r, b);
        }
    }
}
