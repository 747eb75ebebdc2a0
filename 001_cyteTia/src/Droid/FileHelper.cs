/*
 * Android helpers for storage and downloads: reporting free internal space, opening or fetching
 * PDFs, caching bitmaps and documents in private app folders, and building Mapbox map icons.
 * Images are kept as PNGs in the private "imgDir" folder and documents as PDFs in "pdfDir". Save
 * and Load share one path built from that folder plus name and extension, and DownloadDocument
 * uses the same pattern. Writes run on thread-pool threads, so Save and DownloadDocument return
 * true before the file exists. CreateIcons ties the parts together: it loads each category image
 * from the cache, downloads and caches it when missing and online, then scales it into two icon
 * sizes kept in Settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using AndroidHUD;
using Java.IO;
using Java.Lang;
using Mapbox.Annotations;
using Microsoft.AppCenter.Analytics;
using Plugin.Connectivity;
using Plugin.CurrentActivity;
using Realms;
using File = Java.IO.File;
using Environment = Android.OS.Environment;
using StringBuilder = Java.Lang.StringBuilder;

namespace cyteTia.Droid {
    using Icon = Mapbox.Annotations.Icon;

    public static class FileHelper {
        /// <summary>
        /// Gets the available internal memory size.
        /// </summary>
        /// <returns>The available internal memory size.</returns>
        public static string GetAvailableInternalMemorySize() {
            File path = Environment.DataDirectory;
            StatFs stat = new StatFs(path.Path);
            long blockSize;
            long availableBlocks;
            // On API 18 and later the long-returning StatFs members are used; older versions fall
            // back to the int ones.
            if ((int)Build.VERSION.SdkInt >= 18) {
                blockSize = stat.BlockSizeLong;
                availableBlocks = stat.AvailableBlocksLong;
            } else {
                blockSize = stat.BlockSize;
                availableBlocks = stat.AvailableBlocks;
            }
            // Free bytes are free blocks times block size: 1000 blocks of 4096 bytes give
            // 4,096,000 bytes, which is formatted as "3 MB".
            return FormatSize(availableBlocks * blockSize);
        }
        /// <summary>
        /// Formats the size.
        /// </summary>
        /// <returns>The size.</returns>
        /// <param name="size">Size.</param>
        public static string FormatSize(long size) {
            string suffix = null;

            // Divides by 1024 at most twice with integer division, so the unit never goes past MB
            // and fractions are dropped: 1536 gives "1 KB", 5,242,880 gives "5 MB", and anything
            // under 1024 stays a bare number with no suffix.
            if (size >= 1024) {
                suffix = " KB";
                size /= 1024;
                if (size >= 1024) {
                    suffix = " MB";
                    size /= 1024;
                }
            }

            StringBuilder resultBuffer = new StringBuilder(size.ToString());

            int commaOffset = resultBuffer.Length() - 3;
            while (commaOffset > 0) {
                commaOffset -= 3;
            }
            if (suffix != null) resultBuffer.Append(suffix);
            return resultBuffer.ToString();
        }

        public static void OpenFile(string filePath) {
            // Cuts everything after the last ".pdf" and then drops the first 48 characters. The
            // path must contain ".pdf" and still be longer than 48 characters after the cut,
            // otherwise Substring throws.
            filePath = filePath.Substring(0, filePath.LastIndexOf(".pdf") + 4);
            filePath = filePath.Substring(48);
            // The file name is the text after the last slash, and it is looked up in the shared
            // Download folder.
            string fileName = filePath.Substring(filePath.LastIndexOf("/") + 1);
            string mypath = "storage/emulated/0/Download/" + fileName;

            // A file that is already downloaded is opened through an app chooser with a file URI
            // and read permission. Otherwise the trimmed path goes to DownloadManager, which saves
            // it to the public Downloads folder under the URI's last segment and shows a
            // notification when done.
            if (System.IO.File.Exists(mypath)) {
                Intent intent = new Intent(Intent.ActionView);
                intent.SetDataAndType(Android.Net.Uri.Parse("file:///" + mypath), "application/pdf");
                intent.PutExtra(Intent.ExtraSubject, fileName);
                intent.PutExtra(Intent.ExtraText, fileName);
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                intent.AddFlags(ActivityFlags.NewDocument | ActivityFlags.NewTask | ActivityFlags.ClearWhenTaskReset);
                intent.PutExtra(Intent.ExtraEmail, new[] { "" });

                // A failure to start the chooser is only written to the console.
                try {
                    CrossCurrentActivity.Current.Activity.StartActivity(Intent.CreateChooser(intent, "Select App"));

                } catch (System.Exception e) {
                    System.Console.WriteLine(e.Message);
                }


            }

            else {

                var uri = Android.Net.Uri.Parse(filePath);
                var request = new Android.App.DownloadManager.Request(uri);
                request.AllowScanningByMediaScanner();
                request.SetNotificationVisibility(Android.App.DownloadVisibility.VisibleNotifyCompleted);
                request.SetDestinationInExternalPublicDir(Android.OS.Environment.DirectoryDownloads, uri.LastPathSegment);
                Android.App.DownloadManager manager = (Android.App.DownloadManager)CrossCurrentActivity.Current.Activity.GetSystemService("download");
                manager.Enqueue(request);
            }


        }

        /// <summary>
        /// Used to save a map or Icon
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        public static bool Save(string filename, Bitmap bitmap) {


            // The image goes to imgDir/<filename>.png in private app storage, the same path Load
            // reads.
            ContextWrapper cw = new ContextWrapper(CrossCurrentActivity.Current.Activity);
            File directory = cw.GetDir("imgDir", FileCreationMode.Private);
            File myPath = new File(directory, filename + ".png");

            // The PNG is written on a thread-pool thread, so true is returned before the write
            // finishes and whether or not it succeeds.
            ThreadPool.QueueUserWorkItem(o => SaveImage(bitmap, myPath));

            return true;
        }

        private static void SaveImage(Bitmap bitmap, File myPath) {
            // An existing file is never overwritten, so a cached image stays as it was first
            // saved; write errors are only logged.
            if (!System.IO.File.Exists(myPath.AbsolutePath)) {
                try {
                    using (var fos = new FileStream(myPath.AbsolutePath, FileMode.Create)) {
                        // Use the compress method on the BitMap object to write image to the OutputStream
                        bitmap.Compress(Bitmap.CompressFormat.Png, 100, fos);

                    }

                } catch (System.Exception e) {
                    System.Console.WriteLine(e.Message);
                }
            }
        }

        /// <summary>
        /// Gets an Android Bitmap from a filename
        /// </summary>
        /// <returns>The load.</returns>
        /// <param name="filename">Filename.</param>
        public static Bitmap Load(string filename) {
            Bitmap bitmap;
            ContextWrapper cw = new ContextWrapper(CrossCurrentActivity.Current.Activity);
            File directory = cw.GetDir("imgDir", FileCreationMode.Private);
            File myPath = new File(directory, filename + ".png");

            // A cached PNG is decoded in ARGB_8888.
            if (System.IO.File.Exists(myPath.AbsolutePath)) {
                BitmapFactory.Options options = new BitmapFactory.Options();
                options.InPreferredConfig = Bitmap.Config.Argb8888;
                bitmap = BitmapFactory.DecodeFile(myPath.AbsolutePath, options);
            } else {
                // With InJustDecodeBounds set, BitmapFactory only reads the placeholder's
                // dimensions and returns null. Load therefore yields null whenever no cached file
                // exists, and CreateIcons relies on that null to start a download.
                var options = new BitmapFactory.Options {
                    InJustDecodeBounds = true
                };
                bitmap = BitmapFactory.DecodeResource(CrossCurrentActivity.Current.Activity.Resources, Resource.Drawable.nopic, options);
            }

            return bitmap;
        }

        /// <summary>
        /// Downloads an Image from an URL and return a Bitmap
        /// </summary>
        /// <returns>Bitmatp</returns>
        /// <param name="url">URL</param>
        public async static Task<Bitmap> GetImageBitmapFromUrl(string url) {
            Bitmap imageBitmap = null;
            // An empty response gives null, as can bytes BitmapFactory cannot decode; network
            // errors from the download reach the caller.
            using (WebClient webClient = new WebClient()) {
                var imageBytes = await webClient.DownloadDataTaskAsync(new Uri(url));
                if (imageBytes != null && imageBytes.Length > 0) {
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }
            return imageBitmap;
        }

        /// <summary>
        /// Donwloads a PDF
        /// </summary>
        /// <returns><c>true</c>, if document was downloaded, <c>false</c> otherwise.</returns>
        /// <param name="url">URL.</param>
        public async static Task<bool> DownloadDocument(string url) {
            // The cache name is the part of the URL after ".pdf" plus one more character, and the
            // file goes to pdfDir/<name>.pdf in private storage.
            string filename = GetDocFilename(url);

            ContextWrapper cw = new ContextWrapper(CrossCurrentActivity.Current.Activity);
            File directory = cw.GetDir("pdfDir", FileCreationMode.Private);
            File myPath = new File(directory, filename + ".pdf");

            // Only a missing file is downloaded, from the relative url appended to
            // GlobalSettings.BrateVelUrl. The write runs on a thread-pool thread, so true comes
            // back before saving, and also when the file was already there. Download exceptions
            // reach the caller.
            if (!System.IO.File.Exists(myPath.AbsolutePath)) {
                using (WebClient webClient = new WebClient()) {
                    var imageBytes = await webClient.DownloadDataTaskAsync(new Uri(GlobalSettings.BrateVelUrl + url));

                    ThreadPool.QueueUserWorkItem(o => SaveDocument(imageBytes, myPath));
                }
            }

            return true;
        }

        private static void SaveDocument(byte[] imageBytes, File myPath) {
            // Null or empty data writes nothing, and any write error is swallowed without reaching
            // the caller.
            if (imageBytes != null && imageBytes.Length > 0) {
                try {
                    using (FileStream destinationStream = new FileStream(myPath.AbsolutePath, FileMode.Create, FileAccess.Write)) {
                        destinationStream.Write(imageBytes, 0, imageBytes.Length);
                    }
                } catch (System.Exception) {

                }

            }

        }

        /// <summary>
        /// Gets a file name for the Images. Sorts out the crap, including the whole URL Path
        /// </summary>
        /// <returns>The image filename.</returns>
        /// <param name="filename">Filename.</param>
        public static string GetImageFilename(string filename) {
            // Keeps the text after "sha=", so "img?sha=ab12" gives "ab12". Without the marker
            // IndexOf returns -1, so only the first 3 characters are removed.
            return filename.Remove(0, filename.IndexOf("sha=", StringComparison.Ordinal) + 4);
        }

        /// <summary>
        /// Gets the icon filename for the icons on the map. Sorts out the crap, including the whole URL Path
        /// </summary>
        /// <returns>The icon filename.</returns>
        /// <param name="filename">Filename.</param>
        public static string GetIconFilename(string filename) {
            // Removes everything up to "128px" and the character after it, so
            // "icons/128px/bus.png" gives "bus.png". Without the marker the first 5 characters are
            // removed.
            return filename.Remove(0, filename.IndexOf("128px", StringComparison.Ordinal) + 6);
        }

        /// <summary>
        /// Gets the file name for the document. Sorts out the crap, including the whole URL Path
        /// </summary>
        /// <returns>The document filename.</returns>
        /// <param name="filename">Filename.</param>
        public static string GetDocFilename(string filename) {
            // Removes everything through ".pdf" and the character after it, so "docs/a.pdf/guide"
            // gives "guide". Without ".pdf" the first 4 characters are removed.
            return filename.Remove(0, filename.IndexOf(".pdf", StringComparison.Ordinal) + 5);
        }

        /// <summary>
        /// Creates the map icons for the categories of the default project.
        /// </summary>
        public async static Task<bool> CreateIcons() {
            Project defaultProj;
            // First throws when no project matches GlobalSettings.Lang; that, like any database
            // error, ends the method with false.
            try {
                Realm db = Manager.GetRealm(Settings.Language);
                defaultProj = db.All<Project>().First(d => d.Language == GlobalSettings.Lang);
            } catch (System.Exception) {

                return false;
            }

            if (defaultProj != null) {

                IconFactory iconFactory = IconFactory.GetInstance(CrossCurrentActivity.Current.Activity);
                // Both icon dictionaries are replaced on every call, so icons from earlier runs
                // are dropped, even for categories skipped below.
                Settings.Icons = new Dictionary<int, Icon>();
                Settings.IconsBig = new Dictionary<int, Icon>();

                foreach (Category category in defaultProj.Categories) {
                    if (category.Image != null && !string.IsNullOrEmpty(category.Image.Url)) {
                        var filename = GetImageFilename(category.Image.Url);
                        Bitmap bitmap;
                        try {
                            // If loading by the extracted name throws, the full URL is tried as
                            // the file name instead.
                            bitmap = Load(filename);
                        } catch (System.Exception e) {
                            System.Console.WriteLine(e.Message);
                            bitmap = Load(category.Image.Url);
                        }

                        // A missing image is fetched only when the device is online, and it is
                        // then cached under the extracted name.
                        if (bitmap == null && CrossConnectivity.Current.IsConnected) {
                            bitmap = await GetImageBitmapFromUrl(GlobalSettings.BrateVelUrl + category.Image.Url);
                            Save(filename, bitmap);
                        }
                        // Without a stored or downloaded image the category gets no icon, and its
                        // markers keep the default one.
                        if (bitmap == null) {
                            continue;
                        }

                        DisplayMetrics displaymetrics = new DisplayMetrics();
                        CrossCurrentActivity.Current.Activity.WindowManager.DefaultDisplay.GetMetrics(displaymetrics);

                        // Icon width is the screen width divided by IconFactor with integer
                        // division, and height keeps the aspect ratio. For a 1080-pixel screen, a
                        // factor of 20 and a 200x100 image, the icon is 54x27.
                        var width = displaymetrics.WidthPixels / GlobalSettings.IconFactor;
                        var height = width * bitmap.Height / bitmap.Width;

                        bitmap = Bitmap.CreateScaledBitmap(bitmap, width, height, true);

                        // If category ids repeat, the first icon added is kept.
                        if (!Settings.Icons.ContainsKey(category.Id)) {
                            Settings.Icons.Add(category.Id, iconFactory.FromBitmap(bitmap));
                        }

                        // The big icon divides by IconFactor - 8, so it is wider: 90 pixels for
                        // the same screen and factor. It is scaled from the small bitmap just
                        // made, not from the loaded image.
                        width = displaymetrics.WidthPixels / (GlobalSettings.IconFactor - 8);
                        height = width * bitmap.Height / bitmap.Width;

                        bitmap = Bitmap.CreateScaledBitmap(bitmap, width, height, true);

                        if (!Settings.IconsBig.ContainsKey(category.Id)) {
                            Settings.IconsBig.Add(category.Id, iconFactory.FromBitmap(bitmap));
                        }

                    }
                }

                // The factory is disposed only after every icon has been made from it.
                iconFactory.Dispose();

                return true;
            }

            return false;
        }

    }
}
