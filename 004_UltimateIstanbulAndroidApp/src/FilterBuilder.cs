/*
 * Builds and at once shows a cancelable dialog around a caller-supplied view, where the user picks
 * one sort order and any number of place-type filters. The sort choice lives in two radio buttons,
 * and the filter choice lives in a FilterCheckAdapter's selection list. Row clicks change that
 * list only indirectly, by toggling the row's checkbox. Clear resets both choices, and Done
 * dismisses the dialog and hands the selection and sort order to the callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UltimateIstanbul.Core.Enums;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace UltimateIstanbul.AndroidApp
{
    class FilterBuilder
    {
        Context context;

        TextView textSortBy,textFilterBy,textDistance,textRating;
        Button btnClear,btnDone;

        /// <summary>
        /// All work happens here, and the dialog is already showing when the constructor returns,
        /// so building the object is enough to open it.
        /// </summary>
        public FilterBuilder(Context context, List<FilterItem> filterItems, View filterView ,Action<List<PlaceInnerTypes>,SortOptions> clickedFilterDone,  List<PlaceInnerTypes> activeFilterOptions, SortOptions activeSortOption)
        {
            this.context = context;


            AlertDialog.Builder builder = new AlertDialog.Builder(context);

            builder.SetView(filterView);
            builder.Create();
            builder.SetCancelable(true);
            AlertDialog filterDialog = builder.Show();

            textSortBy = filterView.FindViewById<TextView>(Resource.Id.textSortBy);
            textFilterBy = filterView.FindViewById<TextView>(Resource.Id.textFilterBy);
            textDistance = filterView.FindViewById<TextView>(Resource.Id.textDistance);
            textRating = filterView.FindViewById<TextView>(Resource.Id.textRating);
            RadioGroup sortGroup = filterView.FindViewById<RadioGroup>(Resource.Id.sortGroup);
            RadioButton radioDistance = filterView.FindViewById<RadioButton>(Resource.Id.radioDistance);
            RadioButton radioRating = filterView.FindViewById<RadioButton>(Resource.Id.radioRating);
            LinearLayout liner_filter = filterView.FindViewById<LinearLayout>(Resource.Id.liner_filter); 
            ListView checkList = filterView.FindViewById<ListView>(Resource.Id.checkList);

            // Any option other than SortByDistance checks the rating button, so exactly one radio
            // starts selected.
            if (activeSortOption == SortOptions.SortByDistance)
                radioDistance.Checked = true;
            else
                radioRating.Checked = true;

            // With no filter items the list gets no adapter and its section is hidden, which is
            // why the Clear and Done handlers allow for a null adapter.
            if (filterItems.Any())
            {
                checkList.Adapter = new FilterCheckAdapter(context, filterItems, activeFilterOptions);

                checkList.ItemClick += (sender, e) =>
                {
                    View v = e.View;
                    CheckBox checkbox = v.FindViewById<CheckBox>(Resource.Id.filter_checkbox);
                    // Toggling raises the CheckedChange handler attached in
                    // FilterCheckAdapter.GetView, and that handler adds or removes the row's value
                    // in the selection.
                    checkbox.Toggle();
                };
            }
            else
            {
                liner_filter.Visibility = ViewStates.Gone;
            }

            //CLEAR ALL FILTERS
            btnClear = filterView.FindViewById<Button>(Resource.Id.btnClear);
            btnClear.Click += (object sender, EventArgs e) => {
                radioDistance.Checked = true;
                // GetChildAt indexes only the rows currently laid out, which can return null, so
                // null children are skipped; the rows not laid out are cleared in the selection.
                for (int i = 0; i < checkList.Count; i++)
                {
                    View child = checkList.GetChildAt(i);
                    if (child == null)
                        continue;
                    CheckBox childCheckbox = child.FindViewById<CheckBox>(Resource.Id.filter_checkbox);
                    // Each uncheck fires the adapter's handler, which removes that row's value
                    // from the selection.
                    childCheckbox.Checked = false;
                }
                ((FilterCheckAdapter)checkList.Adapter)?.selectedPlaceTypes.Clear();
            };

            //GET ALL ACTIVE FILTERS AND SEND BACK FOR FILTERING
            btnDone = filterView.FindViewById<Button>(Resource.Id.btnDone);
            btnDone.Click += (object sender, EventArgs e) => {
                filterDialog.Dismiss();

                FilterCheckAdapter adapter = (FilterCheckAdapter)checkList.Adapter;

                // Stays null when no filter items were given, so the callback receives a null list
                // in that case.
                List<PlaceInnerTypes> selectedFilters = null;
                if (adapter != null) {
                    // This is the adapter's own list, and it is the very activeFilterOptions
                    // instance passed in whenever that was non-null.
                    selectedFilters = adapter.selectedPlaceTypes;
                }
                SortOptions sortTypeSelected = radioDistance.Checked ? SortOptions.SortByDistance  : SortOptions.SortByRating;

                clickedFilterDone(selectedFilters,sortTypeSelected);
            };

            // Runs last because setTexts reads all six view fields assigned above.
            setTexts();
        }

        public void setTexts()
        {
            textSortBy.Text = Util.GetUIText(UILanguageText.FilterView_sortBy);
            textSortBy.Typeface = StaticHelper.fontBold;

            textFilterBy.Text = Util.GetUIText(UILanguageText.FilterView_filterBy);
            textFilterBy.Typeface = StaticHelper.fontBold;

            textDistance.Text = Util.GetUIText(UILanguageText.FilterView_distance);
            textDistance.Typeface = StaticHelper.fontRegular;

            textRating.Text = Util.GetUIText(UILanguageText.FilterView_Rating);
            textRating.Typeface = StaticHelper.fontRegular;

            btnClear.Text = Util.GetUIText(UILanguageText.FilterView_clearButton);
            btnClear.Typeface = StaticHelper.fontRegular;

            btnDone.Text = Util.GetUIText(UILanguageText.FilterView_doneButton);
            btnDone.Typeface = StaticHelper.fontRegular;
        }
    }
}
