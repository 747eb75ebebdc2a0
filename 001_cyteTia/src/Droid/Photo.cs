/*
 * Holds a photo id and a caption in public fields, exposed through read-only properties.
 */
namespace cyteTia.Droid {
    public class Photo {
        public int mPhotoID;
        public string mCaption;

        public int PhotoID {
            get { return mPhotoID; }
        }

        public string Caption {
            get { return mCaption; }
        }
    }

}
