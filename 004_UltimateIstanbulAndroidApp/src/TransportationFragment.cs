/*
 * Lets the user pick a from place and a to place from StaticValues.TransportationPlacesList and
 * shows directions for that pair. Each spinner lists every place except the other spinner's
 * current choice, so both ends can never be the same place. When one spinner changes, the other
 * one's list is rebuilt and its earlier choice is found again by position. Handlers are attached
 * in OnStart and removed in OnStop so that they don't stack up across restarts, and GetDescription
 * fills in the English or Turkish text.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;
using System.Collections.Generic;
using UltimateIstanbul.Core.BL;


namespace UltimateIstanbul.AndroidApp
{
    public class TransportationFragment : Fragment
    {
        Spinner spinnerFrom;
        Spinner spinnerTo;
        TextView textFrom;
        TextView textTo;
        TextView transportationDirections;

        SpinnerAdapter adapterFrom;
        SpinnerAdapter adapterTo;

        /// <summary>
        /// Set when the adapters are built. The first from-spinner selection event then clears it
        /// instead of loading directions.
        /// </summary>
        bool isFirst;

        View view;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view and each control are looked up only once and reused if the view is created
            // again.
            if (view == null)
            {
                view = inflater.Inflate(Resource.Layout.fragment_transportation, container, false);
            }

            if (spinnerFrom == null)
            {
                spinnerFrom = view.FindViewById<Spinner>(Resource.Id.spinnerFrom);
            }

            if (spinnerTo == null)
            {
                spinnerTo = view.FindViewById<Spinner>(Resource.Id.spinnerTo);
            }

            if (textFrom == null)
            {
                textFrom = view.FindViewById<TextView>(Resource.Id.textFrom);
                textFrom.Typeface = StaticHelper.fontRegular;
            }

            if (textTo == null)
            {
                textTo = view.FindViewById<TextView>(Resource.Id.textTo);
                textTo.Typeface = StaticHelper.fontRegular;
            }

            if (transportationDirections == null)
            {
                transportationDirections = view.FindViewById<TextView>(Resource.Id.transportationDirections);
                transportationDirections.Typeface = StaticHelper.fontRegular;
            }

            textFrom.Text = Util.GetUIText(UILanguageText.Transportation_from);
            textTo.Text = Util.GetUIText(UILanguageText.Transportation_to);

            // With a full list [A,B,C], from gets [A,C] and to gets [B,C], so the default first
            // positions give A to B. The full list needs at least two places, or RemoveAt fails.
            if (adapterFrom == null || adapterTo == null)
            {
                List<TransportationPlaces> _fromList = new List<TransportationPlaces>();
                _fromList.AddRange(StaticValues.TransportationPlacesList);
                _fromList.RemoveAt(1);
                adapterFrom = new SpinnerAdapter(Activity, Resource.Layout.spinner_item, _fromList);
                spinnerFrom.Adapter = adapterFrom;
                List<TransportationPlaces> _toList = new List<TransportationPlaces>();
                _toList.AddRange(StaticValues.TransportationPlacesList);
                _toList.RemoveAt(0);
                adapterTo = new SpinnerAdapter(Activity, Resource.Layout.spinner_item, _toList);
                spinnerTo.Adapter = adapterTo;

                isFirst = true;
            }

            return view;
        }

        public override void OnStart()
        {
            base.OnStart();
            spinnerFrom.ItemSelected += onSpinnerFromItemSelected;
            spinnerTo.ItemSelected += onSpinnerToItemSelected;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            spinnerFrom.ItemSelected -= onSpinnerFromItemSelected;
            spinnerTo.ItemSelected -= onSpinnerToItemSelected;
        }

        async void onSpinnerFromItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // e.Position indexes the from adapter's current data. The to choice is read before its
            // list is rebuilt.
            var _fromSelection = adapterFrom.GetData()[e.Position];
            var _toSelection = adapterTo.GetData()[spinnerTo.SelectedItemPosition];

            List<TransportationPlaces> _toList = new List<TransportationPlaces>();
            _toList.AddRange(StaticValues.TransportationPlacesList);
            _toList.Remove(_fromSelection);
            adapterTo.ChangeData(_toList);

            int _counter = 0;

            // Example: full [A,B,C], from A and to B, the user picks C. The to list becomes [A,B],
            // B is found at index 1, and position 1 is selected. The old to choice can never be
            // the new from choice, because the from list leaves it out.
            for (_counter = 0; _counter < _toList.Count; _counter++)
            {
                if (_toList[_counter] == _toSelection)
                {
                    break;
                }
            }

            spinnerTo.SetSelection(_counter);

            if (isFirst)
            {
                isFirst = false;
            }
            else
            {
                // Both places are read from the spinners' positions after SetSelection, so the
                // lookup uses the adjusted pair.
                await GetDescription(adapterFrom.GetData()[spinnerFrom.SelectedItemPosition], adapterTo.GetData()[spinnerTo.SelectedItemPosition]);
            }
        }

        async void onSpinnerToItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var _toSelection = adapterTo.GetData()[e.Position];
            var _fromSelection = adapterFrom.GetData()[spinnerFrom.SelectedItemPosition];

            List<TransportationPlaces> _fromList = new List<TransportationPlaces>();
            _fromList.AddRange(StaticValues.TransportationPlacesList);
            // Mirrors the from handler: the from list is rebuilt without the new to place, and the
            // previous from place is selected again.
            _fromList.Remove(_toSelection);
            adapterFrom.ChangeData(_fromList);

            int _counter = 0;

            for (_counter = 0; _counter < _fromList.Count; _counter++)
            {
                if (_fromList[_counter] == _fromSelection)
                {
                    break;
                }
            }

            spinnerFrom.SetSelection(_counter);

            // Unlike the from handler, this always loads directions, with no first-event check.
            await GetDescription(adapterFrom.GetData()[spinnerFrom.SelectedItemPosition], adapterTo.GetData()[spinnerTo.SelectedItemPosition]);
        }

        /// <summary>
        /// Looks up the stored transportation entry for the pair. English uses DescriptionEn and
        /// any other language uses DescriptionTr, set on the text view after the await returns.
        /// </summary>
        public async System.Threading.Tasks.Task GetDescription(TransportationPlaces _fromSelection, TransportationPlaces _toSelection)
        {
            Transportation transportation =  await UltIstManager.GetTransportationText(_fromSelection, _toSelection);
            transportationDirections.Text = (UltIstManager.SelectedLanguage == Languages.English ? transportation.DescriptionEn : transportation.DescriptionTr);
        }
    }
}
