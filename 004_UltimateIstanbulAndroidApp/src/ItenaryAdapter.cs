/*
 * Binds a list of TourTitles to an Android list view and shows each tour's title in a bold text
 * row. GetView reuses recycled rows by reading a holder stored in the view's Tag, and inflates a
 * new row only when no holder is found. ChangeData swaps the backing list and tells the list view
 * to redraw. The public items field and GetData expose the same list reference that the adapter
 * reads from.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace UltimateIstanbul.AndroidApp
{
    public class ItenaryAdapter : BaseAdapter<TourTitles>
    {
        Context context;
        public List<TourTitles> items;
        LayoutInflater inflater;

        public ItenaryAdapter(Context context, List<TourTitles> tours)
        {
            this.context = context;
            items = tours;
            inflater = LayoutInflater.FromContext(context);
        }

        public void ChangeData(List<TourTitles> items)
        {
            this.items = items;
            // Without this notification the list view keeps drawing rows from the old list.
            this.NotifyDataSetChanged();
        }

        public List<TourTitles> GetData()
        {
            return items;
        }

        public override long GetItemId(int position)
        {
            // The row position is used as the id, so ids change if the list is reordered.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ItenaryHolder holder = null;
            View view = convertView;

            if (view != null)
            {
                // A recycled view whose Tag is not an ItenaryHolder falls through to the inflation
                // step below.
                holder = view.Tag as ItenaryHolder;
            }

            if (holder == null)
            {
                holder = new ItenaryHolder();
                view = inflater.Inflate(Resource.Layout.ListItemsTourSelection, null);
                holder.itenaryTitle = view.FindViewById<TextView>(Resource.Id.item_name);
                holder.itenaryTitle.Typeface = StaticHelper.fontBold;
                // Storing the holder in Tag lets later calls for this row skip FindViewById.
                view.Tag = holder;
            }

            var item = this.items[position];
            holder.itenaryTitle.Text = item.Title;

            return view;
        }

        public override int Count
        {
            get
            {
                return this.items.Count;
            }
        }

        public override TourTitles this[int index]
        {
            get
            {
                return items[index];
            }
        }
    }

    internal class ItenaryHolder : Java.Lang.Object
    {
        public TextView itenaryTitle;
    }
}
