/*
 * Shared Android helpers. Static fields hold fonts loaded from assets, a connectivity flag, a
 * bitmap cache and other app-wide references. The methods cover a network check, a connection
 * alert, turning feed posts into display items, and decoding bitmaps at reduced size. Feed
 * conversion looks up the place and country for each post, then builds a sentence in the selected
 * language from stored feed texts. Most decoders first decode only the image bounds, then pick an
 * InSampleSize, then decode again with InJustDecodeBounds cleared.
 */
using System;
using System.Collections.Generic;
using UltimateIstanbul.Core.BL;
using System.Threading.Tasks;
using System.Net;
using UltimateIstanbul.Core.Enums;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core;
using Android.Graphics;
using Android.Widget;
using Android.Content;
using Android.Net;
using System.IO;
using Android.Content.Res;
using Android.Views;
using Android.App;
using UltimateIstanbul.AndroidApp;

namespace UltimateIstanbul.AndroidApp
{
    public static class StaticHelper
    {
        public static NetworkStatusMonitor networkStatusMonitor;
        /// <summary>
        /// Both typefaces are created once, when StaticHelper is first used, from the application
        /// context's assets, and every caller shares them.
        /// </summary>
        public static Typeface fontRegular = Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "Fonts/dinregul_TR.ttf");
        public static Typeface fontBold = Typeface.CreateFromAsset(Android.App.Application.Context.Assets, "Fonts/dinbold_TR.ttf");
        /// <summary>
        /// This starts false, so ShowConnectionAlertIfNecessary shows its alert until other code
        /// sets the flag to true.
        /// </summary>
        public static bool internetConnectivity = false;
        public static MapActivity mapActivity = null;
        public static List<RotatingAd> lRotatingAds;
        public static BitmapCache bitmapCache = BitmapCache.CreateCache(Android.App.Application.Context, "discoveristanbul", "1.0");

        /// <summary>
        /// Returns true only when there is an active network and it reports IsConnected. A null
        /// ActiveNetworkInfo, meaning no active network, gives false.
        /// </summary>
        public static bool CheckInternetConnection(Context context)
        {
            var connMgr = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            {
                var connMgrActiveNetworkInfo = connMgr.ActiveNetworkInfo;
                if (connMgrActiveNetworkInfo != null && connMgrActiveNetworkInfo.IsConnected)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads the stored internetConnectivity flag and does not query the network again.
        /// connectionExpl becomes the alert body, and the title and button text come from Util.
        /// </summary>
        public static void ShowConnectionAlertIfNecessary(Context context, string connectionExpl)
        {
            if (!StaticHelper.internetConnectivity)
            {
                var alert = new AlertView(context, Util.GetUIText(UILanguageText.ConnectionAlertTitle), connectionExpl, Util.GetOKText ());
            }
        }

        /// <summary>
        /// Posts are converted one after another, each awaited in turn, so items keep the input
        /// order. An empty list gives an empty list, and one failed lookup fails the whole task.
        /// </summary>
        public async static Task<List<FeedItem>> ConvertFeedPostsToFeedItems(List<FeedPost> listFeedPost)
        {
            var listFeedItem = new List<FeedItem>();

            foreach (var feedPost in listFeedPost)
            {
                listFeedItem.Add(await ConvertFeedPostToFeedItem(feedPost));
            }

            return listFeedItem;
        }

        public async static Task<FeedItem> ConvertFeedPostToFeedItem(FeedPost feedPost)
        {
            var feedItem = new FeedItem();
            // The lines below read place.ImageName and country.FlagImage directly, so both lookups
            // must return an item for these ids.
            var place = await UltIstManager.GetItem<PlaceNew>(feedPost.PlaceId);
            var country = await UltIstManager.GetItem<Country>(feedPost.CountryId);
            feedItem.Id = feedPost.Id;
            feedItem.PlaceID = feedPost.PlaceId;
            feedItem.CountryID = feedPost.CountryId;
            // The text needs the looked-up place for its name, so it is built after the place
            // lookup.
            feedItem.FeedText = SetFeedText(place, feedPost);

            feedItem.PlaceImageName = place.ImageName;
            feedItem.SendDate = feedPost.SendDate;
            feedItem.FlagImageName = country.FlagImage;

            return feedItem;
        }

        /// <summary>
        /// Fills the static feed texts on demand when they are null or empty. Find returns the
        /// first text whose IsPast and Rating both match the post. English text has doubled single
        /// quotes collapsed, so "Don''t" becomes "Don't"; other languages use TextTr unchanged.
        /// </summary>
        private static string GetFeedTextFromDb(FeedPost feedData)
        {
            if (StaticValues.FeedTexts == null || StaticValues.FeedTexts.Count == 0)
            {
                UltIstManager.SetStatics();
            }
            var feedText = StaticValues.FeedTexts.Find(fText => fText.IsPast == feedData.IsPast && fText.Rating == feedData.Rating);
            return UltIstManager.SelectedLanguage == UltimateIstanbul.Core.Enums.Languages.English ? feedText.Text.Replace("''", "'") : feedText.TextTr;
        }

        private static string SetFeedText(PlaceNew place, FeedPost feedData)
        {
            string feedext = "";
            if (UltIstManager.SelectedLanguage == Languages.English)
            {
                feedext = (feedData.IsPast == true ? "I was at " : "I'm at ") + place.Name
                + ". " + GetFeedTextFromDb(feedData);
            }
            else
            {
                feedext = place.NameTr + " - " + GetFeedTextFromDb(feedData) + ".";
            }
            return feedext;
        }

        /// <summary>
        /// Downloads the image bytes, saves them as fileName.png in the Personal folder and shows a
        /// scaled-down decode in the image view. On cancellation or any download error it logs and
        /// returns, leaving the view unchanged.
        /// </summary>
        public async static Task DownloadAsync(ImageView imageview, string imageUrl, string fileName)
        {
            using WebClient client = new WebClient();
            System.Uri uri = new System.Uri(imageUrl);
            byte[] bytes = null;

            try
            {
                bytes = await client.DownloadDataTaskAsync(uri);
            }
            catch (TaskCanceledException e)
            {
                Console.WriteLine("Task Canceled!");
                return;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return;
            }

            string documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); // Documents folder
            // The ".png" extension is added whatever format the downloaded bytes are in.
            var name = String.Format("{0}.png", fileName);
            string localPath = System.IO.Path.Combine(documentsPath, name);

            // FileMode.Create overwrites any earlier file with the same name.
            FileStream fs = new FileStream(localPath, FileMode.Create);
            await fs.WriteAsync(bytes, 0, bytes.Length);
            Console.WriteLine("localPath:" + localPath);
            fs.Close();

            var options = new Android.Graphics.BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };

            // With InJustDecodeBounds set, this call only fills OutWidth and OutHeight for the
            // sample-size choice below.
            await Android.Graphics.BitmapFactory.DecodeFileAsync(localPath, options);
            Console.WriteLine("options outwidth : {0},options outheight : {1}", options.OutWidth, options.OutHeight);
            // The sample size is the shorter image side divided by the matching view side, with
            // integer division. A 2000x1000 image in a view 250 pixels high gives 1000 / 250 = 4.
            // BitmapFactory treats a value of 1 or less as no scaling, as for a view not laid out.
            options.InSampleSize = imageview.Width == 0 || imageview.Height == 0 ? 1 : options.OutWidth > options.OutHeight
                ? options.OutHeight / imageview.Height : options.OutWidth / imageview.Width;
            options.InJustDecodeBounds = false;

            var image = await Android.Graphics.BitmapFactory.DecodeFileAsync(localPath, options);
            Console.WriteLine("Loaded!");
            imageview.SetImageBitmap(image);
        }
        
