/*
 * Binds a list of places to list rows in four looks: an ad row showing a single image, plus
 * standard, promo and premium rows with their own layouts. Only standard rows are recycled,
 * through a PlaceHolder kept in the row's Tag. Ad, promo and premium rows are inflated anew on
 * every call and carry no holder. After choosing the row, GetView fills the name, type, distance,
 * optional description and five rating stars, then starts GetImage without waiting. GetImage
 * prefers a thumbnail asset, falls back to the full image, and sets the bitmap only if the holder
 * still shows the same place id.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core;
using Android.Graphics;
using Java.Lang.Ref;

namespace UltimateIstanbul.AndroidApp
{
    public class PlaceListAdapter : BaseAdapter<PlaceNew>
    {
        /// <summary>
        /// Public, read by Count and the indexer, and replaced wholesale by ChangeData. The second
        /// constructor keeps the caller's list rather than copying it.
        /// </summary>
        public List<PlaceNew> items;
        LayoutInflater inflater;
        /// <summary>
        /// One shared handler sets the stars for every row.
        /// </summary>
        RatingHandler ratingHandler = new RatingHandler();


        /// <summary>
        /// The context is used only to get the inflater; image loading uses the application context
        /// instead.
        /// </summary>
        public PlaceListAdapter(Context context)
        {

            items = new List<PlaceNew>();

            inflater = LayoutInflater.FromContext(context);
        }

        public PlaceListAdapter(Context context, List<PlaceNew> places)
        {

            items = places;

            inflater = LayoutInflater.FromContext(context);
        }

        public void ChangeData(List<PlaceNew> items)
        {
            this.items = items;
            this.NotifyDataSetChanged();
        }

        public List<PlaceNew> GetData()
        {
            return items;
        }

        /// <summary>
        /// The position doubles as the id, so ids shift whenever the list changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;

        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            // Ad rows skip recycling. A new view is inflated every time, and its image is decoded
            // on the calling thread, e.g. ImageName b.jpg is read from AdImages/b.jpg.
            if (items[position].IsAd)
            {

                View adView = inflater.Inflate(Resource.Layout.PlaceListAdItem, null);
                var adImage = adView.FindViewById<ImageView>(Resource.Id.adImage);

                String adImagePath = String.Format("AdImages/{0}", items[position].ImageName);
                Android.Graphics.Bitmap bitmap = StaticHelper.DecodeSampledBitmapFromAssets(Android.App.Application.Context, adImagePath);
                adImage.SetImageBitmap(bitmap);

                bitmap = null;
                GC.Collect();

                return adView;
            }
            else
            {
                PlaceHolder holder = null;
                View view = convertView;

                // Only standard rows store a PlaceHolder in Tag. A convertView from an ad, promo
                // or premium row yields null here, so a fresh standard row is built.
                if (view != null)
                {
                    holder = view.Tag as PlaceHolder;
                }

                if (holder == null)
                {
                    holder = new PlaceHolder();
                    view = inflater.Inflate(Resource.Layout.PlaceListItem, null);

                    holder.placeImage = view.FindViewById<ImageView>(Resource.Id.placeImage);
                    holder.placeName = view.FindViewById<TextView>(Resource.Id.placeName);
                    holder.placeType = view.FindViewById<TextView>(Resource.Id.placeType);
                    holder.placeDistance = view.FindViewById<TextView>(Resource.Id.placeDistance);
                    holder.placeExplanation = view.FindViewById<TextView>(Resource.Id.placeExplanation);

                    //rating
                    holder.placeRatingImages[0] = view.FindViewById<ImageView>(Resource.Id.star1);
                    holder.placeRatingImages[1] = view.FindViewById<ImageView>(Resource.Id.star2);
                    holder.placeRatingImages[2] = view.FindViewById<ImageView>(Resource.Id.star3);
                    holder.placeRatingImages[3] = view.FindViewById<ImageView>(Resource.Id.star4);
                    holder.placeRatingImages[4] = view.FindViewById<ImageView>(Resource.Id.star5);


                    setFonts(holder);
                    view.Tag = holder;
                }

                PlaceNew place = items[position];

                // Promo and premium places discard the holder and view just prepared and inflate
                // their own layout. These views are not tagged and do not go through setFonts.
                // Promo is tested first, so a place flagged as both gets the promo layout.
                if (items[position].IsPromo)
                {
                    holder = new PlaceHolder();
                    view = inflater.Inflate(Resource.Layout.PlaceListItemPromo, null);

                    holder.placeImage = view.FindViewById<ImageView>(Resource.Id.placeImage);
                    holder.placeName = view.FindViewById<TextView>(Resource.Id.placeName);
                    holder.placeType = view.FindViewById<TextView>(Resource.Id.placeType);
                    holder.placeDistance = view.FindViewById<TextView>(Resource.Id.placeDistance);
                    holder.placeExplanation = view.FindViewById<TextView>(Resource.Id.placeExplanation);

                    //rating
                    holder.placeRatingImages[0] = view.FindViewById<ImageView>(Resource.Id.star1);
                    holder.placeRatingImages[1] = view.FindViewById<ImageView>(Resource.Id.star2);
                    holder.placeRatingImages[2] = view.FindViewById<ImageView>(Resource.Id.star3);
                    holder.placeRatingImages[3] = view.FindViewById<ImageView>(Resource.Id.star4);
                    holder.placeRatingImages[4] = view.FindViewById<ImageView>(Resource.Id.star5);
                }
                else if (items[position].IsPremium)
                {
                    holder = new PlaceHolder();
                    view = inflater.Inflate(Resource.Layout.PlaceListItemPremium, null);

                    holder.placeImage = view.FindViewById<ImageView>(Resource.Id.placeImage);
                    holder.placeName = view.FindViewById<TextView>(Resource.Id.placeName);
                    holder.placeType = view.FindViewById<TextView>(Resource.Id.placeType);
                    holder.placeDistance = view.FindViewById<TextView>(Resource.Id.placeDistance);
                    holder.placeExplanation = view.FindViewById<TextView>(Resource.Id.placeExplanation);

                    //rating
                    holder.placeRatingImages[0] = view.FindViewById<ImageView>(Resource.Id.star1);
                    holder.placeRatingImages[1] = view.FindViewById<ImageView>(Resource.Id.star2);
                    holder.placeRatingImages[2] = view.FindViewById<ImageView>(Resource.Id.star3);
                    holder.placeRatingImages[3] = view.FindViewById<ImageView>(Resource.Id.star4);
                    holder.placeRatingImages[4] = view.FindViewById<ImageView>(Resource.Id.star5);
                }

                // Any language other than English gets the Turkish name.
                holder.placeName.Text = (Core.BL.Managers.UltIstManager.SelectedLanguage == Core.Enums.Languages.English) ? place.Name : place.NameTr;
                holder.placeType.Text = Util.GetCellTypeText(place.PlaceInnerType);

                // A distance of zero or less clears the text, so a recycled row does not show the
                // previous place's distance. Example: 1500 is shown as "1.5 km" and 850 as "850 m".
                if (place.Distance > 0)
                {
                    if (place.Distance < 1000)
                    {
                        holder.placeDistance.Text = place.Distance.ToString("N0") + " m";
                    }
                    else
                    {
                        holder.placeDistance.Text = (place.Distance / 1000).ToString("N1") + " km";
                    }
                }
                else
                    holder.placeDistance.Text = "";

                // Only promo and premium rows set the explanation; the standard layout keeps the
                // text it already has.
                if (place.IsPromo || place.IsPremium) holder.placeExplanation.Text = (Core.BL.Managers.UltIstManager.SelectedLanguage == Core.Enums.Languages.English) ? place.Description : place.DescriptionTr;

                // Fills the five star views found from star1 to star5, in that order.
                ratingHandler.SetStarsForRating(place.Rating, holder.placeRatingImages, false);

                // Set before GetImage starts, so a reused holder's id always names the latest
                // place requested for it. GetImage compares against this id once its bitmap is
                // ready.
                holder.placeId = place.Id;
                GetImage(place.ImageName, place.Id, holder);

                return view;

            }

        }

        /// <summary>
        /// Only the standard-row path calls this; the explanation text keeps the layout's font.
        /// </summary>
        private void setFonts(PlaceHolder holder)
        {
            holder.placeName.Typeface = StaticHelper.fontBold;
            holder.placeType.Typeface = StaticHelper.fontRegular;
            holder.placeDistance.Typeface = StaticHelper.fontRegular;
        }

        /// <summary>
        /// Example: ImageName x.jpg first tries ImagesTN/tnx.jpg, and if decoding that throws,
        /// Images/x.jpg. Both are sampled toward 144 by 144.
        /// </summary>
        private async void GetImage(String imageName, int placeId, PlaceHolder holder)
        {
            Android.Graphics.Bitmap bitmap = null;
            String imagePath = String.Format("Images/{0}", imageName);
            String tnImagePath = String.Format("ImagesTN/tn{0}", imageName);

            bool thumbnailLoaded = true;

            // Any exception from the thumbnail decode switches to the full image. A thumbnail that
            // decodes to null without throwing does not trigger the fallback.
            try
            {
                bitmap = await StaticHelper.DecodeSampledBitmapFromAssetsAsync(Android.App.Application.Context, tnImagePath, 144, 144);
            }
            catch
            {
                //can not get tnimage
                thumbnailLoaded = false;
            }


            if (!thumbnailLoaded)
            {

                bitmap = await StaticHelper.DecodeSampledBitmapFromAssetsAsync(Android.App.Application.Context, imagePath, 144, 144);

            }


            // If the holder was given another place while decoding ran, this bitmap is dropped, so
            // the row keeps the newer place's image.
            if (holder.placeId == placeId)
            {
                holder.placeImage.SetImageBitmap(bitmap);
            }

        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }


        public override PlaceNew this[int index]
        {
            get
            {
                return items[index];
            }
        }


    }

    /// <summary>
    /// The Java.Lang.Object base lets it sit in View.Tag. placeId ties the holder to the place
    /// whose image it is waiting for.
    /// </summary>
    class PlaceHolder : Java.Lang.Object
    {
        public int placeId;
        public ImageView placeImage;
        public TextView placeName;
        public TextView placeType;
        public TextView placeDistance;
        public TextView placeExplanation;
        /// <summary>
        /// Exactly five slots, one per star view in the layout.
        /// </summary>
        public ImageView[] placeRatingImages = new ImageView[5];
    }
}
