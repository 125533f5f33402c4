/*
 * Tests the detail screen of Harbour Palace, stored with id 1: its fields, its feed, a rating, the
 * reservation form and its checks, the offline alerts, and the sign-up redirect for a user the
 * server never stored. Helpers open the place, fill and send the form and count store rows under
 * its lock. Tests compare those counts before and after an action to tell whether anything reached
 * the server.
 */
using System;
using System.Linq;
using Xunit;
using static App.Tests.HomeTests;

namespace App.Tests
{
    public class PlaceDetailTests
    {
        static readonly StandIn.Servers.StandInStore Store = AppRun.Servers.Store;

        // Harbour Palace: without a location the list keeps the stored order.
        static string OpenPlace(AppRun app)
        {
            app.Do("tap discoverButton");
            return app.Do("pick listView1 1");
        }

        // Fills the open reservation form; a date is chosen when days is given.
        static void Fill(AppRun app, string name, string email, string phone, string count, int? days = null)
        {
            app.Do("type reservationNameSurname " + name);
            app.Do("type reservationEmail " + email);
            app.Do("type reservationPhone " + phone);
            app.Do("type reservationCount " + count);
            // Without days the date stays unset, so sending fails the date check.
            if (days == null)
                return;
            app.Do("tap dateTimeText");
            // days counts from today and the time is 19:00, so days 3 gives three days ahead at
            // 19:00 and days -1 gives yesterday.
            app.Do("pick datePicker1 " + days);
            app.Do("pick timePicker1 19");
            app.Do("tap dateTimeOkayBtn");
        }

        // Sends the form and returns the message of the alert it gives, closing the alert.
        static string Send(AppRun app)
        {
            // The screen is taken before button1 closes the alert; if no alert shows, LastIndexOf
            // gives -1 and Substring throws, failing the test.
            var screen = app.Do("tap reservationButton");
            app.Do("tap button1");
            return screen.Substring(screen.LastIndexOf("-- dialog"));
        }

        static int Stored(Func<StandIn.Servers.StandInStore, int> count)
        {
            lock (Store)
                return count(Store);
        }

        [Fact]
        public void ShowsThePlaceAndItsFeedTakesARatingAndStoresAFullReservation()
        {
            using (var app = AppRun.SignedUp())
            {
                var detail = OpenPlace(app);
                // Counted before rating so the new row can be seen.
                int posts = Stored(s => s.FeedPost.Count(p => p.PlaceId == 1));
                Assert.Contains("title: \"Harbour Palace\"", detail);
                Assert.Equal(new[] { "Palace Street 1", "+90 212 100 00 01", "An old palace above the harbour." },
                    new[] { "detailPlaceAddress", "detailCommunicationText", "detailPlaceExplanation" }.Select(id => Texts(detail, id).Single()));
                Assert.Equal(posts, Texts(detail, "feedComment").Length);

                app.Do("tap detailRateButtonWasAt");
                var feed = Texts(app.Do("tap detailRateClickableLayout4Stars"), "feedComment");
                Assert.Equal(posts + 1, feed.Length);
                Assert.Equal("I was at Harbour Palace. It was good.", feed.Last());
                lock (Store)
                {
                    var post = Store.FeedPost.Last();
                    // The newest post holds place 1, the last stored user, who is the one just
                    // signed up, country 2, past and rating 4.
                    Assert.Equal((1, Store.User.Last().Id, 2, true, 4), (post.PlaceId, post.UserId, post.CountryId, post.IsPast, post.Rating));
                }

                app.Do("tap detailBookingImage");
                // The name is checked first, so an empty form reports it.
                Assert.Contains("\"Please enter your name and surname.\"", Send(app));
                Fill(app, "Ann Lee", "ann@example.org", "555 0101", "2", 3);
                // Notes are optional and set only here.
                app.Do("type reservationNotes Window table");
                Assert.Contains("\"Your reservation was sent.\"", Send(app));
                lock (Store)
                {
                    var r = Store.Reservation.Last();
                    Assert.Equal(("Ann Lee", "ann@example.org", "555 0101", 2, "Window table", 1), (r.Name, r.Mail, r.PhoneNumber, r.NumberOfPeople, r.Notes, r.PlaceId));
                    // Three days ahead at 19:00, from Fill's pickers.
                    Assert.Equal(DateTime.Today.AddDays(3).AddHours(19), r.DateAndTime);
                }
            }
        }

