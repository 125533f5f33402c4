/*
 * Turns a numeric rating into five star images. CalculateStarRating rounds the rating up to the
 * next half and expands it into Full, Half and Empty values. SetStarsForRating then maps each
 * value to a drawable: yellow images when isDetail is true, white or blue ones otherwise. isDetail
 * is kept in a field, so GetImageIDforStarValue uses whatever the last SetStarsForRating call
 * stored.
 */
using System;
using Android.Widget;
using System.Collections.Generic;

namespace UltimateIstanbul.AndroidApp
{
    class RatingHandler
    {
        Boolean isDetail;

        public void SetStarsForRating(double rating, ImageView[] ratingImageViews,Boolean isDetail)
        {
            this.isDetail = isDetail;

            List<StarValue> starValues = CalculateStarRating(rating);

            // Each image view reads the entry at its own index; a rating that rounds into 0 to 5
            // gives five entries.
            for (int i = 0; i < ratingImageViews.Length; i++)
            {
                ratingImageViews[i].SetImageResource(GetImageIDforStarValue(starValues[i]));
            }
        }

        public int GetImageIDforStarValue(StarValue value)
        {
            switch (value)
            {
                case StarValue.Empty:
                    if (isDetail)
                        return Resource.Drawable.star_empty_yellow;
                    
                    return Resource.Drawable.star_empty_white;

                case StarValue.Half:
                    if (isDetail)
                        return Resource.Drawable.star_half_yellow;
                    
                    return Resource.Drawable.star_half_blue;

                case StarValue.Full:
                    if (isDetail)
                        return Resource.Drawable.star_full_yellow;
                    
                    return Resource.Drawable.star_full_blue;

                default:
                    if (isDetail)
                        return Resource.Drawable.star_empty_yellow;
                    
                    return Resource.Drawable.star_empty_white;
            }
        }

        public enum StarValue             
        {
            Empty = 0,
            Half = 1,
            Full = 2,    
        }

        public List<StarValue> CalculateStarRating(double value)
        {
            //Round to up with 0.5
            value = Math.Ceiling(value * 2) / 2;

            // After rounding the value is a multiple of 0.5; for example, 3.2 becomes Ceiling(6.4)
            // / 2 = 3.5.
            List<StarValue> starValues = new List<StarValue>();

            if (value == 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    starValues.Add(StarValue.Empty);
                }

                return starValues;
            }

            // Steps down from 5 in halves until maxValue equals the value, and only then fills the
            // list; a value above 5 or below 0 matches no step and leaves the list empty.
            for (double maxValue = 5; maxValue > 0; maxValue -= 0.5)
            {
                if (value / maxValue == 1)
                {
                    if (value % 0.5 == 0) // Does are values include half value
                    {
                        // For 3.5, until is 3.0 and the loop adds three Full; for 4, until is 3.5,
                        // so u runs 0 to 3 and adds four Full.
                        double until = value - //pattern for value amount
                            0.5; //if half value exists, remove it
                    
                        for (int u = 0; u < until; u++) //fill max
                        {
                            starValues.Add(StarValue.Full);
                        }
                    }

                    // Leaves only the half part: 3.5 - 3 = 0.5, and 4 - 4 = 0.
                    value -= starValues.Count; // decrease for full values
              
                    if (value == 0.5) //if half value exists, add at the end
                    {
                        starValues.Add(StarValue.Half);
                    
                        int count = 5 - starValues.Count; //calculate remaining

                        for (int r = 0; r < count; r++)
                        {
                            starValues.Add(StarValue.Empty); //fill remained
                        }

                        break;        
                    }
                    else
                    {
                        // Whole ratings fill the rest with 5 - maxValue Empty entries; for
                        // example, 4 gives four Full and one Empty.
                        for (int r = 0; r < 5 - maxValue; r++) 
                        {
                            starValues.Add(StarValue.Empty); 
                        }

                        break;
                    }                   
                }
            }                
            return starValues;
        }
    }
}