        /// <summary>
        /// Applies the shorter-side rule with float division, truncated to int. It returns 1 when
        /// the image fits within both requested sides. Example: 3000x2000 with a request of 500x500
        /// is wider than tall, so 2000 / 500 gives 4.
        /// </summary>
        public static int CalculateInSampleSize(Android.Graphics.BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            float height = options.OutHeight;
            float width = options.OutWidth;
            double inSampleSize = 1D;

            if (height > reqHeight || width > reqWidth)
            {
                
                inSampleSize = (width > height) ?
            (int)(height / reqHeight)
            : (int)(width / reqWidth);

            }
            return (int)inSampleSize;
        }


        /// <summary>
        /// The buffer lets the same bytes be decoded twice, once for bounds and once for pixels,
        /// even from a stream that cannot seek.
        /// </summary>
        public static Bitmap DecodeSampledBitmapFromAssets(Stream stream, int reqWidth, int reqHeight)
        {
            // The stream is read into memory once, so both decodes below read it from the start.
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            buffer.Position = 0;
            var options = new Android.Graphics.BitmapFactory.Options { InJustDecodeBounds = true };
            // Only the bounds written into options matter here; the using block disposes whatever
            // the decoder returns.
            using (Bitmap result = BitmapFactory.DecodeStream(buffer, new Rect(), options))
            { 
                
            }
            options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);

            options.InJustDecodeBounds = false;

