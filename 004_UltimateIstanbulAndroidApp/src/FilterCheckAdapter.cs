/*
 * Backs the filter checklist: each row shows a FilterItem's text, icon and checkbox, and the
 * adapter keeps the list of place types whose boxes are checked. Rows are recycled through a
 * FilterHolder kept in the view's Tag, so one checkbox handler serves whatever item the row
 * currently shows, found through the holder's position. Every check change goes through
 * checkedChange to update the selection. Items whose selected and unselected colours differ are
 * also recoloured when toggled.
 */
using System.Collections.Generic;
using Android.Widget;
using Android.Content;
using UltimateIstanbul.Core.Enums;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace UltimateIstanbul.AndroidApp
{
    public class FilterCheckAdapter : BaseAdapter<FilterItem>
    {
        /// <summary>
        /// Public so the dialog can read and clear it; given a non-null list, the constructor makes
        /// this field that same object, so changes here reach the caller's list.
        /// </summary>
        public List<PlaceInnerTypes> selectedPlaceTypes = new List<PlaceInnerTypes>();
        Context context;


        List<FilterItem> items;
        LayoutInflater inflater;

        public FilterCheckAdapter(Context context, List<FilterItem> items, List<PlaceInnerTypes> activeFilterOptions)
        {
            this.context = context;
            this.items = items;

            if (activeFilterOptions != null)
                selectedPlaceTypes = activeFilterOptions;

            inflater = LayoutInflater.FromContext(context);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            FilterHolder holder = null;
            if (view != null)
                holder = view.Tag as FilterHolder;

            // Inflation and the CheckedChange handler happen only when a new holder is made; a
            // recycled view gets the position, check state, colours, icon and text of its new
            // item below.
            if (holder == null)
            {
                holder = new FilterHolder();

                view = inflater.Inflate(Resource.Layout.detail_filter_item, null);
                holder.filterIcon = view.FindViewById<ImageView>(Resource.Id.filter_item_icon);
                holder.filterText = view.FindViewById<TextView>(Resource.Id.filter_item_text);
                holder.filterText.Typeface = StaticHelper.fontRegular;
                holder.filterCheckBox = view.FindViewById<CheckBox>(Resource.Id.filter_checkbox);

                // The box is checked before any handler is attached, so this initial state changes
                // nothing in the selection.
                if(selectedPlaceTypes.Contains(items[position].filterValue))
                    holder.filterCheckBox.Checked = true;
                
                setColorsByCheckStatus(holder.filterText,holder.filterCheckBox,holder.filterCheckBox.Checked,items[position],holder.filterIcon);

                // Items with equal colour pairs, such as those from FilterItem's four-argument
                // constructor, skip recolouring on toggle and only update the selection.
                if (items[position].colorSelected != items[position].colorUnselected || items[position].colorTextSelected != items[position].colorTextUnselected)
                {
                    // The handler reads the holder's position, so it refers to the item the view
                    // currently shows.
                    holder.filterCheckBox.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs e) =>
                    {
                        setColorsByCheckStatus(holder.filterText,holder.filterCheckBox,e.IsChecked,items[holder.position],holder.filterIcon);
                        checkedChange(e.IsChecked,items[holder.position].filterValue);
                    };
                }
                else 
                {
                    holder.filterCheckBox.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs e) => 
                        checkedChange(e.IsChecked,items[holder.position].filterValue);
                }

                // Lets a recycled convertView return this holder instead of being inflated again.
                view.Tag = holder;
            }

           
            FilterItem item = items[position];
            // Set before Checked, because on a recycled row changing Checked fires the handler,
            // which looks up the item by this position. For example, a row reused from checked
            // position 0 for unchecked position 7 unchecks, and the handler removes item 7's
            // value, which is a no-op.
            holder.position = position;
            holder.filterCheckBox.Checked = selectedPlaceTypes.Contains(item.filterValue);
            // Picks the icon and colours for the row's own item and check state.
            setColorsByCheckStatus(holder.filterText,holder.filterCheckBox,holder.filterCheckBox.Checked,item,holder.filterIcon);
            holder.filterText.Text = item.iconName;
       
            return view;
        }

        /// <summary>
        /// Remove deletes only the first match and does nothing when the value is absent.
        /// </summary>
        private void checkedChange(bool isChecked,PlaceInnerTypes filterValue)
        {
            // A value is added once, however often a recycled box is checked again for it.
            if (isChecked && !selectedPlaceTypes.Contains(filterValue))
                selectedPlaceTypes.Add(filterValue);
            else
                selectedPlaceTypes.Remove(filterValue);
        }

        private void setColorsByCheckStatus(TextView filterText,CheckBox cb,bool isChecked,FilterItem item,ImageView filterIcon)
        {
            // The background's Current drawable follows the box state; the casts expect a
            // LayerDrawable of two gradients when checked and a single GradientDrawable when
            // unchecked.
            StateListDrawable stateList = (StateListDrawable)cb.Background; 
            if (isChecked)
            {
                LayerDrawable checkDrawable = (LayerDrawable)stateList.Current;

                GradientDrawable gradientLeft = (GradientDrawable)checkDrawable.GetDrawable(0);
                GradientDrawable gradientRight = (GradientDrawable)checkDrawable.GetDrawable(1);

                filterText.SetTextColor(item.colorTextSelected);

                gradientLeft.SetColor(item.colorSelected);
                gradientRight.SetColor(item.colorSelected);

                // Checked rows show iconID and unchecked rows show unselectedIconID; the two are
                // equal for items from the four-argument FilterItem constructor.
                filterIcon.SetImageResource(item.iconID);
            }
            else
            {
                GradientDrawable gradient = (GradientDrawable)stateList.Current;

                filterText.SetTextColor(item.colorTextUnselected);
                gradient.SetColor(item.colorUnselected);

                filterIcon.SetImageResource(item.unselectedIconID);
            }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override FilterItem this[int index]
        {
            get { return items[index]; }
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object because View.Tag in this binding holds only Java objects.
    /// </summary>
    class FilterHolder : Java.Lang.Object
    {
        public int position;
        public ImageView filterIcon;
        public TextView filterText;
        public CheckBox filterCheckBox;
    }
}
