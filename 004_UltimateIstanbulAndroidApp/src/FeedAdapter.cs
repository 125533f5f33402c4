/*
 * Binds a list of feed entries to list rows, each showing the entry text, a short elapsed-time
 * label and two images read from app assets. GetView reuses a row's FeedHolder through the row's
 * Tag and fills the text at once. It then starts GetImage twice without waiting. Each image view
 * keeps the asset path it is waiting for in its own Tag, so a late bitmap for a recycled row is
 * dropped. The elapsed time is measured against the server time held by UltIstManager, and the
 * label's letters follow its selected language. ChangeData swaps the whole list and asks the list
 * view to redraw.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;

namespace UltimateIstanbul.AndroidApp
{
    public class FeedAdapter : BaseAdapter<FeedItem>
    {
        Context context;

        /// <summary>
        /// Public and replaced wholesale by ChangeData. Count and the indexer read it directly, so
        /// a null list passed to the second constructor makes both throw.
        /// </summary>
        public List<FeedItem> items;
        LayoutInflater inflater;

        public FeedAdapter(Context context)
        {
            this.context = context;
            items = new List<FeedItem>();
            inflater = LayoutInflater.FromContext(context);
        }

        /// <summary>
        /// Keeps the caller's list reference itself rather than a copy, so changes the caller makes
        /// to that list are seen by the adapter.
        /// </summary>
        public FeedAdapter(Context context, List<FeedItem> feeds)
        {
            this.context = context;
            items = feeds;
            inflater = LayoutInflater.FromContext(context);
        }

        /// <summary>
        /// Replaces the list reference, then calls NotifyDataSetChanged so the attached list view
        /// asks for Count and the rows again.
        /// </summary>
        public void ChangeData(List<FeedItem> items)
        {
            this.items = items;
            NotifyDataSetChanged();
        }

        public List<FeedItem> GetData()
        {
            return items;
        }

        /// <summary>
        /// The position doubles as the id, so ids are not tied to a feed entry and shift whenever
        /// the list changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            FeedHolder holder = null;
            View view = convertView;

            // A recycled row carries its FeedHolder in Tag. A view without one falls through, and
            // a fresh row is inflated instead.
            if (view != null)
            {
                holder = view.Tag as FeedHolder;
            }

            if (holder == null)
            {
                holder = new FeedHolder();
                view = inflater.Inflate(Resource.Layout.FeedItem, null);

                holder.feedPlaceImage = view.FindViewById<ImageView>(Resource.Id.feedPlaceImage);
                holder.feedFlagImage = view.FindViewById<ImageView>(Resource.Id.feedFlagImage);
                holder.feedComment = view.FindViewById<TextView>(Resource.Id.feedComment);
                holder.feedTime = view.FindViewById<TextView>(Resource.Id.feedTime);

                setFonts(holder);
                view.Tag = holder;
            }

            FeedItem item = items[position];

            holder.feedComment.Text = item.FeedText;
            holder.feedTime.Text = GetElapsedTime(item.SendDate);

            // Cleared before loading so a recycled row does not show the previous entry's pictures
            // while the new ones decode.
            holder.feedPlaceImage.SetImageDrawable(null);
            holder.feedFlagImage.SetImageDrawable(null);

            // Neither call is awaited, so GetView returns the row at once. Example: a place image
            // name of a.png is read from Images/a.png.
            GetImage(String.Format("Images/{0}", item.PlaceImageName), holder.feedPlaceImage);
            GetImage(String.Format("Flags/{0}", item.FlagImageName), holder.feedFlagImage);

            return view;
        }

        private void setFonts(FeedHolder holder)
        {
            holder.feedComment.Typeface = StaticHelper.fontRegular;
            holder.feedTime.Typeface = StaticHelper.fontBold;
        }

        private String GetElapsedTime(DateTime SendDate)
        {
            // DateTime.MinValue means the server time has not been set, so an empty label is shown
            // rather than a difference measured from year one.
            if (Core.BL.Managers.UltIstManager.ServerDateTime == DateTime.MinValue)
                return "";

            // A SendDate later than the server time gives a negative span. Every test below then
            // fails, and the label ends as the one-minute one.
            TimeSpan elapsedTime = Core.BL.Managers.UltIstManager.ServerDateTime - SendDate;

            return GetTimeLabel(elapsedTime);
        }

        /// <summary>
        /// Picks the largest whole unit in the order weeks, days, hours, minutes. Examples: 8 days
        /// gives 1w+, 3 days 5 hours gives 1d+, 2 hours 40 minutes gives 2h, and 45 seconds gives
        /// 1m. Turkish uses its own letters for each label.
        /// </summary>
        private String GetTimeLabel(TimeSpan _elapsedTime)
        {
            if (_elapsedTime.Days > 6)
            {
                if (Core.BL.Managers.UltIstManager.SelectedLanguage == Core.Enums.Languages.Turkish)
                    return "1h+";
                else
                    return "1w+";
            }
            else if (_elapsedTime.Days > 0)
            {
                if (Core.BL.Managers.UltIstManager.SelectedLanguage == Core.Enums.Languages.Turkish)
                    return "1g+";
                else
                    return "1d+";
            }
            else if (_elapsedTime.Hours > 0)
            {
                if (Core.BL.Managers.UltIstManager.SelectedLanguage == Core.Enums.Languages.Turkish)
                    return _elapsedTime.Hours + "s";
                else
                    return _elapsedTime.Hours + "h";
            }
            else if (_elapsedTime.Minutes > 0)
            {
                if (Core.BL.Managers.UltIstManager.SelectedLanguage == Core.Enums.Languages.Turkish)
                    return _elapsedTime.Minutes + "d";
                else
                    return _elapsedTime.Minutes + "m";
            }
            else
            {
                if (Core.BL.Managers.UltIstManager.SelectedLanguage == Core.Enums.Languages.Turkish)
                    return "1d";
                else
                    return "1m";
            }
        }

        /// <summary>
        /// Async void: the row is not awaited, so the bitmap is set when decoding finishes, and
        /// only if the view was not given another image meanwhile. Images are decoded to about
        /// 144x144.
        /// </summary>
        private async void GetImage(String imageName, ImageView imageview)
        {
            // The image view's own Tag holds the requested path, not the row's Tag, which holds
            // the FeedHolder. A later GetImage call for the same view overwrites this path, and
            // the check after the await compares against it.
            imageview.Tag = imageName;
            Android.Graphics.Bitmap bitmap = await StaticHelper.DecodeSampledBitmapFromAssetsAsync(context, imageName, 144, 144);

            if ((String)imageview.Tag == imageName)
                imageview.SetImageBitmap(bitmap);


            await Task.Factory.StartNew(() =>
            {
                if (bitmap != null) bitmap.Dispose();
            });
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }

        public override FeedItem this[int index]
        {
            get
            {
                return items[index];
            }
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so it can be stored in View.Tag. One holder keeps the four
    /// views that are looked up once per inflated row.
    /// </summary>
    class FeedHolder : Java.Lang.Object
    {
        public ImageView feedPlaceImage;
        public ImageView feedFlagImage;
        public TextView feedComment;
        public TextView feedTime;
    }
}
