/*
 * Holds one filter option's label, icons and colours together with the place type it stands for,
 * which FilterCheckAdapter reads when it draws and recolours a row.
 */
using UltimateIstanbul.Core.Enums;
using Android.Graphics;

namespace UltimateIstanbul.AndroidApp
{
    public class FilterItem
    {
        public int iconID { get; set; }
        public int unselectedIconID { get; set; }
        public string iconName { get; set; }
        public bool isSelected { get; set; }
        public int colorUnselected { get; set; }
        public int colorSelected { get; set; }
        public Color colorTextUnselected { get; set; }
        public Color colorTextSelected { get; set; }
        public PlaceInnerTypes filterValue { get; set; }


        public FilterItem(int iconID, string iconName, bool isSelected, PlaceInnerTypes filterValue, int colorUnselected, int colorSelected,
            Color colorTextUnselected, Color colorTextSelected,int unSelectedIcon) 
        {
            this.iconID = iconID;
            this.iconName = iconName;
            this.isSelected = isSelected;
            this.filterValue = filterValue;

            // A colour int of 0, which in ARGB is fully transparent black, counts as not given and
            // is replaced by the parsed #CCCCCC value, so transparent black cannot be chosen.
            this.colorUnselected = colorUnselected != 0 ? colorUnselected : Color.ParseColor("#CCCCCC").ToArgb();
            this.colorSelected = colorSelected != 0 ? colorSelected : Color.ParseColor("#CCCCCC").ToArgb();
            this.colorTextUnselected = colorTextUnselected;
            this.colorTextSelected = colorTextSelected;
            this.unselectedIconID = unSelectedIcon;
        }

        /// <summary>
        /// Uses one fill colour, one text colour and one icon for both states, so rows built this
        /// way only update the selection when toggled.
        /// </summary>
        public FilterItem(int iconID, string iconName, bool isSelected, PlaceInnerTypes filterValue)
        {
            this.iconID = iconID;
            this.iconName = iconName;
            this.isSelected = isSelected;
            this.filterValue = filterValue;

            this.colorUnselected =Color.ParseColor("#CCCCCC").ToArgb();
            this.colorSelected = Color.ParseColor("#CCCCCC").ToArgb();
            this.colorTextUnselected = Color.ParseColor("#0255A5");
            this.colorTextSelected = Color.ParseColor("#0255A5");
            this.unselectedIconID = iconID;
        }
    }
}
