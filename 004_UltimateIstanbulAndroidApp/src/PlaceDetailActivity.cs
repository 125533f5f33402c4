/*
 * Reads one place from the local database by the id in the intent, fills the header views from it,
 * and then wires up three flows that share the fields set here. In the rating flow, ShowRateLayout
 * checks the connection and the user and stores isPast. A star tap then runs SendRating, which
 * posts a FeedPost, reloads the rows through RefreshFeed and brings back the prompt layout. The
 * reservation flow opens a dialog with a nested date and time picker and validates every field
 * before sending. Handlers are attached only after the place has loaded, so each of them can read
 * place.Id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

using UltimateIstanbul.Core;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// One place, chosen by the int extra "PlaceID": its picture, stars, address, phone and
    /// description, the visitors' comments on it, rating it, and a reservation form.
    /// </summary>
    [Activity(Label = "Place", Theme = "@style/Theme.Discover", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PlaceDetailActivity : Activity
    {
        PlaceNew place;
        LinearLayout feedListLayout;
        /// <summary>
        /// Only one of these three is visible at a time: the prompt layout at rest, the star rows
        /// while a rating is chosen, and the progress bar while it is sent.
        /// </summary>
        LinearLayout rateLayoutTellus;
        LinearLayout rateLayoutRate;
        ProgressBar rateProgressBar;
        /// <summary>
        /// Set by the "I was here" button and cleared by "I am here"; sent with the rating.
        /// </summary>
        bool isPast;

        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Without a database the place cannot be read, so the user is sent back to
            // MainActivity and this screen closes.
            if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
            {
                StartActivity(typeof(MainActivity));
                Finish();
                return;
            }

            SetContentView(Resource.Layout.PlaceDetail);
            ActionBar.SetDisplayHomeAsUpEnabled(false);

            // The id comes from the "PlaceID" extra, and it is 0 when the extra is absent.
            place = await UltIstManager.GetItem<PlaceNew>(Intent.GetIntExtra("PlaceID", 0));
            // Any language except Turkish counts as English here, so a third language would get
            // the English texts.
            bool isEnglish = UltIstManager.SelectedLanguage != Languages.Turkish;

            ActionBar.Title = isEnglish ? place.Name : place.NameTr;

            var placeImage = FindViewById<ImageView>(Resource.Id.detailPlaceImage);
            // The asset path is built as "Images/" plus the stored name, so an ImageName of
            // "a.jpg" loads "Images/a.jpg".
            placeImage.SetImageBitmap(StaticHelper.DecodeSampledBitmapFromAssets(this, String.Format("Images/{0}", place.ImageName)));

            ImageView[] ratingImages = new ImageView[] {
                FindViewById<ImageView>(Resource.Id.placeRating1),
                FindViewById<ImageView>(Resource.Id.placeRating2),
                FindViewById<ImageView>(Resource.Id.placeRating3),
                FindViewById<ImageView>(Resource.Id.placeRating4),
                FindViewById<ImageView>(Resource.Id.placeRating5)
            };
            new RatingHandler().SetStarsForRating(place.Rating, ratingImages, true);

            var address = FindViewById<TextView>(Resource.Id.detailPlaceAddress);
            var phone = FindViewById<TextView>(Resource.Id.detailCommunicationText);
            var description = FindViewById<TextView>(Resource.Id.detailPlaceExplanation);
            address.Typeface = StaticHelper.fontRegular;
            phone.Typeface = StaticHelper.fontBold;
            description.Typeface = StaticHelper.fontRegular;
            address.Text = place.Address;
            phone.Text = place.PhoneNumber;
            description.Text = isEnglish ? place.Description : place.DescriptionTr;

            feedListLayout = FindViewById<LinearLayout>(Resource.Id.detailFeedListLayout);
            rateLayoutTellus = FindViewById<LinearLayout>(Resource.Id.detailRateLayoutTellus);
            rateLayoutRate = FindViewById<LinearLayout>(Resource.Id.detailRateLayoutRate);
            rateProgressBar = FindViewById<ProgressBar>(Resource.Id.detailRateProgressBar);

            var tellusText = FindViewById<TextView>(Resource.Id.detailRateTextViewTellus);
            var currentlyAtButton = FindViewById<Button>(Resource.Id.detailRateButtonCurrentlyAt);
            var wasAtButton = FindViewById<Button>(Resource.Id.detailRateButtonWasAt);
            tellusText.Text = isEnglish ? "Have you been here? Tell us what you think." : "Burada bulundunuz mu? Düşüncenizi bize anlatın.";
            currentlyAtButton.Text = isEnglish ? "I am here" : "Buradayım";
            wasAtButton.Text = isEnglish ? "I was here" : "Buradaydım";
            // Both buttons open the same star rows, and only the past flag and the header differ.
            // The header is the pressed button's own text, so it shows in the current language.
            currentlyAtButton.Click += delegate { ShowRateLayout(false, currentlyAtButton.Text); };
            wasAtButton.Click += delegate { ShowRateLayout(true, wasAtButton.Text); };

            // Index i is the layout for i + 1 stars.
            int[] starLayoutIds = new int[] { Resource.Id.detailRateClickableLayout1Star, Resource.Id.detailRateClickableLayout2Stars, Resource.Id.detailRateClickableLayout3Stars, Resource.Id.detailRateClickableLayout4Stars, Resource.Id.detailRateClickableLayout5Stars };
            for (int i = 0; i < starLayoutIds.Length; i++)
            {
                // Each handler captures its own copy of the rating. If a handler captured i, all
                // five would read it after the loop, when i is 5, and every tap would send 6.
                int rating = i + 1;
                // The async handler awaits SendRating, so the visibility changes inside it happen
                // in order on the UI thread.
                FindViewById<LinearLayout>(starLayoutIds[i]).Click += async delegate { await SendRating(rating); };
            }

            FindViewById<ImageView>(Resource.Id.detailBookingImage).Click += delegate { ShowReservationDialog(); };

            // The first feed load runs last, after all handlers are in place, so a slow network
            // does not delay the buttons.
            await RefreshFeed();
        }

        protected override void OnStart()
        {
            base.OnStart();

            // This repeats the database check on every start, including a return to this screen.
            // Nothing follows the check, so no return is needed after Finish.
            if (UltIstManager.SqlitePlatform == null || UltIstManager.DatabaseFilePath == null || UltIstManager.DatabaseFilePath == "")
            {
                StartActivity(typeof(MainActivity));
                Finish();
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Finish is called after the base handling, so the activity closes when Back is
            // pressed.
            this.Finish();
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Runs on every pause, so these animations are used whenever another screen replaces
            // this one.
            OverridePendingTransition(Resource.Animation.open_main, Resource.Animation.close_next);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            System.GC.Collect();
        }

        /// <summary>
        /// The place's posts from the server, or the stored ones offline, as rows of the feed.
        /// </summary>
        async Task RefreshFeed()
        {
            List<FeedPost> feedPosts;
            // The connectivity flag picks the source. Offline, every stored FeedPost is read and
            // then filtered by this place's id.
            if (StaticHelper.internetConnectivity)
                feedPosts = await UltIstManager.GetFeedPostsForPlace(place.Id);
            else
                feedPosts = (await UltIstManager.GetItems<FeedPost>()).FindAll(p => p.PlaceId == place.Id);

            // The adapter is used only as a row factory. Each row comes from GetView with no
            // recycled view and is added directly, so every post becomes a view.
            var adapter = new FeedAdapter(this, await StaticHelper.ConvertFeedPostsToFeedItems(feedPosts));
            // The old rows are removed first, so a refresh after a rating replaces the list
            // instead of appending to it.
            feedListLayout.RemoveAllViews();
            for (int x = 0; x < adapter.Count; x++)
                feedListLayout.AddView(adapter.GetView(x, null, null));
        }

        /// <summary>
        /// A rating is sent for the current user, so it needs the connection and a user the server
        /// knows; a user without a server id is sent to UserActivity first.
        /// </summary>
        void ShowRateLayout(bool past, string atText)
        {
            if (!StaticHelper.internetConnectivity)
            {
                // Offline, only an alert is shown, and the prompt layout stays as it was.
                StaticHelper.ShowConnectionAlertIfNecessary(this, Util.GetUIText(UILanguageText.CommentAlert));
                return;
            }
            // An Id of 0 marks a user with no server id. The rows are not opened, so after
            // returning from UserActivity the user must press the button again.
            if (UltIstManager.CurrentUser.Id == 0)
            {
                Intent intent = new Intent(this, typeof(UserActivity));
                intent.PutExtra("Settings", true);
                StartActivity(intent);
                return;
            }

            // The star handlers take only the rating, so the past flag is kept in this field for
            // SendRating to read.
            isPast = past;
            FindViewById<TextView>(Resource.Id.detailRateTextViewAt).Text = atText;

            // Each star row shows the comment that rating posts.
            int[] starTextIds = new int[] { Resource.Id.detailRateTextView1Star, Resource.Id.detailRateTextView2Stars, Resource.Id.detailRateTextView3Stars, Resource.Id.detailRateTextView4Stars, Resource.Id.detailRateTextView5Stars };
            for (int i = 0; i < starTextIds.Length; i++)
            {
                // Find takes the first text that matches both the past flag and the rating, so
                // each flag needs one entry for every rating from 1 to 5.
                var feedText = StaticValues.FeedTexts.Find(t => t.IsPast == past && t.Rating == i + 1);
                // English texts have doubled apostrophes collapsed, so "It''s" shows as "It's".
                // Turkish texts are shown unchanged.
                FindViewById<TextView>(starTextIds[i]).Text = (i + 1) + " - " + (UltIstManager.SelectedLanguage != Languages.Turkish ? feedText.Text.Replace("''", "'") : feedText.TextTr);
            }

            rateLayoutTellus.Visibility = ViewStates.Gone;
            rateLayoutRate.Visibility = ViewStates.Visible;
        }

        async Task SendRating(int rating)
        {
            // The star rows are hidden before the await, so a second star cannot be tapped while
            // the post is being sent.
            rateLayoutRate.Visibility = ViewStates.Gone;
            rateProgressBar.Visibility = ViewStates.Visible;

            // The post holds no text of its own, only the place, the user, the user's country, the
            // past flag, the star count and a UTC timestamp.
            var post = new FeedPost
            {
                PlaceId = place.Id,
                UserId = UltIstManager.CurrentUser.Id,
                CountryId = UltIstManager.CurrentUser.CountryID,
                IsPast = isPast,
                Rating = rating,
                SendDate = DateTime.UtcNow
            };
            await UltIstManager.SendFeedPost(post);
            // The feed is reloaded after the send so the new post shows. Offline this would read
            // stored posts, but rating needs a connection to start.
            await RefreshFeed();

            rateProgressBar.Visibility = ViewStates.Gone;
            rateLayoutTellus.Visibility = ViewStates.Visible;
        }

        void ShowReservationDialog()
        {
            var reservationView = LayoutInflater.Inflate(Resource.Layout.ReservationLayout, null);
            var nameText = reservationView.FindViewById<EditText>(Resource.Id.reservationNameSurname);
            var emailText = reservationView.FindViewById<EditText>(Resource.Id.reservationEmail);
            var phoneText = reservationView.FindViewById<EditText>(Resource.Id.reservationPhone);
            var countText = reservationView.FindViewById<EditText>(Resource.Id.reservationCount);
            var dateTimeText = reservationView.FindViewById<TextView>(Resource.Id.dateTimeText);
            var notesText = reservationView.FindViewById<EditText>(Resource.Id.reservationNotes);
            var reservationButton = reservationView.FindViewById<Button>(Resource.Id.reservationButton);

            nameText.Hint = Util.GetUIText(UILanguageText.Reservation_nameSurname);
            emailText.Hint = Util.GetUIText(UILanguageText.Reservation_email);
            phoneText.Hint = Util.GetUIText(UILanguageText.Reservation_mobile);
            countText.Hint = Util.GetUIText(UILanguageText.Reservation_count);
            dateTimeText.Text = Util.GetUIText(UILanguageText.Reservation_dateTime);
            notesText.Hint = Util.GetUIText(UILanguageText.Reservation_notes);
            reservationButton.Text = UltIstManager.SelectedLanguage == Languages.Turkish ? "GÖNDER" : "SEND";

            // The place name is read once from the action bar and used as the title of the dialog
            // and of every alert it raises.
            string title = ActionBar.Title;
            // Stays null until a date and time are chosen; a reservation needs one still to come.
            DateTime? reservationDate = null;

            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle(title);
            builder.SetView(reservationView);
            builder.SetCancelable(true);
            AlertDialog reservationDialog = builder.Show();

            // The picker can be opened again and again. Each OK overwrites reservationDate and the
            // shown text, so the last choice wins.
            dateTimeText.Click += delegate
            {
                var dateTimeView = LayoutInflater.Inflate(Resource.Layout.DateAndTimeLayout, null);
                var datePicker = dateTimeView.FindViewById<DatePicker>(Resource.Id.datePicker1);
                var timePicker = dateTimeView.FindViewById<TimePicker>(Resource.Id.timePicker1);
                var okButton = dateTimeView.FindViewById<Button>(Resource.Id.dateTimeOkayBtn);
                okButton.Text = Util.GetOKText();

                AlertDialog.Builder dateTimeBuilder = new AlertDialog.Builder(this);
                dateTimeBuilder.SetTitle(Util.GetUIText(UILanguageText.Reservation_dateTime));
                dateTimeBuilder.SetView(dateTimeView);
                AlertDialog dateTimeDialog = dateTimeBuilder.Show();

                okButton.Click += delegate
                {
                    // The chosen day's midnight plus the picked hour and minute gives the moment.
                    // A pick of 19:30 yields that day at 19:30, shown as dd.MM.yyyy 19:30.
                    reservationDate = datePicker.DateTime.Date.AddHours(timePicker.Hour).AddMinutes(timePicker.Minute);
                    dateTimeText.Text = reservationDate.Value.ToString("dd.MM.yyyy HH:mm");
                    dateTimeDialog.Dismiss();
                };
            };

            reservationButton.Click += async delegate
            {
                // The first missing or wrong field is reported and the form stays open.
                int count = 0;
                string error = null;
                // The checks run in a fixed order: name, email, phone, count, date. Blank or
                // whitespace-only fields fail the name and phone checks.
                if (nameText.Text.Trim() == "")
                    error = Util.GetUIText(UILanguageText.ReservationNameError);
                else if (!EmailValidation.IsValidEmail(emailText.Text))
                    error = Util.GetUIText(UILanguageText.emailAlert);
                else if (phoneText.Text.Trim() == "")
                    error = Util.GetUIText(UILanguageText.ReservationMobileNumberError);
                else if (!int.TryParse(countText.Text, out count) || count <= 0)
                    error = Util.GetUIText(UILanguageText.ReservationCountError);
                else if (reservationDate == null || reservationDate <= DateTime.Now)
                    error = Util.GetUIText(UILanguageText.ReservationDateError);

                if (error != null)
                {
                    new AlertView(this, title, error, Util.GetOKText());
                    return;
                }

                // The connection is checked only after validation, so an offline user keeps the
                // filled form and can retry.
                if (!StaticHelper.internetConnectivity)
                {
                    StaticHelper.ShowConnectionAlertIfNecessary(this, Util.GetUIText(UILanguageText.ReservationAlert));
                    return;
                }

                var reservation = new Reservation
                {
                    Name = nameText.Text,
                    Mail = emailText.Text,
                    PhoneNumber = phoneText.Text,
                    NumberOfPeople = count,
                    DateAndTime = reservationDate.Value,
                    Notes = notesText.Text,
                    PlaceId = place.Id
                };

                // An exception thrown by the send leaves sent false. It is then reported to the
                // user as a failed reservation rather than propagating.
                bool sent = false;
                try
                {
                    sent = await UltIstManager.SendReservation(reservation);
                }
                catch
                {
                }

                // The form closes after any send attempt, whether it succeeded or failed, and the
                // alert tells the user which one happened.
                reservationDialog.Dismiss();
                new AlertView(this, title, Util.GetUIText(sent ? UILanguageText.ReservationSent : UILanguageText.ReservationError), Util.GetOKText());
            };
        }
    }
}
