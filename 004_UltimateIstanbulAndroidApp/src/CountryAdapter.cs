/*
 * Binds a list of Country objects to list rows, showing each country's Turkish or default name
 * based on the selected language. Rows are recycled through a holder stored in each view's Tag, so
 * the name TextView is looked up and given its font only when a row is first inflated.
 */
using System;
using Android.Widget;
using Android.Views;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.Enums;
using UltimateIstanbul.Core.BL.Managers;
using Java.Lang;

namespace UltimateIstanbul.AndroidApp {
	class CountryAdapter : BaseAdapter<Country> {

		Activity context;
		/// <summary>
		/// This is the caller's list itself, returned as-is by GetData, so changes made through
		/// either reference show up in the adapter.
		/// </summary>
		List<Country> data;
		LayoutInflater inflater;

		public CountryAdapter(Activity context, List<Country> dataList)
		{
			this.context = context;
			this.data = dataList;
			this.inflater = LayoutInflater.FromContext(context);
		}

		public override int Count
		{
			get
			{
				return data.Count;
			}
		}

		public override Country this[int index]
		{
			get
			{
				return data[index];
			}
		}

		public List<Country> GetData()
		{
			return data;
		}

		public override long GetItemId(int position)
		{
			// The row position doubles as the id, so ids follow position rather than the country.
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			CountryHolder holder = null;

			View view = convertView;
			if (view != null)
				holder = view.Tag as CountryHolder;

			// A recycled view whose Tag is not a CountryHolder is discarded and a fresh row is
			// inflated.
			if (holder == null)
			{
				holder = new CountryHolder();
				// A null parent inflates the row without attaching it.
				view = inflater.Inflate(Resource.Layout.CountryCellLayout, null);
				holder.countryTextView = view.FindViewById<TextView>(Resource.Id.countryNameText);
				holder.countryTextView.Typeface = StaticHelper.fontRegular;
				view.Tag = holder;
			}

			var country = data[position];
			// The language is checked on every bind, so a language change appears as rows are
			// redrawn.
			holder.countryTextView.Text = UltIstManager.SelectedLanguage == Languages.Turkish ? country.NameTR : country.Name;

			return view;
		}

        /// <summary>
        /// Deriving from Java.Lang.Object lets the holder be stored in the Java-side View.Tag.
        /// </summary>
        class CountryHolder : Java.Lang.Object {
			public TextView countryTextView;
		}
	}
}
