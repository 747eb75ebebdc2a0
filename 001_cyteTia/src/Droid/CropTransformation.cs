using System;
using Android.Graphics;
using Square.Picasso;

namespace cyteTia.Droid {
    /// <summary>
    /// Picasso transformation that cuts the middle of an image to a 16:9 banner, keeping its
    /// full width when it is taller than that and its full height when it is wider.
    /// </summary>
    public class CropTransformation : Java.Lang.Object, ITransformation {

        public Bitmap Transform(Bitmap source) {
            int width = source.Width;
            int height = width * 9 / 16;
            if (height > source.Height) {
                height = source.Height;
                width = height * 16 / 9;
            }
            if (width == source.Width && height == source.Height) {
                return source;
            }
            Bitmap result = Bitmap.CreateBitmap(source, (source.Width - width) / 2, (source.Height - height) / 2, width, height);
            // Picasso expects the source to be recycled when a new bitmap is returned.
            source.Recycle();
            return result;
        }

        public string Key {
            get { return "crop()"; }
        }
    }
}
