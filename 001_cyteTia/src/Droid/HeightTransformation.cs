/*
 * A Picasso transformation that scales an image to a fixed height and keeps its aspect ratio, so a
 * 400x200 source at height 100 becomes 200x100. Key includes the height, so Picasso caches each
 * height separately.
 */
using System;
using Android.Graphics;
using Square.Picasso;
using Microsoft.AppCenter.Crashes;

namespace cyteTia.Droid {
    public class HeightTransformation : Java.Lang.Object, ITransformation {
        public HeightTransformation(int newHeight) {
            height = newHeight;
        }

        int height;

        public Bitmap Transform(Bitmap source) {
            try {
                int targetWidth = (height * source.Width) / source.Height;
                Bitmap result = Bitmap.CreateScaledBitmap(source, targetWidth, height, true);
                // Picasso needs the source recycled when a new bitmap is returned. On any failure,
                // such as a zero-height source, the source is returned unchanged.
                if (result != source) {
                    source.Recycle();
                }

                return result;
            } catch (Exception) {

            }
            return source;

        }

        public string Key {
            get { return "height(" + height + ")"; }
        }
    }
}
