/*
 * Walks a fresh install through language choice and sign-up, then restarts it to check that the
 * saved user goes straight to the home screen. A malformed address must raise a dialog that is
 * dismissed before a valid address is saved. The server store is then checked for the user's Id,
 * country and sign-up date.
 */
using System;
using System.Linq;
using Xunit;

namespace App.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartSignsUpThenASecondStartGoesHome()
        {
            using (var app = AppRun.Install())
            {
                Assert.Contains("== LanguageActivity ==", app.Do("show"));
                app.Do("pick LanguageSpinner 1");
                var user = app.Do("tap btnNext");
                Assert.Contains("== UserActivity ==", user);
                Assert.Contains("\"Hollanda\"", user);

                app.Do("type loginPageEmailText not-an-address");
                // A malformed address opens a dialog, and button1 dismisses it so the same form
                // can be filled again.
                Assert.Contains("-- dialog", app.Do("tap btnSave"));
                app.Do("tap button1");
                app.Do("type loginPageEmailText yeni@example.org");
                // Index 2 in the country spinner must be stored as CountryID 3 on the server.
                app.Do("pick loginPageCountrySpinner 2");
                var home = app.Do("tap btnSave");
                Assert.Contains("== HomeScreenActivity ==", home);
                Assert.Contains("\"Keşfet\"", home);

                lock (AppRun.Servers.Store)
                {
                    var stored = AppRun.Servers.Store.User.Single(u => u.Mail == "yeni@example.org");
                    Assert.NotEqual(0, stored.Id);
                    Assert.Equal(3, stored.CountryID);
                    Assert.Equal(DateTime.UtcNow.Date, stored.SignUpDate.Date);
                    // The output must show the stored date in the current culture's short date
                    // form, followed by a space.
                    Assert.Contains("Sign-Up Date=" + stored.SignUpDate.ToString("d") + " ", app.Output.ToString());
                }

                // Start relaunches the same install, so the locally saved user decides which
                // screen opens first.
                app.Start();
                Assert.Contains("== HomeScreenActivity ==", app.Do("show"));
            }
        }
    }
}
