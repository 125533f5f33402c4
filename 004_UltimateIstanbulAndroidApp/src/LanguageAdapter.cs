/*
 * Supplies spinner rows for a list of strings. Each row is inflated from a custom drop-down
 * layout, and its text view is centred vertically, set in the app's regular font and given the
 * string at its position. A TransportHolder kept in the row's Tag lets a recycled row skip
 * inflation and lookup.
 */
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Android.Graphics;
using UltimateIstanbul.Core;
using UltimateIstanbul.Core.BL.Managers;

namespace UltimateIstanbul.AndroidApp
{
    class LanguageAdapter : BaseAdapter<string>
    {
        private global::Android.App.Activity context;
        private List<string> data;
        private LayoutInflater inflater;

        public LanguageAdapter(global::Android.App.Activity context, List<string> dataList)
        {
            this.context = context;
            this.data = dataList;
            inflater = LayoutInflater.FromContext(context);
        }

        public override int Count
        {
            get
            {
                return data.Count;
            }
        }

        public override string this[int index]
        {
            get
            {
                return data[index];
            }
        }

        /// <summary>
        /// Returns the list passed to the constructor itself, not a copy.
        /// </summary>
        public List<string> GetData()
        {
            return data;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TransportHolder holder = null;
            View view = convertView;

            // A recycled row whose Tag is not a TransportHolder is replaced by a newly inflated
            // one.
            if (view != null)
                holder = view.Tag as TransportHolder;

            if (holder == null)
            {
                holder = new TransportHolder();
                view = inflater.Inflate(Resource.Layout.MyCustomSpinnerDropDownItem, null);
                holder.transportTextView = view.FindViewById<TextView>(Resource.Id.transportTextView);
                holder.transportTextView.Gravity = GravityFlags.CenterVertical;
                holder.transportTextView.Typeface = StaticHelper.fontRegular;
                view.Tag = holder;
            }

            var transport = data[position];
            holder.transportTextView.Text = transport; 

            return view;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag.
        /// </summary>
        private class TransportHolder : Java.Lang.Object
        {
            public TextView transportTextView;
        }
    }
}
