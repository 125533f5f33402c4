/*
 * Feeds an Android spinner from a list of TransportationPlaces values, showing each value as a
 * display name. GetView reuses a recycled row when its Tag holds a TransportHolder; otherwise it
 * inflates a new row and caches the row's text view in that tag. ChangeData swaps the list and
 * notifies the spinner so it redraws. The two airport names follow UltIstManager.SelectedLanguage
 * at the moment each row is drawn.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using UltimateIstanbul.Core;
using UltimateIstanbul.Core.Enums;
using UltimateIstanbul.Core.BL.Managers;

namespace UltimateIstanbul.AndroidApp
{
	class SpinnerAdapter : BaseAdapter<TransportationPlaces>
	{
		Activity context;
		List<TransportationPlaces> data;
		LayoutInflater inflater;

		class TransportHolder : Java.Lang.Object
		{
			public TextView transportTextView;
		}

		/// <summary>
		/// Stores the caller's list reference, so later edits to that list show through Count and
		/// the indexer.
		/// </summary>
		public SpinnerAdapter (Activity context, int resource, List<TransportationPlaces> dataList) : base ()
		{
			this.context = context;
			data = dataList;
			inflater = LayoutInflater.From (context);
		}

		public override int Count {
			get {
				return data.Count;
			}
		}

		public override TransportationPlaces this [int index] {
			get {
				return data [index];
			}
		}

		/// <summary>
		/// NotifyDataSetChanged makes the spinner read Count again and rebuild its rows from the
		/// new list.
		/// </summary>
		public void ChangeData(List<TransportationPlaces> data){
			this.data = data;
			this.NotifyDataSetChanged ();
		}

		public List<TransportationPlaces> GetData(){
			return data;
		}

		/// <summary>
		/// The id is the position, so after ChangeData the same id can refer to a different place.
		/// </summary>
		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			TransportHolder spinnerHolder = null;
			var view = convertView;
			if(view != null){
				spinnerHolder = view.Tag as TransportHolder;
			}

			// This also runs when a recycled view's Tag is not a TransportHolder, so that view is
			// dropped and a new one inflated.
			if(spinnerHolder == null){
				spinnerHolder = new TransportHolder ();
				view = inflater.Inflate (Resource.Layout.ListItem_Spinner, null);
				spinnerHolder.transportTextView = view.FindViewById<TextView>(Resource.Id.transport_spinner_item_textView);
				spinnerHolder.transportTextView.Typeface = StaticHelper.fontRegular;
				view.Tag = spinnerHolder;
			}

			// A value with no case below leaves the label empty.
			var transportTypeString = "";
			switch(data[position]){
			case TransportationPlaces.SultanAhmet:
				transportTypeString = "Sultanahmet";
				break;
			case TransportationPlaces.Taksim:
				transportTypeString = "Taksim";
				break;
			case TransportationPlaces.AtaturkAirport:
				// With Languages.English this gives "Atatürk Airport"; any other language gives
				// the Turkish name.
				transportTypeString = UltIstManager.SelectedLanguage == Languages.English ? "Atatürk Airport" : "Atatürk Havalimanı";
				break;
			case TransportationPlaces.BesiktasOrtakoy:
				transportTypeString = "Beşiktaş/Ortaköy";
				break;
			case TransportationPlaces.Nisantasi:
				transportTypeString = "Nişantaşı";
				break;
			case TransportationPlaces.SabihaGokcenAirport:
				transportTypeString = UltIstManager.SelectedLanguage == Languages.English ? "Sabiha Gökçen Airport" : "Sabiha Gökçen Havalimanı";
				break;
			case TransportationPlaces.Kadikoy:
				transportTypeString = "Kadıköy";
				break;
			case TransportationPlaces.BagdatCaddesi:
				transportTypeString = "Bağdat Caddesi";
				break;
			}
			spinnerHolder.transportTextView.Text = transportTypeString;
			return view;
		}
	}
}