            // Rewinding is required because the bounds decode has moved the buffer's position.
            buffer.Position = 0;
            return BitmapFactory.DecodeStream(buffer, new Rect(), options);
        }        

        /// <summary>
        /// Decodes a drawable resource at a reduced size using two passes: bounds first, then
        /// pixels.
        /// </summary>
        public async static Task<Bitmap> DecodeSampledBitmapFromResource(Resources res, int resId, View view)
        {
            var options = new Android.Graphics.BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };
            await Android.Graphics.BitmapFactory.DecodeResourceAsync(res, resId, options);
            Console.WriteLine("options outwidth : {0},options outheight : {1}", options.OutWidth, options.OutHeight);
            // This uses the same shorter-side rule as DownloadAsync, measured against the view's
            // current Height or Width, and no scaling for a view not measured yet.
            options.InSampleSize = view.Width == 0 || view.Height == 0 ? 1 : options.OutWidth > options.OutHeight
                ? options.OutHeight / view.Height : options.OutWidth / view.Width;
            options.InJustDecodeBounds = false;

            return await Android.Graphics.BitmapFactory.DecodeResourceAsync(res, resId, options);

        }

        /// <summary>
        /// Picks the largest power of two that still leaves both halved sides above the request.
        /// Example: 2000x1000 with a request of 200x200 gives halves of 1000x500. The value goes 1
        /// to 2 to 4, and the loop stops when 250 / 4 = 62 is not above 200. The result is 4, for a
        /// 500x250 bitmap.
        /// </summary>
        public static int calculateInSampleSize(Android.Graphics.BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            // Raw height and width of image
            int height = options.OutHeight;
            int width = options.OutWidth;
            int inSampleSize = 1;

            if (height > reqHeight || width > reqWidth)
            {
                int halfHeight = height / 2;
                int halfWidth = width / 2;

                // Calculate the largest inSampleSize value that is a power of 2 and keeps both
                // height and width larger than the requested height and width.
                while ((halfHeight / inSampleSize) > reqHeight && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return inSampleSize;
        }

        /// <summary>
        /// Async two-pass decode of a named asset. The sizes given are the target dimensions in
        /// pixels.
        /// </summary>
        public async static Task<Bitmap> DecodeSampledBitmapFromAssetsAsync(Context context, string imageName, int widthInPixels, int heightInPixels)
        {
            using (Stream stream = context.Assets.Open(imageName))
            {
                var options = new Android.Graphics.BitmapFactory.Options
                {
                    InPurgeable = true,
                    InJustDecodeBounds = true
                };
                await Android.Graphics.BitmapFactory.DecodeStreamAsync(stream, new Rect(), options);

                // Uses integer division with no zero check. A heightInPixels or widthInPixels of 0
                // on the side used throws DivideByZeroException. Example: 1200x800 with a target
                // height of 200 gives 800 / 200 = 4.
                options.InSampleSize = options.OutWidth > options.OutHeight
                ? options.OutHeight / heightInPixels
                : options.OutWidth / widthInPixels;
                options.InPurgeable = true;
                options.InJustDecodeBounds = false;
                // The bounds decode has read the stream to its end, so the full decode reads the
                // asset from a second stream.
                using (Stream fullStream = context.Assets.Open(imageName))
                    return await Android.Graphics.BitmapFactory.DecodeStreamAsync(fullStream, new Rect(), options);
            }
        }

        /// <summary>
        /// If the asset cannot be opened, the IOException message is logged and both decodes read
        /// Stream.Null instead.
        /// </summary>
        public static Bitmap DecodeSampledBitmapFromAssets(Context context, string imageName, int widthInPixels, int heightInPixels)
        {
            var stream = System.IO.Stream.Null;
            try
            {
                stream = context.Assets.Open(imageName);
            }
            catch (IOException e)
            {
                System.Console.WriteLine(e.Message);
            }
            var options = new Android.Graphics.BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };
            var result = Android.Graphics.BitmapFactory.DecodeStream(stream, new Rect(), options);
            // The bounds decode has read the asset to its end, so the full decode reads it again.
            if (stream != System.IO.Stream.Null)
            {
                stream.Close();
                stream = context.Assets.Open(imageName);
            }


            // Same shorter-side integer division as the async version, with the same
            // divide-by-zero case for a zero target side.
            options.InSampleSize = options.OutWidth > options.OutHeight
                ? options.OutHeight / heightInPixels
                : options.OutWidth / widthInPixels;
            options.InJustDecodeBounds = false;

            var bitmap = Android.Graphics.BitmapFactory.DecodeStream(stream, new Rect(), options);

            // Closes whichever stream the second decode read, reopened or Stream.Null.
            stream.Close();

            return bitmap;
        }

        /// <summary>
        /// Decodes the asset at full size with no sampling. A failed open is logged, and the decode
        /// then reads Stream.Null.
        /// </summary>
        public static Bitmap DecodeSampledBitmapFromAssets(Context context, string imageName)
        {
            var stream = System.IO.Stream.Null;
            try
            {
                stream = context.Assets.Open(imageName);
            }
            catch (IOException e)
            {
                System.Console.WriteLine(e.Message);
            }

            var image = Android.Graphics.BitmapFactory.DecodeStream(stream);
            stream.Close();

            stream = null;

            return image;
        }
    }
}