        [Fact]
        public void AReservationChecksEachFieldInTurn()
        {
            using (var app = AppRun.SignedUp())
            {
                OpenPlace(app);
                int stored = Stored(s => s.Reservation.Count);
                app.Do("tap detailBookingImage");
                // The fields are checked in turn and the first bad one is reported: "ann@" fails
                // the e-mail, an empty phone the number, "0" the people count.
                Fill(app, "Ann Lee", "ann@", "", "");
                Assert.Contains("\"Please enter a valid e-mail address.\"", Send(app));
                Fill(app, "Ann Lee", "ann@example.org", "", "");
                Assert.Contains("\"Please enter a valid mobile number.\"", Send(app));
                Fill(app, "Ann Lee", "ann@example.org", "555 0101", "0");
                Assert.Contains("\"Please enter the number of people.\"", Send(app));
                Fill(app, "Ann Lee", "ann@example.org", "555 0101", "2");
                Assert.Contains("\"Please choose a date and time in the future.\"", Send(app));
                // A date in the past fails like a missing one.
                Fill(app, "Ann Lee", "ann@example.org", "555 0101", "2", -1);
                Assert.Contains("\"Please choose a date and time in the future.\"", Send(app));
                Assert.Equal(stored, Stored(s => s.Reservation.Count));
            }
        }

        [Fact]
        public void OfflineTheConnectionAlertShowsInsteadOfASend()
        {
            using (var app = AppRun.SignedUp())
            {
                OpenPlace(app);
                // One combined count shows that neither the rating nor the reservation reached the
                // server.
                int sent = Stored(s => s.FeedPost.Count + s.Reservation.Count);
                app.Do("net off");
                // Offline the rating shows the alert instead of its rating choices.
                var rate = app.Do("tap detailRateButtonCurrentlyAt");
                Assert.Contains("-- dialog \"No connection\" --\n\"Your comment could not be sent. Please try again.\"", rate);
                Assert.DoesNotContain("detailRateLayoutRate", rate);
                app.Do("tap button1");

                app.Do("tap detailBookingImage");
                Fill(app, "Ann Lee", "ann@example.org", "555 0101", "2", 1);
                Assert.Contains("\"Connect to the internet to make a reservation.\"", Send(app));
                Assert.Equal(sent, Stored(s => s.FeedPost.Count + s.Reservation.Count));
            }
        }

        [Fact]
        public void AUserWithoutAServerIdIsSentToSignUpBeforeRatingOrFilteringTheFeed()
        {
            using (var app = AppRun.Install())
            {
                app.Do("pick LanguageSpinner 0");
                app.Do("tap btnNext");
                // The network is off during sign-up, so the user is stored on the phone only and
                // the home screen still opens.
                app.Do("net off");
                app.Do("type loginPageEmailText offline@example.org");
                Assert.Contains("== HomeScreenActivity ==", app.Do("tap btnSave"));
                app.Do("net on");

                OpenPlace(app);
                // Rating needs a server id, so the user is sent to sign up.
                Assert.Contains("== UserActivity ==", app.Do("tap detailRateButtonCurrentlyAt"));
                // Three backs return to the home screen.
                app.Do("back");
                app.Do("back");
                app.Do("back");
                app.Do("tap liveButton");
                app.Do("tab 2");
                // The feed filter also needs a server id.
                Assert.Contains("== UserActivity ==", app.Do("menu filterOptions"));
                lock (Store)
                    Assert.DoesNotContain(Store.User, u => u.Mail == "offline@example.org");
            }
        }
    }
}
