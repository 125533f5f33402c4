/*
 * Binds a list of RentACarItem entries to list rows, showing each company's logo and title. A
 * recycled row reuses the RentACarHolder stored in its Tag. Only a newly inflated row does the
 * view lookups and typeface setup. ChangeData swaps in a new list and tells the list view to
 * redraw.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// Image holds a drawable resource id passed to SetImageResource. URL is not read by the
    /// adapter.
    /// </summary>
    public class RentACarItem
    {
        public String Title { get; set; }
        public int Image { get; set; }
        public String URL { get; set; }
    }

    public class RentACarAdapter : BaseAdapter<RentACarItem>
    {
        Context context;
        public List<RentACarItem> items;

        RatingHandler ratingHandler = new RatingHandler ();

        LayoutInflater inflater;

        public RentACarAdapter(Context context, List<RentACarItem> items)
        {
            this.context = context;
            this.items = items;
            inflater = LayoutInflater.FromContext(context);
        }

        /// <summary>
        /// The given list is stored by reference, so later changes by the caller show up at the
        /// next redraw.
        /// </summary>
        public void ChangeData(List<RentACarItem> items)
        {
            this.items = items;
            this.NotifyDataSetChanged();
        }

        public List<RentACarItem> GetData()
        {
            return this.items;
        }

        /// <summary>
        /// The id is just the position, so ids shift whenever the list changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            RentACarHolder holder = null;
            View view = convertView;

            // A recycled view without a RentACarHolder tag is treated as new and replaced by a
            // fresh inflation.
            if (view != null)
                holder = view.Tag as RentACarHolder;

            if (holder == null)
            {
                holder = new RentACarHolder();

                // Inflated with no parent, so layout parameters from the row's root are not
                // applied against the list.
                view = inflater.Inflate(Resource.Layout.place_to_eat_row, null);

                holder.companyImage = view.FindViewById<ImageView>(Resource.Id.imageCompanyImage);
                holder.companyName = view.FindViewById<TextView>(Resource.Id.companyName);
                holder.companyName.Typeface = StaticHelper.fontBold;

                view.Tag = holder;
            }

            // Data is rebound on every call, whether the view is new or recycled.
            var item = items[position];

            holder.companyImage.SetImageResource(item.Image);
            holder.companyName.Text = item.Title;

            return view;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override RentACarItem this[int index]
        {
            get { return items[index]; }
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so that it can be stored in the Android View.Tag property.
    /// </summary>
    class RentACarHolder : Java.Lang.Object
    {
        public ImageView companyImage;
        public TextView companyName;
    }
}
